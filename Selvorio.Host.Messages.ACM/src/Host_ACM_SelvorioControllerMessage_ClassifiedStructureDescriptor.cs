/*
 * Describes SelvorioControllerMessage to the framework as a structure classified by its op code
 * byte. GetCommonFields lists the header fields in wire order, and GetSubStructures maps each op
 * code to its concrete message class, with a default class for other codes. The nested
 * length-field info names the Length field, gives the offset between its value and the total byte
 * count, and supplies the bytes left over after parsing. Each field descriptor forwards to one
 * property of the message. Length is read-only because the message computes it.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;


namespace Selvorio.Host.Messages.ACM
{
   internal class _SelvorioControllerMessage_Descriptor
      : ClassifiedStructureDescriptor<SelvorioControllerMessage, OpCode>, ICanGetSubStructurees
   {
      public _SelvorioControllerMessage_Descriptor()
         : base("SelvorioControllerMessage", "Selvorio Controller Message", "",
            new SelvorioControllerMessageLengthFieldInfo(),
            new SelvorioControllerMessage_OpCodeFieldDescriptor())
      {
      }

      public override IEnumerable<IFieldDescriptor> GetCommonFields()
      {
         // The order Version, MessageId, OpCode, Length is the order in which
         // SelvorioControllerMessage.Pack writes the header.
         return new IFieldDescriptor[]
         {
            new SelvorioControllerMessage_VersionFieldDescriptor(),
            new SelvorioControllerMessage_MessageIdFieldDescriptor(),
            new SelvorioControllerMessage_OpCodeFieldDescriptor(),
            new SelvorioControllerMessage_LengthFieldDescriptor(),
         };
      }

      public override IEnumerable<SubStructureDescriptor<OpCode>> GetSubStructures()
      {
         return new SubStructureDescriptor<OpCode>[]
         {
            new SubStructureDescriptor<OpCode>(typeof(SelvorioControllerMessageDefault)),
            new SubStructureDescriptor<OpCode>(typeof(SelvorioControllerMessageConfirmation), OpCode.Confirmation),
            new SubStructureDescriptor<OpCode>(typeof(SelvorioControllerMessageIndication), OpCode.Indication),
            new SubStructureDescriptor<OpCode>(typeof(SelvorioControllerMessageRequest), OpCode.Request),
            new SubStructureDescriptor<OpCode>(typeof(SelvorioControllerMessageResponse), OpCode.Response),
         };
      }

      IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
      {
         return GetSubStructures();
      }

      private class SelvorioControllerMessageLengthFieldInfo
         : ILengthFieldInfo
      {
         public IFieldDescriptor Field
         {
            // A new descriptor instance is returned on each access.
            get { return new SelvorioControllerMessage_LengthFieldDescriptor(); }
         }

         /// <summary>
         /// Must match the -3 used in SelvorioControllerMessage.Length, or the computed Length will
         /// disagree with the packed one.
         /// </summary>
         public int Add
         {
            // Worked example: a header of 5 bytes (version, ID, op code, 2-byte length) plus a
            // 4-byte body totals 9 bytes, so Length is 6. That is the two length bytes plus the 4
            // body bytes.
            get { return -3; }
         }

         public LengthFieldOptions Options
         {
            get { return LengthFieldOptions.None; }
         }

         public IList<byte> GetUnparsedBytes(object parent)
         {
            // The cast throws InvalidCastException if parent is not a SelvorioControllerMessage.
            // The returned list is the read-only view the message produces.
            return ((SelvorioControllerMessage) parent).GetUnparsedBytes();
         }
      }
   }

   internal class SelvorioControllerMessage_VersionFieldDescriptor
      : FieldDescriptor<AcmVersion, SelvorioControllerMessage>
   {
      public SelvorioControllerMessage_VersionFieldDescriptor()
         : base("Version", "Version", "")
      {
      }

      public override AcmVersion GetValue(SelvorioControllerMessage parent)
      {
         return parent.Version;
      }

      public override void SetValue(SelvorioControllerMessage parent, AcmVersion value)
      {
         parent.Version = value;
      }
   }

   internal class SelvorioControllerMessage_MessageIdFieldDescriptor
      : FieldDescriptor<byte, SelvorioControllerMessage>
   {
      public SelvorioControllerMessage_MessageIdFieldDescriptor()
         : base("MessageId", "Message ID", "")
      {
      }

      public override FieldOptions Options
      {
         // Marks the message ID as an advanced field.
         get { return FieldOptions.Advanced; }
      }

      public override byte GetValue(SelvorioControllerMessage parent)
      {
         return parent.MessageId;
      }

      public override void SetValue(SelvorioControllerMessage parent, byte value)
      {
         parent.MessageId = value;
      }
   }

   internal class SelvorioControllerMessage_OpCodeFieldDescriptor
      : FieldDescriptor<OpCode, SelvorioControllerMessage>
   {
      public SelvorioControllerMessage_OpCodeFieldDescriptor()
         : base("OpCode", "Op Code", "")
      {
      }

      public override FieldOptions Options
      {
         // The Classifier option marks this field as the discriminator that GetSubStructures keys
         // on.
         get { return FieldOptions.Classifier; }
      }

      public override OpCode GetValue(SelvorioControllerMessage parent)
      {
         return parent.OpCode;
      }

      public override void SetValue(SelvorioControllerMessage parent, OpCode value)
      {
         parent.OpCode = value;
      }
   }

   internal class SelvorioControllerMessage_LengthFieldDescriptor
      : FieldDescriptor<UInt16, SelvorioControllerMessage>
   {
      public SelvorioControllerMessage_LengthFieldDescriptor()
         : base("Length", "Length", "")
      {
      }

      public override bool CanSetValue
      {
         // Length has no setter on the message because it is derived from byte lengths, so this
         // descriptor overrides only GetValue.
         get { return false; }
      }

      public override UInt16 GetValue(SelvorioControllerMessage parent)
      {
         return parent.Length;
      }
   }
}
