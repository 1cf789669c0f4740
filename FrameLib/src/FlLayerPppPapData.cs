using System;
using System.IO;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The base class for PPP PAP Data layers.
    /// </summary>
    [TypeDisplayInfoAbstractAttribute("PPP PAP Data", 
        typeof(FlLayerPppPapDataRequest),
        typeof(FlLayerPppPapDataResponse))]
    public abstract class FlLayerPppPapData : IEndianPackable
    {
        /// <summary>
        /// Code field indicates the type of PAP message.
        /// </summary>
        public PppPapCode Code { get; set; }
        /// <summary>
        /// Identifier field is used to match responses and replies.
        /// </summary>
        public Byte Identifier { get; set; }
        /// <summary>
        /// Length field indicates the length of the PPP PAP Data layer in bytes.
        /// </summary>
        public UInt16 Length { get; set; }

        /// <summary>
        /// Do the inner protocol specific packing of the PPP PAP Data layer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected abstract void InnerPack(IEndianBinaryWriter b);
        /// <summary>
        /// Do the inner protocol specific unpacking of the PPP PAP Data layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        /// <summary>
        /// Unpack the first layer in the PPP PAP Data stream that is read from the given data
        /// and return the created layer.
        /// </summary>
        /// <param name="b">Binary reader to unpack from.</param>
        /// <returns>The created layer.</returns>
        public static FlLayerPppPapData StaticUnpack(IEndianBinaryReader b)
        {
            // Peek the next protocol type
            var type = (PppPapCode)(b.ReadByte());
            // Steps back so the chosen subclass reads the code byte again through Unpack.
            b.BaseStream.Position -= 1;
            switch (type)
            {

            case PppPapCode.AuthenticationRequest:
                return new FlLayerPppPapDataRequest(b);
            // Accept and reject share one layout, so one response class handles both and keeps the
            // code.
            case PppPapCode.AuthenticationAccept:
            case PppPapCode.AuthenticationReject:
                return new FlLayerPppPapDataResponse(b);
            default:
                break;
            }
            // Any other code ends parsing here with an exception.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Pack the PPP PAP Data layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((Byte)Code);
            b.Write(Identifier);
            // Length is written as stored, so it must have been refreshed with FillDynamicFields
            // beforehand.
            b.Write(Length);
            InnerPack(b);
        }

        /// <summary>
        /// Unpack the PPP PAP Data layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public void Unpack(IEndianBinaryReader b)
        {
            Code = (PppPapCode)b.ReadByte();
            Identifier = b.ReadByte();
            Length = b.ReadUInt16();
            // Length includes the four header bytes; for example, Length 9 leaves 5 body bytes for
            // InnerUnpack.
            MemoryStream stream = new MemoryStream(b.ReadBytes(Length - 4));
            // The body is parsed from a bounded copy, so the subclass cannot read into the
            // following data.
            EndianBinaryReader r = new EndianBinaryReader(stream, Utilities.Endianness.BigEndian);
            InnerUnpack(r);
            // Bytes left unread mean the length fields inside the body disagree with the outer
            // Length, and this is treated as an error.
            if (r.BaseStream.Position != r.BaseStream.Length)
            {
                throw new SelvorioInvalidOperationException("Failed to parse all bytes indicated by the length field");
            }
        }

        /// <summary>
        /// Gets the length of this layer using the generated length calculation.
        /// </summary>
        /// <returns>The length of this layer.</returns>
        public int GetLength()
        {
            // Size comes from the shared helper, which measures the whole object rather than the
            // stored Length.
            return FlLengthHelp.Length(this);
        }

        internal virtual void FillDynamicFields()
        {
            // Casting to UInt16 truncates any size above 65535.
            Length = (UInt16)GetLength();
        }
        
        #region protected constructor
        /// <summary>
        /// Protected constructor for the PPP PAP Data layer.
        /// </summary>
        protected FlLayerPppPapData()
        {
        }
        #endregion
    }
}
//--CODE GENERATOR END--
