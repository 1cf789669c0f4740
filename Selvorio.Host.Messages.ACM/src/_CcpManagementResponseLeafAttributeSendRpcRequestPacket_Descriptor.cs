/*
 * Registers CcpManagementResponseLeafAttributeSendRpcRequestPacket with the MetaStructure
 * framework through a structure descriptor and four field descriptors: SequenceId, StatusCode,
 * MessageLen and Message. The scalar fields read and write through the public properties.
 * MessageLen is exposed read-only because its value comes from the Message list, and the Message
 * descriptor supplies list information that names the MessageLen descriptor. The field order
 * matches the order in which Pack writes the bytes.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpManagementResponseLeafAttributeSendRpcRequestPacket_Descriptor : StructureDescriptor<CcpManagementResponseLeafAttributeSendRpcRequestPacket>
    {
      public _CcpManagementResponseLeafAttributeSendRpcRequestPacket_Descriptor()
         : base(@"CcpManagementResponseLeafAttributeSendRpcRequestPacket",
                @"CCP Management Response Leaf Attribute Send RPC request Packet",
                @"")
      {
      }

      public override IEnumerable<IFieldDescriptor> GetFields ()
      {
           // Order is SequenceId, StatusCode, MessageLen, Message, the same as the wire layout,
           // with MessageLen just before the bytes it counts.
           return new IFieldDescriptor[] {  new CcpManagementResponseLeafAttributeSendRpcRequestPacket_SequenceIdFieldDescriptor() ,  new CcpManagementResponseLeafAttributeSendRpcRequestPacket_StatusCodeFieldDescriptor() ,  new CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor() ,  new CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageFieldDescriptor() ,
           };
      }
    }
}


namespace Selvorio.Host.Messages.ACM
{
            internal class CcpManagementResponseLeafAttributeSendRpcRequestPacket_SequenceIdFieldDescriptor : FieldDescriptor<UInt32, CcpManagementResponseLeafAttributeSendRpcRequestPacket>
            {
               public CcpManagementResponseLeafAttributeSendRpcRequestPacket_SequenceIdFieldDescriptor()
                         : base("SequenceId","Sequence Id","")
               {
               }
               public override UInt32 GetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent)
                   {
                     return parent.SequenceId;
                   }

               public override void SetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent, UInt32 value)
                   {
                     // Setting through the property keeps the equal-value check, so an unchanged
                     // value raises no event.
                     parent.SequenceId = value ;
                   }

            }

    internal class CcpManagementResponseLeafAttributeSendRpcRequestPacket_StatusCodeFieldDescriptor : FieldDescriptor<CcpRpcRespStatus, CcpManagementResponseLeafAttributeSendRpcRequestPacket>
    {
               public CcpManagementResponseLeafAttributeSendRpcRequestPacket_StatusCodeFieldDescriptor()
                         : base("StatusCode","Status Code","")
               {
               }
               public override CcpRpcRespStatus GetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent)
                   {
                     return parent.StatusCode;
                   }

               public override void SetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent, CcpRpcRespStatus value)
                   {
                     // StatusCode stays an enum here and becomes a 4-byte UInt32 only when packed.
                     parent.StatusCode = value ;
                   }

    }


            internal class CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor : FieldDescriptor<UInt32, CcpManagementResponseLeafAttributeSendRpcRequestPacket>
            {
               public CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor()
                         : base("MessageLen","Message Len","")
               {
               }
               /// <summary>
               /// Returns false because the value is Message.Count; there is no SetValue override,
               /// and the length changes only when Message changes.
               /// </summary>
               public override Boolean CanSetValue
               {
                 get
                 {
                    return false;
                 }
               }
               public override UInt32 GetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent)
                   {
                     // Each call reflects the list at that moment, so the value follows any
                     // additions or removals.
                     return parent.MessageLen;
                   }
            }

    internal class CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageFieldDescriptor : FieldDescriptor<IList<Byte>, CcpManagementResponseLeafAttributeSendRpcRequestPacket>
    {
               public CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageFieldDescriptor()
                         : base("Message","Message","")
               {
               }
               /// <summary>
               /// Builds a new ListFieldInfo on each call; the third argument is a fresh MessageLen
               /// descriptor and the other three are null.
               /// </summary>
               public override IListFieldInfo GetListInfo()
               {
                   return new ListFieldInfo<Byte>(null,
                                     null,
                                     new CcpManagementResponseLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor() ,null);
               }
               public override IList<Byte> GetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent)
                   {
                     return parent.Message;
                   }

               public override void SetValue(CcpManagementResponseLeafAttributeSendRpcRequestPacket parent, IList<Byte> value)
                   {
                     // The property setter throws ArgumentNullException for null and ignores the
                     // current list instance, so assigning that same list raises no event.
                     parent.Message = value ;
                   }

    }

}
