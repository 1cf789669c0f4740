using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.Comm.Traffic;

namespace FrameLib
{
    /// <summary>
    /// Ethernet frame: the Eth layer, an optional typed payload, and a trailer that holds any
    /// leftover or padding bytes.
    /// </summary>
    public class FlFrame : FlFrameBase, IPacket
    {
        internal static FlFrameBase UnpackEthernetPayload(IEndianBinaryReader b, EthTypes ethType)
        {
            switch (ethType)
            {
                case EthTypes.Ipv4:
                    return new FlFrameIpv4(b);
                case EthTypes.Ipv6:
                    return new FlFrameIpv6(b);
                case EthTypes.Arp:
                    return new FlFrameArp(b);
                case EthTypes.TkEthPayload:
                    return new FlFrameTkEthPayload(b);
                case EthTypes.PppoeDiscovery:
                    return new FlFramePppoeDiscovery(b);
                case EthTypes.PppoeSession:
                    return new FlFramePppoeSession(b);
                case EthTypes.MacInMac:
                    return new FlFrameMacInMac(b);
                case EthTypes.MacControl:
                    return new FlFrameMacControl(b);
                case EthTypes.Eapol:
                    return new FlFrameEapol(b);
                case EthTypes.Lldp:
                    return new FlFrameLldp(b);
                default:
                    break;
            }
            // Values of 1500 or less are length fields rather than ethertypes, so such frames are
            // parsed as LLC.
            if ((UInt16)ethType <= 1500)
            {
                return new FlFrameLlc(b);
            }
            // Null means an unknown ethertype; the remaining bytes end up in the trailer.
            return null;
        }

        /// <summary>
        /// GroupId field is a numeric value indicating the packet traffic group.
        /// </summary>
        public int? GroupId { get; set; }
        /// <summary>
        /// Eth field is the Ethernet Layer 2 layer of the frame.
        /// </summary>
        public FlLayerEth Eth { get { return layer as FlLayerEth; } }
        /// <summary>
        /// Ipv4 field is the IPv4 Layer 3 layer of the frame.
        /// </summary>
        public FlFrameIpv4 Ipv4 { get { return Payload as FlFrameIpv4; } set { Payload = value; } }
        /// <summary>
        /// Ipv6 field is the IPv6 Layer 3 layer of the frame.
        /// </summary>
        public FlFrameIpv6 Ipv6 { get { return Payload as FlFrameIpv6; } set { Payload = value; } }
        /// <summary>
        /// PppoeDiscovery field is the PPPoE discovery Layer 3 layer of the frame.
        /// </summary>
        public FlFramePppoeDiscovery PppoeDiscovery { get { return Payload as FlFramePppoeDiscovery; } set { Payload = value; } }
        /// <summary>
        /// PppoeSession field is the PPPoE session Layer 3 layer of the frame.
        /// </summary>
        public FlFramePppoeSession PppoeSession { get { return Payload as FlFramePppoeSession; } set { Payload = value; } }
        /// <summary>
        /// Arp field is the ARP Layer 3 layer of the frame.
        /// </summary>
        public FlFrameArp Arp { get { return Payload as FlFrameArp; } set { Payload = value; } }
        /// <summary>
        /// MacInMac field is the Mac in Mac Layer 3 layer of the frame.
        /// </summary>
        public FlFrameMacInMac MacInMac { get { return Payload as FlFrameMacInMac; } set { Payload = value; } }
        /// <summary>
        /// Llc field is the LLC Layer 3 layer of the frame.
        /// </summary>
        public FlFrameLlc Llc { get { return Payload as FlFrameLlc; } set { Payload = value; } }
        /// <summary>
        /// TkEthPayload field is the Token Protocol Layer 3 layer of the frame.
        /// </summary>
        public FlFrameTkEthPayload TkEthPayload { get { return Payload as FlFrameTkEthPayload; } set { Payload = value; } }
        /// <summary>
        /// Lldp field is the LLDP Layer 3 layer of the frame.
        /// </summary>
        public FlFrameLldp Lldp { get { return Payload as FlFrameLldp; } set { Payload = value; } }
        /// <summary>
        /// MacControl field is the MAC Control Layer 3 layer of the frame.
        /// </summary>
        public FlFrameMacControl MacControl { get { return Payload as FlFrameMacControl; } set { Payload = value; } }
        /// <summary>
        /// Eapol field is the EAPOL Layer 3 layer of the frame.
        /// </summary>
        public FlFrameEapol Eapol { get { return Payload as FlFrameEapol; } set { Payload = value; } }
        /// <summary>
        /// Layer 3 trailer.  Can contain padding.
        /// </summary>
        public ByteString Trailer { get { return trailer; } set { trailer = value; } }

