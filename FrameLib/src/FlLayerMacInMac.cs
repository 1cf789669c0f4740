using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an MacInMac layer.
    /// </summary>
    public class FlLayerMacInMac : FlLayer
    {
        /// <summary>
        /// The control flag for the MacInMac frame.  For more details on its use see IEEE 802.1ah-2008.
        /// </summary>
        public byte ControlFlags
        {
            get;
            set;
        }
        /// <summary>
        /// The service instance identification for the MacInMac frame.  For more details on its use see IEEE 802.1ah-2008.
        /// </summary>
        public UInt24 Isid
        {
            get;
            set;
        }
        /// <summary>
        /// The layers encapsulated by the MacInMac layer
        /// </summary>
        public List<FlLayer> EncapsulatedFrame
        {
            get;
            private set;
        }

        /// <summary>
        /// Defaults to an inner frame built from 60 zero bytes.
        /// </summary>
        public FlLayerMacInMac()
            : this(0, 0, new FlFrame(new byte[60]))
        {
        }
        public FlLayerMacInMac(byte controlFlags, UInt24 isid, FlFrame encapsulatedFrame)
            : base()
        {
            EncapsulatedFrame = new List<FlLayer>();
            ControlFlags = controlFlags;
            Isid = isid;
            EncapsulatedFrame.Add(encapsulatedFrame.Eth);
            EncapsulatedFrame.AddRange(encapsulatedFrame.GetPayloads());
        }
        public FlLayerMacInMac(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(ControlFlags);
            Isid.Pack(b);
            // Layers are packed in list order, Ethernet header first, as added by the constructor
            // and Unpack.
            foreach (FlLayer layer in EncapsulatedFrame)
            {
                layer.Pack(b);
            }
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            ControlFlags = b.ReadByte();
            Isid = UInt24.StaticUnpack(b);
            EncapsulatedFrame.Clear();
            // The inner frame is parsed from every remaining byte of the stream.
            FlFrame frame = new FlFrame(b.ReadBytes((int) (b.BaseStream.Length - b.BaseStream.Position)));
            // Steps back over the inner frame's trailer so those bytes stay in the stream for the
            // outer frame.
            b.BaseStream.Position -= frame.Trailer.Count;
            EncapsulatedFrame.Add(frame.Eth);
            EncapsulatedFrame.AddRange(frame.GetPayloads());
        }
    }
}
