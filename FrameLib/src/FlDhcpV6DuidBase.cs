using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents a base class for DUIDs used in DHCPv6 options
    /// </summary>
    [TypeDisplayInfoAbstract("DHCPv6 DUID", new Type[] { typeof(FlDhcpV6DuidLLAddress), typeof(FlDhcpV6DuidLLAddressTime) })]
    public abstract class FlDhcpV6DuidBase
    {
        #region Methods

        /// <summary>
        /// Unpacks a DUID out of an IEndanBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        /// <returns>The unpacked DUID</returns>
        public static FlDhcpV6DuidBase UnpackDuid(IEndianBinaryReader b)
        {
            // The type is only peeked at here. Position is moved back 2 bytes so the chosen
            // class's Unpack reads it again, which requires a seekable BaseStream.
            FlDhcpV6DuidTypes type = (FlDhcpV6DuidTypes)b.ReadUInt16();
            b.BaseStream.Position -= 2;
            switch (type)
            {
                case FlDhcpV6DuidTypes.DuidLL:
                    return new FlDhcpV6DuidLLAddress(b);
                case FlDhcpV6DuidTypes.DuidLLT:
                    return new FlDhcpV6DuidLLAddressTime(b);
                // Only the two link-layer forms are built. Callers get null for DuidEn and for any
                // unknown type.
                case FlDhcpV6DuidTypes.DuidEn:
                    return null;
                default:
                    return null;

            }
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        public virtual void Pack(IEndianBinaryWriter b)
        {
            // The DUID type goes first as 2 bytes. Derived classes write their fields after it.
            b.Write((ushort)DuidType);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public virtual void Unpack(IEndianBinaryReader b)
        {
            // Derived Unpack methods call this first, so fields are read in the same order Pack
            // writes them.
            DuidType = (FlDhcpV6DuidTypes)b.ReadUInt16();
        }

        /// <summary>
        /// String representation of this instance
        /// </summary>
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
        #endregion

        #region Members

        /// <summary>
        /// Type of this DUID
        /// </summary>
        public FlDhcpV6DuidTypes DuidType { get; set; }

        /// <summary>
        /// Length of this DUID
        /// </summary>
        public byte DuidLength { get;protected set; }
        #endregion
    }
}