        /// <summary>
        /// Holds both unparsed leftovers and added padding; FixPadding adds to it.
        /// </summary>
        private ByteString trailer = new ByteString();

        /// <summary>
        /// Create a default frame.
        /// </summary>
        public FlFrame()
        {
            layer = new FlLayerEth();
            GroupId = null;
        }

        /// <summary>
        /// Create a frame with the given Ethernet 2 layer.
        /// </summary>
        /// <param name="eth">Ethernet 2 layer.</param>
        public FlFrame(FlLayerEth eth)
        {
            layer = eth;
            GroupId = null;
        }

        /// <summary>
        /// Create a frame that decodes the given packet data.
        /// </summary>
        /// <param name="bytes">Packet data to decode.</param>
        /// <param name="alternateVlanEthertypes">Alternate ethertypes that this decoding context should recognize as VLAN top level ethertypes.</param>
        public FlFrame(byte[] bytes, params UInt16[] alternateVlanEthertypes) : this()
        {
            MemoryStream stream = new MemoryStream(bytes);
            EndianBinaryReader reader = new EndianBinaryReader(stream, Utilities.Endianness.BigEndian);
            // Any bytes the layers do not consume end up in the trailer.
            Unpack(reader, alternateVlanEthertypes);
            reader.Close();
        }

        /// <summary>
        /// Fix the padding in this frame so that it is a minimum length frame.
        /// </summary>
        public void FixPadding()
        {
            // 60 is the target size that FixPadding pads up to; larger frames are left as they
            // are.
            if (ToBytes().Length > 60)
            {
                return;
            }
            // Appends zero bytes; for example, a 42-byte frame gets 18 bytes to reach 60. Any
            // existing trailer is kept and counted.
            trailer.AddRange(new Byte[60 - ToBytes().Length]);
        }

        /// <summary>
        /// Set the total length of the frame.
        /// </summary>
        /// <param name="length">Final length desired.  Must be at least the descibed packet length.</param>
        public void SetLength(int length)
        {
            // Length of the frame without the trailer; the trailer is rebuilt as zeros to reach
            // the requested total.
            int preTrailerLength = ToBytes().Length - trailer.Count;
            if (preTrailerLength > length)
            {
                // A frame cannot be made shorter than its own contents.
                throw new SelvorioInvalidOperationException("Desired length is less than the packet payload length");
            }
            trailer.Clear();
            trailer.AddRange(new Byte[length - preTrailerLength]);
        }

        /// <summary>
        /// Print this frame in a pretty format for a human to read.
        /// </summary>
        /// <returns>The string printed.</returns>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.AppendLine("Raw bytes:\n" + util.WriteBytes(ToBytes()) + "\n");
            s.AppendLine(Eth.ToString());
            s.AppendLine(Payload == null ? "" : Payload.ToString());
            s.AppendLine("LeftOver:\n" + util.WriteBytes(trailer.ToArray()));

            return s.ToString();
        }

        public override void FillDynamicFields()
        {
            // Payload lengths are refreshed before padding, so that the padding is measured
            // against the final sizes.
            if (Payload != null)
            {
                Payload.FillDynamicFields();
            }

            FixPadding();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            // Order on the wire is the Ethernet header, then the payload, then the trailer bytes.
            Eth.Pack(b);
            if (Payload != null)
            {
                Payload.Pack(b);
            }
            b.Write(trailer.ToArray());
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Unpack(b, new UInt16[0]);
        }

        internal void Unpack(IEndianBinaryReader b, params UInt16[] alternateVlanEthertypes)
        {
            Eth.Unpack(b, alternateVlanEthertypes);
            // The position is saved so that a failed payload parse can rewind and leave those
            // bytes for the trailer.
            SavePosition(b);
            try
            {
                Payload = UnpackEthernetPayload(b, Eth.Type);
            }
            catch (System.IO.IOException)
            {
                // Payload stays at its previous value here, and the bytes after the Ethernet
                // header become the trailer.
                ReloadPosition(b);
            }
            catch (System.ApplicationException)
            {
                ReloadPosition(b);
            }
            trailer.Clear();
            // Everything left in the stream is kept as the trailer, so a repack reproduces the
            // input length.
            trailer.AddRange(b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position)));
        }
    }
}
