using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The base class for PPP NCP Option layers.
    /// </summary>
    [TypeDisplayInfoAbstractAttribute("PPP NCP Option", 
        typeof(FlLayerPppNcpOptionIpAddress),
        typeof(FlLayerPppNcpOptionIpCompressionProtocol))]
    public abstract class FlLayerPppNcpOption : IEndianPackable
    {
        /// <summary>
        /// Type field identifies the NCP option.
        /// </summary>
        public PppNcpOptionType Type { get; set; }
        /// <summary>
        /// Length field indicates the total length of this option.
        /// </summary>
        public Byte Length { get; set; }

        /// <summary>
        /// Do the inner protocol specific unpacking of the PPP NCP Option layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        protected abstract void InnerUnpack(IEndianBinaryReader b);
        /// <summary>
        /// Do the inner protocol specific packing of the PPP NCP Option layer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected abstract void InnerPack(IEndianBinaryWriter b);

        /// <summary>
        /// Unpack the first layer in the PPP NCP Option stream that is read from the given data
        /// and return the created layer.
        /// </summary>
        /// <param name="b">Binary reader to unpack from.</param>
        /// <returns>The created layer.</returns>
        public static FlLayerPppNcpOption StaticUnpack(IEndianBinaryReader b)
        {
            // Peek the next protocol type
            var type = (PppNcpOptionType)(b.ReadByte());
            // Steps back one byte so the chosen option class reads the type byte again in its own
            // Unpack.
            b.BaseStream.Position -= 1;
            switch (type)
            {

            // All of these option types share the four-byte address layout, so one class parses
            // them and keeps the real type.
            case PppNcpOptionType.IpAddress:
            case PppNcpOptionType.MobileIpv4:
            case PppNcpOptionType.PrimaryDnsServerAddress:
            case PppNcpOptionType.PrimaryNbnsServerAddress:
            case PppNcpOptionType.SecondaryDnsServerAddress:
            case PppNcpOptionType.SecondaryNbnsServerAddress:
                return new FlLayerPppNcpOptionIpAddress(b);
            case PppNcpOptionType.IpCompressionProtocol:
                return new FlLayerPppNcpOptionIpCompressionProtocol(b);
            // IpAddresses and any unlisted type fall through to the throw below.
            case PppNcpOptionType.IpAddresses:
            default:
                break;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Pack the PPP NCP Option layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public virtual void Pack(IEndianBinaryWriter b)
        {
            // Every option starts with its type byte and its length byte, followed by the subclass
            // payload.
            b.Write((Byte)Type);
            b.Write(Length);
            InnerPack(b);
        }

        /// <summary>
        /// Unpack the PPP NCP Option layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public virtual void Unpack(IEndianBinaryReader b)
        {
            Type = (PppNcpOptionType)b.ReadByte();
            // Length is read before InnerUnpack so that subclasses can size their payload from it.
            Length = b.ReadByte();
            InnerUnpack(b);
        }

        /// <summary>
        /// Gets the length of this layer using the generated length calculation.
        /// </summary>
        /// <returns>The length of this layer.</returns>
        public int GetLength()
        {
            // Length comes from the shared helper, which measures the object; it does not read the
            // stored Length field.
            return FlLengthHelp.Length(this);
        }

        internal virtual void FillDynamicFields()
        {
            // The cast truncates any size above 255, because the option's length field is a single
            // byte.
            Length = (Byte)GetLength();
        }
        
        #region protected constructor
        /// <summary>
        /// Protected constructor for the PPP NCP Option layer.
        /// </summary>
        protected FlLayerPppNcpOption()
        {
        }
        #endregion
    }
}
//--CODE GENERATOR END--
