using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// The 16-bit tag control information of an 802.1Q VLAN tag (priority, DEI and VLAN id
    /// together). It goes on the wire as 2 bytes in network order and prints as a decimal number.
    /// </summary>
    [Serializable, FixedByteLength(2)]
    public class VlanTag : IEndianPackable, ICloneable, IHasByteLength, IEquatable<VlanTag>
    {
        /// <summary>
        /// The whole 16-bit tag value.
        /// </summary>
        public ushort vlan;

        public VlanTag()
        {
        }

        public VlanTag(ushort vlan)
        {
            this.vlan = vlan;
        }

        public VlanTag(IEndianBinaryReader reader)
        {
            Unpack(reader);
        }

        public ushort ToU16()
        {
            return vlan;
        }

        /// <summary>
        /// Reads the decimal form that ToString writes.
        /// </summary>
        /// <exception cref="FormatException">Not a number.</exception>
        /// <exception cref="OverflowException">Outside 0-65535.</exception>
        public static VlanTag Parse(string s)
        {
            return new VlanTag(ushort.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            return vlan.ToString(CultureInfo.InvariantCulture);
        }

        #region IEndianPackable

        public void Pack(IEndianBinaryWriter writer)
        {
            writer.Write(new byte[] { (byte)(vlan >> 8), (byte)vlan });
        }

        public void Unpack(IEndianBinaryReader reader)
        {
            byte[] b = reader.ReadBytes(2);
            if (b.Length != 2)
            {
                throw new System.IO.EndOfStreamException("Stream ended inside a VLAN tag");
            }
            vlan = (ushort)((b[0] << 8) | b[1]);
        }

        #endregion

        public VlanTag Clone()
        {
            return new VlanTag(vlan);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        int IHasByteLength.IGetByteLength()
        {
            return 2;
        }

        public bool Equals(VlanTag other)
        {
            return (object)other != null && other.vlan == vlan;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as VlanTag);
        }

        public override int GetHashCode()
        {
            return vlan;
        }
    }
}
