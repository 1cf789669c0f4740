using Selvorio.MetaStructure.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// HTTP Receive Packet Indication  Structure
    /// </summary>
    ///    /// <remarks>
    /// This structure inherits from <see cref="HttpManagementIndicationLeafAttribute"/>.
    /// </remarks>
    public class HttpManagementIndicationLeafAttributeHttpReceivePacketIndication : HttpManagementIndicationLeafAttribute, IEquatable<HttpManagementIndicationLeafAttributeHttpReceivePacketIndication>, IHasByteLength
    {
        /// <summary>
        /// Raw byte copied to and from the wire as is, with no range check.
        /// </summary>
        private byte endFlag;
        private IList<byte> packet;

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementIndicationLeafAttributeHttpReceivePacketIndication"/> structure with all the fields set to their default values.
        /// </summary>
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication()
        {
            endFlag = 0;
            // Packet starts empty, so PacketLength is 0 until bytes are added.
            packet = new BoundedList<byte>();
            // Set through base because this class's Leaf setter only validates and never stores.
            base.Leaf = HttpManagementLeaf.HttpReceivePacketIndication;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementIndicationLeafAttributeHttpReceivePacketIndication"/> structure from the parameters.
        /// </summary>
        /// <param name="endFlag">Value to assign to EndFlag</param>
        /// <param name="packet">Value to assign to Packet.  Contents are copied.</param>
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication(byte endFlag, IEnumerable<byte> packet)
            : this()
        {
            // The EndFlag setter raises PropertyChanged only when the value differs from the
            // default 0.
            EndFlag = endFlag;
            Packet.AddRange(packet);
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementIndicationLeafAttributeHttpReceivePacketIndication"/> structure from the parameters.
        /// </summary>
        /// <param name="endFlag">Value to assign to EndFlag</param>
        /// <param name="packet">Value to assign to Packet.  Contents are copied.</param>
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication(byte endFlag, params byte[] packet)
            : this()
        {
            EndFlag = endFlag;
            Packet.AddRange(packet);
        }


        /// <summary>
        /// Gets or sets the End Flag.
        /// </summary>
        ///
        /// <value>
        /// The End Flag.
        /// </value>
        public byte EndFlag
        {
            get { return endFlag; }
            set
            {
                if (value == EndFlag)
                {
                    return;
                }
                endFlag = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EndFlag"));
            }
        }

        /// <summary>
        /// Gets the packet length.
        /// </summary>
        ///
        /// <value>
        /// The packet length.
        /// </value>
        public ushort PacketLength
        {
            // The wire length is 16 bits, so Packet must hold at most 65535 bytes for the length
            // to match the data. The cast keeps only the low 16 bits; for example, 65536 items
            // read as 0.
            get { return (ushort)Packet.Count; }
        }

        /// <summary>
        /// Gets or sets the packet.
        /// </summary>
        ///
        /// <value>
        /// The packet.
        /// </value>
        public IList<byte> Packet
        {
            get { return packet; }
            set
            {
                // This is a reference comparison. Assigning the list already held raises no event,
                // even if its contents changed.
                if (value == Packet)
                {
                    return;
                }

                // Packet is never null: the constructor sets it and null is rejected here. Pack,
                // Equals and PacketLength rely on that.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The list itself is stored, not copied. Later edits through the caller's
                // reference show up here without a PropertyChanged event.
                packet = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Packet"));
            }
        }

        /// <summary>
        /// Gets or sets the Leaf.
        /// </summary>
        ///
        /// <value>
        /// The Leaf.
        /// </value>
        #pragma warning disable 809
        public override HttpManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // The setter only checks the value. Assigning HttpReceivePacketIndication is accepted
            // and changes nothing; any other value throws. Warning 809 is suppressed because an
            // obsolete accessor overrides a non-obsolete one.
            [Obsolete("Classifier value cannot be changed from HttpReceivePacketIndication")]
            set
            {
                if (value != HttpManagementLeaf.HttpReceivePacketIndication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from HttpReceivePacketIndication");
                }
            }
        }
        #pragma warning restore 809

        /// <summary>
        /// Determines whether the specified <see cref="HttpManagementIndicationLeafAttributeHttpReceivePacketIndication" /> is equal to this instance.
        /// </summary>
        /// 
        /// <param name="other">Structure to compare with
        /// </param>
        /// 
        /// <returns>
        /// true if the specified <see cref="HttpManagementIndicationLeafAttributeHttpReceivePacketIndication" /> is equal to this instance; otherwise, false.
        /// </returns>
        public virtual bool Equals(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication other)
        {
            if (other == null)
            {
                return false;
            }
            // SequenceEqual compares the packet byte by byte, not by list identity.
            return base.Equals(other)
                            && EndFlag.Equals(other.EndFlag)
                            && Packet.SequenceEqual(other.Packet);
        }

        /// <summary>
        /// Determines whether the specified <see cref="HttpManagementIndicationLeafAttribute" /> is equal to this instance.
        /// </summary>
        /// 
        /// <param name="other">Structure to compare with
        /// </param>
        /// 
        /// <returns>
        /// true if the specified <see cref="HttpManagementIndicationLeafAttribute" /> is equal to this instance; otherwise, false.
        /// </returns>
        public override bool Equals(HttpManagementIndicationLeafAttribute other)
        {
            // An instance of another subtype never equals this one, even when both hold the same
            // Leaf.
            HttpManagementIndicationLeafAttributeHttpReceivePacketIndication specific = other as HttpManagementIndicationLeafAttributeHttpReceivePacketIndication;
            if (specific != null)
            {
                return Equals(specific);
            }
            return false;
        }

        /// <summary>
        /// Packs the HttpManagementIndicationLeafAttributeHttpReceivePacketIndication structure to the specified <see cref="IEndianBinaryWriter"/> stream.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">Thrown if the stream is closed.</exception>
        /// <exception cref="System.IO.IOException">Thrown for I/O errors on the stream.</exception>
        ///
        /// <param name="writer">Stream to write to</param>
        ///
        /// <seealso cref="Selvorio.MetaStructure.Framework.IPackableType"/>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Whatever the base writes goes first. Then come EndFlag, the 16-bit big-endian length
            // and the packet bytes; for example, EndFlag 1 with three bytes adds 01 00 03 followed
            // by those bytes.
            base.Pack(writer);
            writer.Write(EndFlag);
            writer.Write(PacketLength);
            for (int i = 0; i < Packet.Count; i++)
            {
                writer.Write(Packet[i]);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        ///
        /// <returns>
        /// Clone of this instance.
        /// </returns>
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication CloneSpecific()
        {
            // Leaf needs no copy: the constructor already sets it to HttpReceivePacketIndication,
            // and the setter allows no other value.
            HttpManagementIndicationLeafAttributeHttpReceivePacketIndication instance = new HttpManagementIndicationLeafAttributeHttpReceivePacketIndication();
            instance.EndFlag = EndFlag;
            instance.Packet = Packet.Clone();
            return instance;
        }

        /// <summary>
        /// Gets the byte length of the specific fields.
        /// </summary>
        /// <returns>
        /// The length.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1;  // EndFlag
            // PacketLength is always two bytes on the wire. The specific part is 3 + Packet.Count;
            // for example, a 100-byte packet gives 103.
            length += 2;  // PacketLength
            {
                // Packet is a variable length field and must be counted individually
                length += Packet.Count;  // Packet
            }

            return length;
        }

        #region Implementation of IHasByteLength

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        /// <summary>
        /// Writes the description to string builder.
        /// </summary>
        ///
        /// <param name="builder">The builder.</param>
        /// <param name="indent">The indent.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("End Flag", EndFlag, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Packet Length", PacketLength, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Packet", Packet, builder, indent, FieldDisplayMode.Default);
        }

        /// <summary>
        /// Unpacks the classified fields. This is implemented in derived classes.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The <see cref="ValidatedUnpackResult"/> which contains any errors encountered upacking this structure</returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            try
            {
                // Read errors on any field are recorded rather than thrown, so later fields are
                // still attempted.
                EndFlag = reader.ReadByte();
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "EndFlag", reader.BaseStream);
            }

            // Stays 0 if the length cannot be read, so Packet ends up empty and no more bytes are
            // consumed.
            ushort packetLength = 0;

            try
            {
                packetLength = reader.ReadUInt16();
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "PacketLength", reader.BaseStream);
            }
            
            try
            {
                // Cleared first so that unpacking again into the same instance replaces the packet
                // instead of appending to it.
                Packet.Clear();
                // On a short stream the loop stops at the failing read. Packet keeps the bytes
                // read so far, and the error is recorded under "Packet".
                while (Packet.Count < packetLength)
                {
                    byte value = reader.ReadByte();
                    Packet.Add(value);
                }
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "Packet", reader.BaseStream);
            }

            return unpacker.Result;
        }

        #region Implementation of ICloneable

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// 
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        

        #endregion
    }
}
