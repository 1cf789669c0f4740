/*
 * Concrete message for the Confirmation op code. After the common header it carries a
 * BranchConfirmation value and a one-byte checksum, followed by any bytes left unparsed. The op
 * code is fixed to Confirmation at construction and the override rejects any other value, so the
 * header and the type cannot disagree. Packing, unpacking, byte length and description all follow
 * the same order: header, value, checksum. The checksum is stored and written as given; this class
 * does not compute it.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;


#pragma warning disable 1591

namespace Selvorio.Host.Messages.ACM
{
   /// <summary>
   /// <para>Selvorio Controller Message Confirmation</para>
   /// </summary>
   public class SelvorioControllerMessageConfirmation
      : SelvorioControllerMessage, IEquatable<SelvorioControllerMessageConfirmation>, IHasByteLength
   {
      private BranchConfirmation value;
      private byte checksum;

      public SelvorioControllerMessageConfirmation()
      {
         // Gives Value a non-null default, which Pack and GetSpecificByteLength depend on.
         value = new BranchConfirmationConfirmationMessage();
         checksum = 0;
         // Goes through the base setter, bypassing this class's override. The base constructor
         // already set Confirmation, so no change notification fires.
         base.OpCode = OpCode.Confirmation;
      }

      public SelvorioControllerMessageConfirmation(
         AcmVersion version,
         byte messageId,
         BranchConfirmation value,
         byte checksum)
         :
         this()
      {
         // These go through the property setters, so a null version or value throws
         // ArgumentNullException.
         Version = version;
         MessageId = messageId;
         Value = value;
         Checksum = checksum;
      }

      /// <summary>
      /// <para>value</para>
      /// </summary>
      public BranchConfirmation Value
      {
         get { return value; }
         set
         {
            if (value == Value) return;

            if (value == null)
               throw new ArgumentNullException();

            this.value = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Value"));
         }
      }

      /// <summary>
      /// <para>校验码</para>
      /// </summary>
      public byte Checksum
      {
         get { return checksum; }
         set
         {
            if (value == Checksum) return;

            checksum = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Checksum"));
         }
      }

      public override OpCode OpCode
      {
         get { return base.OpCode; }
         set
         {
            // Only a different code throws. Assigning Confirmation is ignored, which lets the
            // unpack paths set OpCode on this type without error.
            if (value != OpCode.Confirmation)
               throw new MetaStructureFrameworkOperationException(
                  "Classifier value cannot be changed from Confirmation");
            // else do nothing (the value did not change)
         }
      }

      public virtual bool Equals(SelvorioControllerMessageConfirmation other)
      {
         if (other == null) return false;

         // Header fields are compared by the base class. unparsedBytes take no part in equality.
         return base.Equals(other) &&
            Value.Equals(other.Value) &&
            Checksum.Equals(other.Checksum);
      }

      public override bool Equals(SelvorioControllerMessage other)
      {
         // IsAssignableFrom also accepts subclasses of this type. Any other message type compares
         // unequal.
         if (other != null && typeof(SelvorioControllerMessageConfirmation).IsAssignableFrom(other.GetType()))
            return this.Equals((SelvorioControllerMessageConfirmation) other);
         else
            return false;
      }

      public override void Pack(IEndianBinaryWriter writer)
      {
         base.Pack(writer);
         Value.Pack(writer);
         writer.Write(Checksum);
         // Leftover bytes go last, matching their place when unpacked and their count in
         // GetCommonByteLength.
         writer.Write(unparsedBytes);
      }

      /// <summary>
      /// unparsedBytes is not copied, so the clone starts with none and its Length excludes them.
      /// </summary>
      public SelvorioControllerMessageConfirmation CloneSpecific()
      {
         var result = new SelvorioControllerMessageConfirmation();

         // Version and Value are cloned so the copy does not share those objects with the
         // original.
         result.Version = Version.Clone();
         result.MessageId = MessageId;
         result.Value = (BranchConfirmation)Value.Clone();
         result.Checksum = Checksum;

         return result;
      }

      /// <summary>
      /// Example: a 3-byte Value plus the 1 checksum byte gives 4.
      /// </summary>
      protected override int GetSpecificByteLength()
      {
         int result = 0;
         result += ((IHasByteLength)Value).IGetByteLength();
         result += 1;

         return result;
      }

      int IHasByteLength.IGetByteLength()
      {
         return GetByteLength();
      }

      public override void WriteDescription(StringBuilder builder, string indent)
      {
         base.WriteDescription(builder, indent);
         PrintableBase.PrintField("Value", Value, builder, indent);
         PrintableBase.PrintField("Checksum", Checksum, builder, indent);
      }

      protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
      {
         Unpacker unpacker = new Unpacker();

         try
         {
            Value = BranchConfirmation.StaticUnpack(reader);
         }
         catch (Exception ex)
         {
            // The error is recorded and reading continues with the checksum.
            unpacker.HandleException(ex, "Value", reader.BaseStream);
         }

         try
         {
            Checksum = reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "Checksum", reader.BaseStream);
         }

         // Takes whatever remains in the stream. Via StaticUnpack with Length 7 (a 5-byte window),
         // a 3-byte Value and the checksum leave 1 byte here.
         unparsedBytes = reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position));

         return unpacker.Result;
      }

      public override object Clone()
      {
         return CloneSpecific();
      }
   }
}
