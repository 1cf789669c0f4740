/*
 * Holds a one-byte big-endian version header made of three bit fields: a version number, a
 * reserved field and a confirmation flag. Pack writes each field through a BitPacker into its own
 * bit range of a single byte. ValidatedUnpack reads one byte and pulls out the same ranges in the
 * same order, recording per-field errors rather than throwing. Property setters raise change
 * notifications only when the value actually changes. Clone, Equals and WriteDescription all walk
 * the same three fields.
 */
using System;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.IO;


#pragma warning disable 1591

namespace Selvorio.Host.Messages.ACM
{
   /// <summary>
   /// <para>ACM Version</para>
   /// </summary>
   public class AcmVersion
      : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<AcmVersion>
   {
      /// <summary>
      /// Defaults to 1, which is the default the Ver field descriptor reports.
      /// </summary>
      private byte ver;
      private byte reseved;
      private byte cFM;

      public AcmVersion()
      {
         ver = 1;
         reseved = 0;
         cFM = 0;
      }

      /// <summary>
      /// The constructor runs this() first, so each setter compares against the defaults 1, 0, 0.
      /// For example, new AcmVersion(1, 0, 1) raises PropertyChanged only for "CFM".
      /// </summary>
      public AcmVersion(
         byte ver,
         byte reseved,
         byte cFM)
         :
         this()
      {
         Ver = ver;
         Reseved = reseved;
         CFM = cFM;
      }

      /// <summary>
      /// <para>Version</para>
      /// </summary>
      public byte Ver
      {
         get { return ver; }
         set
         {
            // Returns early on an equal value, so assigning the current value raises no
            // PropertyChanged.
            if (value == Ver) return;

            ver = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Ver"));
         }
      }

      /// <summary>
      /// <para>Reseved</para>
      /// </summary>
      public byte Reseved
      {
         get { return reseved; }
         set
         {
            if (value == Reseved) return;

            reseved = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Reseved"));
         }
      }

      public byte CFM
      {
         get { return cFM; }
         set
         {
            if (value == CFM) return;

            cFM = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CFM"));
         }
      }

      /// <summary>
      /// Compares all three fields by value. A null argument yields false rather than an exception.
      /// </summary>
      public virtual bool Equals(AcmVersion other)
      {
         if (other == null) return false;

         return
            Ver.Equals(other.Ver) &&
            Reseved.Equals(other.Reseved) &&
            CFM.Equals(other.CFM);
      }

      public override void Pack(IEndianBinaryWriter writer)
      {
         // The packer is sized for exactly one byte and uses the outer writer's endianness.
         BitPacker bitPacker = new BitPacker(1, writer.Endianness);

         // Each field is written to the packer's writer after ResetData and then applied to its
         // own bit range, so the three fields end up sharing the one output byte.
         bitPacker.ResetData();
         bitPacker.Writer.Write(this.Ver);
         // These bit positions must match those passed to StartUnpacking in ValidatedUnpack, or a
         // packed version will not read back the same.
         bitPacker.ApplyToBits(7, 5);
         bitPacker.ResetData();
         bitPacker.Writer.Write(this.Reseved);
         bitPacker.ApplyToBits(4, 1);
         bitPacker.ResetData();
         bitPacker.Writer.Write(this.CFM);
         bitPacker.ApplyToBits(0, 0);

         // Only the combined byte reaches the outer writer, which keeps the output in step with
         // GetByteLength returning 1.
         writer.Write(bitPacker.Data);
      }

      public AcmVersion Clone()
      {
         var result = new AcmVersion();

         result.Ver = this.Ver;
         result.Reseved = this.Reseved;
         result.CFM = this.CFM;

         return result;
      }

      public int GetByteLength()
      {
         // Must stay 1 while Pack emits a single byte, because SelvorioControllerMessage counts
         // one header byte for the version.
         return 1;
      }

      int IHasByteLength.IGetByteLength()
      {
         return GetByteLength();
      }

      public override void WriteDescription(StringBuilder builder, string indent)
      {
         PrintableBase.PrintField("Version", Ver, builder, indent);
         PrintableBase.PrintField("Reseved", Reseved, builder, indent);
         PrintableBase.PrintField("Confirmation flag", CFM, builder, indent);
      }

      protected override Endianness GetEndianness()
      {
         return Endianness.BigEndian;
      }

      public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
      {
         BitUnpacker bitUnpacker = null;

         try
         {
            // Consumes exactly one byte. If the stream ends first, an end-of-stream result is
            // returned and the fields keep their current values.
            bitUnpacker = new BitUnpacker(reader.ReadBytes(1), reader.Endianness);
         }
         catch (EndOfStreamException ex)
         {
            return ValidatedUnpackResult.GetEndOfStreamResult(ex.Message);
         }

         var unpacker = new Unpacker();

         // Uses the same positions as ApplyToBits(7, 5) in Pack, followed by (4, 1) and (0, 0) for
         // the next two fields.
         bitUnpacker.StartUnpacking(1, 7, 5);
         try
         {
            this.Ver = bitUnpacker.Reader.ReadByte();
         }
         catch (Exception ex)
         {
            // Records the error against the field name and carries on, so later fields are still
            // read and every failure ends up in unpacker.Result.
            unpacker.HandleException(ex, "Ver", bitUnpacker.Reader.BaseStream);
         }

         bitUnpacker.StartUnpacking(1, 4, 1);
         try
         {
            this.Reseved = bitUnpacker.Reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "Reseved", bitUnpacker.Reader.BaseStream);
         }

         bitUnpacker.StartUnpacking(1, 0, 0);
         try
         {
            this.CFM = bitUnpacker.Reader.ReadByte();
         }
         catch (Exception ex)
         {
            unpacker.HandleException(ex, "CFM", bitUnpacker.Reader.BaseStream);
         }

         return unpacker.Result;
      }

      #region ICloneable Members

      object ICloneable.Clone()
      {
         return Clone();
      }

      #endregion
   }
}
