using System;

namespace Utilities
{
    /// <summary>
    /// A 3-byte IEEE organizationally unique identifier (as in SNAP headers and LLDP
    /// organizationally specific TLVs). It goes on the wire as its 3 bytes in order and prints as
    /// hex bytes separated by dashes, e.g. "00-1B-2C".
    /// </summary>
    [Serializable, FixedByteLength(3)]
    public class Oui : IEndianPackable, ICloneable, IHasByteLength, IEquatable<Oui>
    {
        private byte[] bytes;

        /// <summary>
        /// The maker's OUI. This is a placeholder value from the locally administered range, not a
        /// registered one.
        /// </summary>
        public static Oui Beltara { get { return new Oui(new byte[] { 0x02, 0xBE, 0x17 }); } }

        /// <exception cref="ArgumentException">The array is null or not 3 bytes long.</exception>
        public Oui(byte[] bytes)
        {
            if (bytes == null || bytes.Length != 3)
            {
                throw new ArgumentException("An OUI needs exactly 3 bytes");
            }
            this.bytes = (byte[])bytes.Clone();
        }

        public Oui(IEndianBinaryReader reader)
        {
            Unpack(reader);
        }

        public override string ToString()
        {
            return BitConverter.ToString(bytes);
        }

        #region IEndianPackable

        public void Pack(IEndianBinaryWriter writer)
        {
            writer.Write(bytes);
        }

        public void Unpack(IEndianBinaryReader reader)
        {
            byte[] b = reader.ReadBytes(3);
            if (b.Length != 3)
            {
                throw new System.IO.EndOfStreamException("Stream ended inside an OUI");
            }
            bytes = b;
        }

        #endregion

        public Oui Clone()
        {
            return new Oui(bytes);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        int IHasByteLength.IGetByteLength()
        {
            return 3;
        }

        public bool Equals(Oui other)
        {
            return (object)other != null && other.bytes[0] == bytes[0] && other.bytes[1] == bytes[1] && other.bytes[2] == bytes[2];
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Oui);
        }

        public override int GetHashCode()
        {
            return (bytes[0] << 16) | (bytes[1] << 8) | bytes[2];
        }
    }
}
