using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the basic BOOTP option.
    /// </summary>
    [TypeDisplayInfoAbstract("BOOTP Option", new Type[] {
        typeof(FlBootpAddressOption), typeof(FlBootpByteArrayOption), 
        typeof(FlBootpClientIdOption), typeof(FlBootpDhcpOption), 
        typeof(FlBootpDhcpServerIdOption), typeof(FlBootpDhcpTimeOption), 
        typeof(FlBootpMagicCookie), typeof(FlBootpPadOption), typeof(FlBootpStopByteOption)
    })]
    public class FlBootpOptionBase
    {
        #region Methods

        /// <summary>
        /// Unpacks option from the incoming packet - calls the constructor for the proper option type.
        /// It is assumed that the BaseStream opf the EndianBinaryReader instance is set to the proper position.
        /// </summary>
        /// <param name="opType">The type of the option to unpack.</param>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        /// <returns>The unpacked option instance.</returns>
        public static FlBootpOptionBase UnpackOption(FlBootpOptionType opType, IEndianBinaryReader b)
        {
            // Every constructor below reads the type byte again through Unpack. So b must still
            // sit on the type byte, and opType only chooses the class.
            switch (opType)
            {
                case FlBootpOptionType.DhcpMsgType:
                    return new FlBootpDhcpOption(b);
                case FlBootpOptionType.AddressLeaseTime:
                case FlBootpOptionType.RenewalTime:
                case FlBootpOptionType.RebindingTime:
                    return new FlBootpDhcpTimeOption(b);
                case FlBootpOptionType.SubnetMask:
                case FlBootpOptionType.AddressRequest:
                    return new FlBootpAddressOption(b);
                case FlBootpOptionType.DhcpServerId:
                    return new FlBootpDhcpServerIdOption(b);
                case FlBootpOptionType.ClientId:
                    return new FlBootpClientIdOption(b);
                case FlBootpOptionType.HostName:
                case FlBootpOptionType.DomainName:
                case FlBootpOptionType.VendorSpecific:
                case FlBootpOptionType.ParameterList:
                case FlBootpOptionType.VendorClassId:
                case FlBootpOptionType.FQDomainName:
                case FlBootpOptionType.RelayAgent:
                    return new FlBootpByteArrayOption(b);
                case FlBootpOptionType.MagicCookie:
                    return new FlBootpMagicCookie(b);
                // Pad and End are single bytes with no length field. Any other type would misread
                // the next byte as its content.
                case FlBootpOptionType.Pad:
                    return new FlBootpPadOption(b);
                case FlBootpOptionType.End:
                    return new FlBootpStopByteOption(b);
            }
            // Types not listed fall back to the generic type-length-value form, which reads Length
            // bytes of content.
            return new FlBootpByteArrayOption(b);
        }

        #endregion // Methods

        #region Members

        /// <summary>
        /// The type of the option. this is a 1 byte field.
        /// </summary>
        public FlBootpOptionType Type { get; set; }

        #endregion // Members

        /// <summary>
        /// Returns the size of the object.
        /// </summary>
        /// <returns>Size in bytes.</returns>
        public virtual ushort GetOptionSize()
        {
            // Every option has at least its 1-byte type. Subclasses add their own bytes to this.
            return 1;
        }

        /// <summary>
        /// Packs all members of this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack this instance into.</param>
        public virtual void Pack(IEndianBinaryWriter b)
        {
            // Only the low byte of the option type is written.
            b.Write((byte)Type);
        }

        /// <summary>
        /// Unpacks all members of this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack this instance from.</param>
        public virtual void Unpack(IEndianBinaryReader b)
        {
            // The type is read here first. Derived Unpack methods call this before reading their
            // own fields.
            Type = (FlBootpOptionType)b.ReadByte();
        }
    }
}
