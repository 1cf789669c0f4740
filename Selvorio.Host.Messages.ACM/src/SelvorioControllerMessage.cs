/*
 * Base class of the controller message family. Each message has a five-byte big-endian header
 * (one-byte version, message ID, op code, two-byte length) followed by a body that each subclass
 * packs and unpacks. Length is never stored: it is the common plus specific byte length minus 3,
 * and when unpacking, the received value confines the body reader. StaticUnpack reads the header,
 * picks the subclass from the op code, copies the header values into it, lets it read its body,
 * and throws if any field failed. ValidatedUnpack does the same on an existing instance but
 * returns the errors instead. Bytes the body reader leaves unread are kept in unparsedBytes and
 * counted in the byte length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Collections.ObjectModel;


#pragma warning disable 1591

namespace Selvorio.Host.Messages.ACM
{
   /// <summary>
   /// <para>Selvorio Controller Message</para>
   /// </summary>
   public abstract class SelvorioControllerMessage
      : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IHasUnparsedBytes, IEquatable<SelvorioControllerMessage>
   {
      /// <summary>
      /// Starts empty. Subclasses fill it with whatever remains after their body fields, and
      /// GetCommonByteLength adds its length.
      /// </summary>
      protected byte[] unparsedBytes = new byte[] {};
      private AcmVersion version;
      private byte messageId;
      private OpCode opCode;

      public SelvorioControllerMessage()
      {
         // A default instance, so Version is non-null from construction. The setter refuses null
         // afterwards.
         version = new AcmVersion();
         messageId = 0;
         // Subclass constructors set their own code afterwards through base.OpCode.
         opCode = OpCode.Confirmation;
      }

      /// <summary>
      /// <para>Version</para>
      /// </summary>
      public AcmVersion Version
      {
         get { return version; }
         set
         {
            if (value == Version) return;

            // Rejecting null keeps Pack, Equals and WriteDescription from dereferencing a null
            // version.
            if (value == null)
               throw new ArgumentNullException();

            version = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Version"));
         }
      }

      /// <summary>
      /// <para>Message ID</para>
      /// </summary>
      public byte MessageId
      {
         get { return messageId; }
         set
         {
            if (value == MessageId) return;

            messageId = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MessageId"));
         }
      }

      /// <summary>
      /// Virtual so a subclass can fix its op code. SelvorioControllerMessageConfirmation throws on
      /// any other value.
      /// </summary>
      public virtual OpCode OpCode
      {
         get { return opCode; }
         set
         {
            if (value == this.OpCode) return;

            opCode = value;
            OnPropertyChanged(new PropertyChangedEventArgs("OpCode"));
         }
      }

      ///<summary>
      ///总的字节数-3字节
      ///</summary>
      public UInt16 Length
      {
         get
         {
            int r = GetCommonByteLength();
            r += GetSpecificByteLength();
            // Example: a Confirmation with a 4-byte Value and no unparsed bytes gives common 5 +
            // specific 5 = 10, so Length is 7.
            r += -3;
            // The cast keeps only the low 16 bits in an unchecked context, so the result is
            // meaningful only for totals up to 65538 bytes.
            return ((UInt16)r);
         }
      }

      /// <summary>
      /// Implementations read the body from the reader they are given, which is constrained by
      /// Length after the common fields have been read.
      /// </summary>
      protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

      public IList<byte> GetUnparsedBytes()
      {
         // Wraps the array read-only, so callers cannot alter the stored bytes through the
         // returned list.
         return new ReadOnlyCollection<byte>(unparsedBytes);
      }

      protected override Endianness GetEndianness()
      {
         return Endianness.BigEndian;
      }

      /// <summary>
      /// Compares only the header fields. Length is derived, and unparsedBytes is not compared.
      /// </summary>
      public virtual bool Equals(SelvorioControllerMessage other)
      {
         if (other == null) return false;

         return
            Version.Equals(other.Version) &&
            MessageId.Equals(other.MessageId) &&
            OpCode.Equals(other.OpCode);
      }

      /// <summary>
      /// Length is computed at the moment of packing, so the body and unparsedBytes must be in
      /// their final state before Pack runs.
      /// </summary>
      public override void Pack(IEndianBinaryWriter writer)
      {
         Version.Pack(writer);
         writer.Write(MessageId);
         writer.Write((byte) OpCode);
         writer.Write(Length);
      }

      public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
      {
         // reader is passed by ref, so after this call it refers to the constrained reader and the
         // body cannot read beyond Length - 2 bytes.
         var result = UnpackCommonFields(ref reader);
         // Body errors are appended to the header result and returned; nothing is thrown here.
         result.Append(UnpackClassifiedFields(reader));
         return result;
      }

      /// <summary>
      /// Unpacks the common fields and replaces the stream with a constrained
      /// version.
      /// </summary>
      protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
      {
         var unpacker = new Unpacker();

         try
         {
            Version.Unpack(reader);
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "Version", reader.BaseStream);
         }

         try
         {
            MessageId = reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "MessageId", reader.BaseStream);
         }

         try
         {
            // Casting a byte to OpCode succeeds for undefined values too. On a subclass with a
            // fixed code, a different code makes its OpCode setter throw, and that error is
            // recorded under "OpCode".
            OpCode = (OpCode) reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "OpCode", reader.BaseStream);
         }

         // For example, a Length of 7 gives the body a window of 5 bytes.
         UInt16 Length = 0;
         try
         {
            Length = reader.ReadUInt16();
            // Length counts the 2 Length bytes and everything after them, so Length - 2 is the
            // number of bytes after the header. This stops the body from reading past the message.
            reader = new EndianBinaryReader(
               new ConstrainedStream(
                  reader.BaseStream, Length - 2
               ),
               reader.Endianness
            );
         }
         catch (Exception ex)
         {
            // If reading Length or building the constrained reader fails, reader stays the
            // original stream, so the body is read without that limit.
            unpacker.HandleException(ex, "Length", reader.BaseStream);
         }

         return unpacker.Result;
      }

      /// <summary>
      /// Reads the header into local values, because the concrete class is unknown until the op
      /// code is read. It then builds that class and returns it, or throws if any step failed.
      /// </summary>
      public static SelvorioControllerMessage StaticUnpack(IEndianBinaryReader reader)
      {
         var unpacker = new Unpacker();

         var version = new AcmVersion();
         try
         {
            version.Unpack(reader);
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "Version", reader.BaseStream);
         }

         byte messageId = 0;
         try
         {
            messageId = reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "MessageId", reader.BaseStream);
         }

         // If the op code cannot be read, this default leads to a Confirmation message being
         // built.
         OpCode opCode = OpCode.Confirmation;
         try
         {
            opCode = (OpCode) reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "OpCode", reader.BaseStream);
         }

         UInt16 Length = 0;
         try
         {
            Length = reader.ReadUInt16();
            // Same window as in UnpackCommonFields: Length - 2 bytes after the header.
            reader = new EndianBinaryReader(
               new ConstrainedStream(
                  reader.BaseStream, Length - 2
               ),
               reader.Endianness
            );
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "Length", reader.BaseStream);
         }

         try
         {
            // Each branch copies the header values in. Assigning OpCode its own fixed code is
            // accepted by the Confirmation override as a no-op.
            if (opCode == OpCode.Confirmation)
            {
               var result = new SelvorioControllerMessageConfirmation();
               result.Version = version;
               result.MessageId = messageId;
               result.OpCode = opCode;
               unpacker.Result.Append(result.UnpackClassifiedFields(reader));
               return result;
            }
            else if (opCode == OpCode.Indication)
            {
               var result = new SelvorioControllerMessageIndication();
               result.Version = version;
               result.MessageId = messageId;
               result.OpCode = opCode;
               unpacker.Result.Append(result.UnpackClassifiedFields(reader));
               return result;
            }
            else if (opCode == OpCode.Request)
            {
               var result = new SelvorioControllerMessageRequest();
               result.Version = version;
               result.MessageId = messageId;
               result.OpCode = opCode;
               unpacker.Result.Append(result.UnpackClassifiedFields(reader));
               return result;
            }
            else if (opCode == OpCode.Response)
            {
               var result = new SelvorioControllerMessageResponse();
               result.Version = version;
               result.MessageId = messageId;
               result.OpCode = opCode;
               unpacker.Result.Append(result.UnpackClassifiedFields(reader));
               return result;
            }
            else
            {
               // Any code not matched above, including byte values with no named OpCode, lands
               // here.
               var result = new SelvorioControllerMessageDefault();
               result.Version = version;
               result.MessageId = messageId;
               result.OpCode = opCode;
               unpacker.Result.Append(result.UnpackClassifiedFields(reader));
               return result;
            }
         }
         finally
         {
            // Runs after the branch has produced its return value. Any recorded header or body
            // error therefore throws instead of handing back a partly read message.
            unpacker.Result.ThrowExceptionIfError();
         }
      }

      public abstract object Clone();

      public override void WriteDescription(StringBuilder builder, string indent)
      {
         PrintableBase.PrintField("Version", Version, builder, indent);
         PrintableBase.PrintField("Message ID", MessageId, builder, indent);
         PrintableBase.PrintField("Op Code", OpCode, builder, indent);
         PrintableBase.PrintField("Length", Length, builder, indent);
      }

      /// <summary>
      /// Counts the 5 header bytes (1 version, 1 message ID, 1 op code, 2 length) plus any unparsed
      /// bytes. For example, 2 leftover bytes give 7.
      /// </summary>
      protected int GetCommonByteLength()
      {
         int r = 0;
         r += unparsedBytes.Length;
         r += 1;
         r += 1;
         r += 1;
         r += 2;

         return r;
      }

      /// <summary>
      /// Full size on the wire. Length reports this value minus 3.
      /// </summary>
      public int GetByteLength()
      {
         return GetCommonByteLength() + GetSpecificByteLength();
      }

      protected abstract int GetSpecificByteLength();

      int IHasByteLength.IGetByteLength()
      {
         return GetByteLength();
      }
   }
}
