/*
 * Models one packet of an SSL certification transfer request: certification type, file type, total
 * file length, packet count, packet index and a variable payload, sent after the base attribute.
 * Pack writes the five header values and a two-byte payload count taken from Payload, then the
 * payload bytes. UnpackClassifiedFields reads that count into a local and refills Payload until it
 * holds that many bytes. The byte count therefore grows with the payload, at eight fixed bytes
 * plus one per payload byte. The leaf classifier is fixed in the constructor and guarded by the
 * Leaf override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using System.Runtime.Serialization;
using System.Diagnostics;
using Selvorio.Host.Messages.ACM;
using System.ComponentModel;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementRequestLeafAttributeSetsslcertification : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetsslcertification>, IHasByteLength
    {
        #region Fields

        /// <summary>
        /// Both enums go on the wire as single bytes through casts in Pack and
        /// UnpackClassifiedFields.
        /// </summary>
        private AcmSslCertificationType sslCertificationType;
        private AcmCertificationFileType sslCertificationFileType;
        /// <summary>
        /// Two bytes on the wire; the code here stores it as given and does not compare it with the
        /// payload size.
        /// </summary>
        private ushort fileLength;
        /// <summary>
        /// Packet count and position are carried as given; nothing here checks that the index is
        /// below the count.
        /// </summary>
        private byte packetNumber;
        private byte packetIndex;
        /// <summary>
        /// Unlike the other fields, this list has no fixed size; its count is what Pack sends as
        /// PayloadLength.
        /// </summary>
        private IList<byte> payload;
        #endregion

        #region Constructors

        /// <summary>
        /// Every field starts at its listed default, and the classifier is fixed through base.Leaf,
        /// which bypasses the guarding override.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification()
        {
            sslCertificationType = AcmSslCertificationType.CA;
            sslCertificationFileType = AcmCertificationFileType.Crt;
            fileLength = 0;
            packetNumber = 0;
            packetIndex = 0;
            // Starts empty, so a default instance packs a payload length of 0 and no payload
            // bytes.
            payload = new BoundedList<byte>();
            
            base.Leaf = WifiManagementLeaf.Setsslcertification;
        }

        /// <summary>
        /// Both overloads chain to the default constructor and append the payload to the empty list
        /// it created instead of replacing it; this one takes any sequence, the next a params
        /// array.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetsslcertification(
            AcmSslCertificationType sslCertificationType,
            AcmCertificationFileType sslCertificationFileType,
            ushort fileLength,
            byte packetNumber,
            byte packetIndex,
            IEnumerable<byte> payload
        ) : this()
        {
            this.SslCertificationType = sslCertificationType;
            this.SslCertificationFileType = sslCertificationFileType;
            this.FileLength = fileLength;
            this.PacketNumber = packetNumber;
            this.PacketIndex = packetIndex;
            this.Payload.AddRange(payload);
        }

        public WifiManagementRequestLeafAttributeSetsslcertification(
            AcmSslCertificationType sslCertificationType,
            AcmCertificationFileType sslCertificationFileType,
            ushort fileLength,
            byte packetNumber,
            byte packetIndex,
            params byte[] payload
        ) : this()
        {
            this.SslCertificationType = sslCertificationType;
            this.SslCertificationFileType = sslCertificationFileType;
            this.FileLength = fileLength;
            this.PacketNumber = packetNumber;
            this.PacketIndex = packetIndex;
            this.Payload.AddRange(payload);
        }


    #endregion
        #region Properties

        public AcmSslCertificationType SslCertificationType
        {
            get
            {
                return sslCertificationType;
            }
            set
            {
                if (value != SslCertificationType)
                {
                    
                    sslCertificationType = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SslCertificationType"));
                }
            }
        }

        public AcmCertificationFileType SslCertificationFileType
        {
            get
            {
                return sslCertificationFileType;
            }
            set
            {
                if (value != SslCertificationFileType)
                {
                    
                    sslCertificationFileType = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SslCertificationFileType"));
                }
            }
        }

        public ushort FileLength
        {
            get
            {
                return fileLength;
            }
            set
            {
                // As with the other header setters, only a changed value is stored and announced.
                if (value != FileLength)
                {
                    
                    fileLength = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("FileLength"));
                }
            }
        }

        public byte PacketNumber
        {
            get
            {
                return packetNumber;
            }
            set
            {
                if (value != PacketNumber)
                {
                    
                    packetNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("PacketNumber"));
                }
            }
        }

        public byte PacketIndex
        {
            get
            {
                return packetIndex;
            }
            set
            {
                if (value != PacketIndex)
                {
                    
                    packetIndex = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("PacketIndex"));
                }
            }
        }

        /// <summary>
        /// Derived, not stored: it reflects Payload.Count cast to ushort, which keeps only the low
        /// 16 bits in an unchecked context, so a count of 65,536 would read as 0.
        /// </summary>
        public ushort PayloadLength
        {
            get
            {
                return (ushort)Payload.Count;
            }
        }

        public IList<byte> Payload
        {
            get
            {
                return payload;
            }
            set
            {
                // Any non-null list is accepted, with no size limit; null throws, and assigning
                // the same reference does nothing.
                if (value != Payload)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    payload = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Payload"));
                }
            }
        }


        // override
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Setting Setsslcertification again does nothing; any other leaf throws, keeping the
            // classifier fixed.
            set
            {
                if (value != WifiManagementLeaf.Setsslcertification)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "Setsslcertification");
                }
            }
        }
        #endregion

        #region IEquatable Implementation

        /// <summary>
        /// PayloadLength is not compared on its own, since it follows from Payload, which is
        /// compared byte by byte with SequenceEqual.
        /// </summary>
        public virtual bool Equals(WifiManagementRequestLeafAttributeSetsslcertification other)
        {
            return
                other != null &&
                base.Equals(other)
                 && SslCertificationType.Equals(other.SslCertificationType)
                 && SslCertificationFileType.Equals(other.SslCertificationFileType)
                 && FileLength.Equals(other.FileLength)
                 && PacketNumber.Equals(other.PacketNumber)
                 && PacketIndex.Equals(other.PacketIndex)
                 && Payload.SequenceEqual(other.Payload)
                ;
        }

        /// <summary>
        /// Other leaf attribute types and null return false; this type or a subclass goes on to the
        /// full comparison.
        /// </summary>
        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            return other != null && typeof(WifiManagementRequestLeafAttributeSetsslcertification).IsAssignableFrom(other.GetType())
                ? Equals((WifiManagementRequestLeafAttributeSetsslcertification)other)
                : false
                ;
        }
        #endregion

        #region ISerializable Implementation

        /// <summary>
        /// Wire order after the base part: type byte, file-type byte, two-byte FileLength,
        /// PacketNumber, PacketIndex, two-byte PayloadLength, then each payload byte;
        /// UnpackClassifiedFields reads in exactly this order.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // pack base class
            base.Pack(writer);

            // pack fields
                            writer.Write((byte)SslCertificationType);
                writer.Write((byte)SslCertificationFileType);
                writer.Write(FileLength);
                writer.Write(PacketNumber);
                writer.Write(PacketIndex);
                // Sends the derived count just before the bytes it describes, so a reader knows
                // how many payload bytes follow.
                writer.Write(PayloadLength);
            for(int i0 = 0; i0 < Payload.Count; ++i0)
            {
                writer.Write(Payload[i0]);
            }
        
    }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Explicit implementation IHasByteLength.IGetByteLength().
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion


        #region ICloneable<MessageType<Leaf>> Members


        public WifiManagementRequestLeafAttributeSetsslcertification CloneSpecific()
        {
            // A default instance supplies the classifier; the header values are then copied
            // through the setters, raising notifications only where they differ from the defaults.
            WifiManagementRequestLeafAttributeSetsslcertification clone = new WifiManagementRequestLeafAttributeSetsslcertification();
            clone.SslCertificationType = SslCertificationType;
            clone.SslCertificationFileType = SslCertificationFileType;
            clone.FileLength = FileLength;
            clone.PacketNumber = PacketNumber;
            clone.PacketIndex = PacketIndex;
            // Assigned through the setter, which only refuses null, so any list ListOps.Clone
            // returns is taken.
            clone.Payload = ListOps.Clone(Payload);
            return clone;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Counts 1 + 1 + 2 + 1 + 1 + 2 = 8 fixed bytes plus one per payload byte; a 100-byte
        /// payload gives 108.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int returnValue = new int();
            returnValue += 1;
            returnValue += 1;
            returnValue += 2;
            returnValue += 1;
            returnValue += 1;
            returnValue += 2;
            returnValue += Payload.Count;

            return returnValue;
        }

        #endregion 

        #region Protected Methods


        #endregion
        #region Debug

        /// <summary>
        /// Format printable data for display.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

                PrintField("SSL certification type", SslCertificationType, builder, indent, FieldDisplayMode.Normal);
    PrintField("SSL certification file type", SslCertificationFileType, builder, indent, FieldDisplayMode.Normal);
    PrintField("File total length", FileLength, builder, indent, FieldDisplayMode.Normal);
    PrintField("Packet total number", PacketNumber, builder, indent, FieldDisplayMode.Normal);
    PrintField("Current packet index", PacketIndex, builder, indent, FieldDisplayMode.Normal);
    // The payload length printed is the derived count, not a stored value.
    PrintField("Payload length", PayloadLength, builder, indent, FieldDisplayMode.Normal);
    PrintField("Payload Content", Payload, builder, indent, FieldDisplayMode.Normal);
    

        }

    #endregion
        #region Private Members

        /// <summary>
        /// Reads the fields in Pack's order; each read failure is passed to a fresh Unpacker, whose
        /// Result is returned.
        /// </summary>
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
                try { SslCertificationType = (AcmSslCertificationType)reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "SslCertificationType", reader.BaseStream); }
    try { SslCertificationFileType = (AcmCertificationFileType)reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "SslCertificationFileType", reader.BaseStream); }
    try { FileLength = reader.ReadUInt16(); } catch (Exception x) { unpacker.HandleException(x, "FileLength", reader.BaseStream); }
    try { PacketNumber = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "PacketNumber", reader.BaseStream); }
    try { PacketIndex = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "PacketIndex", reader.BaseStream); }
    // The local PayloadLength hides the derived property and starts at 0, so if reading the count
    // fails, the payload loop below reads nothing.
    ushort PayloadLength= 0; try { PayloadLength = reader.ReadUInt16(); } catch (Exception x) { unpacker.HandleException(x, "PayloadLength", reader.BaseStream); }
    // Payload is cleared and refilled one byte at a time until it holds PayloadLength bytes; if
    // the stream runs out after 30 of 50, the failure goes to the unpacker and Payload keeps those
    // 30 bytes.
    try { Payload.Clear(); while (Payload.Count < PayloadLength) { byte tmpPayload = reader.ReadByte(); Payload.Add(tmpPayload); } } catch (Exception x) { unpacker.HandleException(x, "Payload", reader.BaseStream); }
    
                return unpacker.Result;
        }
        #endregion

        #region Overrides of ReflexiveCloneable

        /// <summary>
        /// Overrides method from MessageType 
        /// to eliminate boxing, cast, and allow
        /// covariance in the return value; 
        /// concrete sub-types override
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }


        #endregion
    }
}
