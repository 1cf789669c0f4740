/*
 * Frame whose first layer is a SNAP header and whose Payload is a frame chosen by the SNAP type.
 * Unpack reads the header, saves the stream position and asks FlFrame.UnpackEthernetPayload for a
 * payload keyed on Snap.Type. If that throws an I/O or application exception, the position is
 * restored and Payload is left unchanged. The typed properties below are views on the one Payload
 * field: each getter returns null unless Payload has that type.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlFrameSnap : FlFrameBase
    {
        public FlLayerSnap Snap
        {
            get { return layer as FlLayerSnap; }
        }

        /// <summary>
        /// Every setter below writes the same Payload field, so setting Ipv4 and then Arp leaves
        /// only the Arp frame.
        /// </summary>
        public FlFrameIpv4 Ipv4
        {
            get { return Payload as FlFrameIpv4; }
            set { Payload = value; }
        }

        public FlFrameIpv6 Ipv6
        {
            get { return Payload as FlFrameIpv6; }
            set { Payload = value; }
        }

        public FlFramePppoeDiscovery PppoeDiscovery
        {
            get { return Payload as FlFramePppoeDiscovery; }
            set { Payload = value; }
        }

        public FlFramePppoeSession PppoeSession
        {
            get { return Payload as FlFramePppoeSession; }
            set { Payload = value; }
        }

        public FlFrameArp Arp
        {
            get { return Payload as FlFrameArp; }
            set { Payload = value; }
        }

        public FlFrameMacInMac MacInMac
        {
            get { return Payload as FlFrameMacInMac; }
            set { Payload = value; }
        }

        public FlFrameLlc Llc
        {
            get { return Payload as FlFrameLlc; }
            set { Payload = value; }
        }

        public FlFrameTkEthPayload TkEthPayload
        {
            get { return Payload as FlFrameTkEthPayload; }
            set { Payload = value; }
        }

        public FlFrameSnap()
            : base()
        {
            layer = new FlLayerSnap();
        }

        public FlFrameSnap(FlLayerSnap snap)
            : base()
        {
            layer = snap as FlLayer;
        }

        public FlFrameSnap(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// With no payload the text is the SNAP header's text followed by a newline.
        /// </summary>
        public override string ToString()
        {
            string st;

            if (Payload != null)
                st = Payload.ToString();
            else
                st = "";

            return Snap.ToString() + "\n" + st;
        }

        /// <summary>
        /// Only the payload is filled; the SNAP header itself gets no dynamic fields here.
        /// </summary>
        public override void FillDynamicFields()
        {
            if (Payload != null)
                Payload.FillDynamicFields();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            Snap.Pack(b);

            if (Payload != null)
                Payload.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Snap.Unpack(b);
            // The saved position lets a failed payload parse rewind to just after the SNAP header,
            // so the unparsed bytes stay unread.
            SavePosition(b);
            try
            {
                // Exceptions other than the two caught below propagate to the caller without a
                // rewind.
                Payload = FlFrame.UnpackEthernetPayload(b, Snap.Type);
            }
            catch (System.IO.IOException){ ReloadPosition(b); }
            catch (System.ApplicationException){ ReloadPosition(b); }
        }
    }
}
