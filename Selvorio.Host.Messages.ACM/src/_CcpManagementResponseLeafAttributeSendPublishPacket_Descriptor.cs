/*
 * Registers CcpManagementResponseLeafAttributeSendPublishPacket with the MetaStructure framework
 * through a structure descriptor and two field descriptors, one for SequenceId (UInt32) and one
 * for Code (CcpPublishStatus). Each field descriptor reads and writes through the matching public
 * property.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpManagementResponseLeafAttributeSendPublishPacket_Descriptor : StructureDescriptor<CcpManagementResponseLeafAttributeSendPublishPacket>
    {
      public _CcpManagementResponseLeafAttributeSendPublishPacket_Descriptor()
         : base(@"CcpManagementResponseLeafAttributeSendPublishPacket",
                @"CCP Management Response Leaf Attribute Send PUBLISH Packet",
                @"")
      {
      }

      public override IEnumerable<IFieldDescriptor> GetFields ()
      {
           // Fields are listed in the order Pack writes them: SequenceId, then Code.
           return new IFieldDescriptor[] {  new CcpManagementResponseLeafAttributeSendPublishPacket_SequenceIdFieldDescriptor() ,  new CcpManagementResponseLeafAttributeSendPublishPacket_CodeFieldDescriptor() ,
           };
      }
    }
}


namespace Selvorio.Host.Messages.ACM
{
            internal class CcpManagementResponseLeafAttributeSendPublishPacket_SequenceIdFieldDescriptor : FieldDescriptor<UInt32, CcpManagementResponseLeafAttributeSendPublishPacket>
            {
               public CcpManagementResponseLeafAttributeSendPublishPacket_SequenceIdFieldDescriptor()
                         : base("SequenceId","Sequence Id","")
               {
               }
               public override UInt32 GetValue(CcpManagementResponseLeafAttributeSendPublishPacket parent)
                   {
                     return parent.SequenceId;
                   }

               public override void SetValue(CcpManagementResponseLeafAttributeSendPublishPacket parent, UInt32 value)
                   {
                     // Setting through the property means an unchanged value raises no
                     // PropertyChanged event.
                     parent.SequenceId = value ;
                   }

            }

    /// <summary>
    /// Its display name is the lowercase "code", the same label WriteDescription prints.
    /// </summary>
    internal class CcpManagementResponseLeafAttributeSendPublishPacket_CodeFieldDescriptor : FieldDescriptor<CcpPublishStatus, CcpManagementResponseLeafAttributeSendPublishPacket>
    {
               public CcpManagementResponseLeafAttributeSendPublishPacket_CodeFieldDescriptor()
                         : base("Code","code","")
               {
               }
               public override CcpPublishStatus GetValue(CcpManagementResponseLeafAttributeSendPublishPacket parent)
                   {
                     return parent.Code;
                   }

               public override void SetValue(CcpManagementResponseLeafAttributeSendPublishPacket parent, CcpPublishStatus value)
                   {
                     // Code is stored as the enum here; it is converted to a byte only in Pack.
                     parent.Code = value ;
                   }

    }

}
