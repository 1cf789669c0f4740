/*
 * Base for the neighbor discovery options. It holds the one-byte type and one-byte length that
 * open each option and writes or reads them in that order. Subclasses extend Pack and Unpack with
 * their body fields and report their size through GetLengthInBytes. UnpackOption picks the
 * subclass for a type that was already peeked, and that subclass then reads the whole option,
 * header included.
 */
using System;
using Utilities;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("ICMPv6 ND Option", new[] { typeof(FlIcmpV6NdPrefixInfoOption),
                                                         typeof(FlIcmpV6NdSourceAddressOption),
                                                         typeof(FlIcmpV6NdTargetAddressOption) })]
    public abstract class FlIcmpV6NdOptionBase : IEndianPackable
    {
        #region Class Properties
        public FlIcmpV6NdOptionType Type { get; set; }
        public byte Length { get; set; }
        #endregion

        #region Class Public Methods
        public abstract UInt16 GetLengthInBytes();
        #endregion

        #region Class Static Methods
        public static FlIcmpV6NdOptionBase UnpackOption(IEndianBinaryReader b, FlIcmpV6NdOptionType type)
        {
            switch (type)
            {
                case FlIcmpV6NdOptionType.SourceLinkLayerAddr:
                    return new FlIcmpV6NdSourceAddressOption(b);
                case FlIcmpV6NdOptionType.TargetLinkLayerAddr:
                    return new FlIcmpV6NdTargetAddressOption(b);
                case FlIcmpV6NdOptionType.PrefixInfo:
                    return new FlIcmpV6NdPrefixInfoOption(b);
                default:
                    // Any other type yields null without reading anything from b.
                    return null;
            }
        }
        #endregion

        #region Class Methods
        public virtual void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)(this.Type));
            b.Write(this.Length);
        }

        public virtual void Unpack(IEndianBinaryReader b)
        {
            this.Type = (FlIcmpV6NdOptionType)b.ReadByte();
            this.Length = (byte)b.ReadByte();
        }
        #endregion
    }
}
