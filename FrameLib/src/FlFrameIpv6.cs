/*
 * Holds an IPv6 header plus at most one payload frame, picked on parse from the header's final
 * next-header type. All typed properties share the single Payload slot. The payload is parsed from
 * a sub-stream cut to the declared payload length minus the extension header length. The outer
 * stream is then moved back by whatever the payload parser left unread in that slice. A failed
 * payload parse rewinds to just after the header and leaves no payload.
 */
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlFrameIpv6 : FlFrameBase
    {
        public FlLayerIpv6 Ipv6 { get { return layer as FlLayerIpv6; } }

        public FlFrameIpv6 EmbeddedIpv6
        {
            get { return Payload as FlFrameIpv6; }
            set { Payload = value; }
        }

        public FlFrameTcp Tcp
        {
            get { return Payload as FlFrameTcp; }
            set { Payload = value; }
        }

         public FlFrameMldV1 MldV1
        {
            get { return Payload as FlFrameMldV1; }
            set { Payload = value; }
        }

        public FlFrameMldV2 MldV2
        {
            get { return Payload as FlFrameMldV2; }
            set { Payload = value; }
        }

        public FlFrameIcmpV6 IcmpV6
        {
            get { return Payload as FlFrameIcmpV6; }
            set { Payload = value; }
        }

        public FlFrameTkIpPayload TkIpPayload
        {
            get { return Payload as FlFrameTkIpPayload; }
            set { Payload = value; }
        }

        public FlFrameUdp Udp
        {
            get { return Payload as FlFrameUdp; }
            set { Payload = value; }
        }

        public FlFrameIpv6() { layer = new FlLayerIpv6(); }
        public FlFrameIpv6(FlLayerIpv6 ipv6) { layer = ipv6; }
        public FlFrameIpv6(IEndianBinaryReader b) : this() { Unpack(b);}
      
        /// <summary>
        /// Header text, a newline, then the payload's text, or an empty string when there is no
        /// payload.
        /// </summary>
        public override string ToString() 
        {
            var payString = Payload == null ? "" : Payload.ToString();
            return Ipv6.ToString() + "\n" + payString ;
        }

        public override void FillDynamicFields()
        {
            if (Payload != null)
                Payload.FillDynamicFields();
            
            Ipv6.FillDynamicFields(GetPayloads()); // The payload needs to be already filled in before we fill in the ip alyer
        }

        /// <summary>
        /// Header bytes first, then the payload, which writes its own nested layers.
        /// </summary>
        internal override void Pack(IEndianBinaryWriter b) 
        { 
            Ipv6.Pack(b);
            if (Payload != null)
                Payload.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Ipv6.Unpack(b);
            // Saved after Ipv6.Unpack so that both the negative-length path and the catch blocks
            // rewind to the same point.
            SavePosition(b);

            // IOException or ApplicationException from a payload parser rewinds to the saved
            // position; the payload is assigned only after its constructor returns, so a throw
            // leaves it unset.
            try
            {   // Upack the next field.  If there is an error, we know there is no payload then note it and return
                // E.g. PayloadLength 32 with 8 bytes of extension headers leaves 24 bytes for the
                // upper layer; a negative result leaves no payload.
                int len = Ipv6.Header.PayloadLength - Ipv6.ExtensionHeaderLength;
                if (len < 0)
                {
                    ReloadPosition(b);
                    return;
                }

                // The outer reader advances past all len bytes here; the payload frame only ever
                // sees that slice.
                var subReader = FlFrameBase.CreateSubStream(b, len);

                // A FinalType with no case consumes nothing from the slice, so the rewind below
                // returns the outer stream to just after the header.
                switch (Ipv6.FinalType)
                {
                    case(IpProtocol.IcmpV6):
                        // Peeks the ICMPv6 type, then steps back one byte so the chosen frame
                        // reads from the type byte.
                        var peekType = subReader.ReadByte();
                        subReader.BaseStream.Position--;

                        // Any of the four multicast listener types is parsed as MLD; every other
                        // type is parsed as plain ICMPv6.
                        if (peekType == (int)FlIcmpV6Type.MulticastListenerQuery || peekType == (int)FlIcmpV6Type.MulticastListenerReport || peekType == (int)FlIcmpV6Type.MulticastListenerDone || 
                            peekType == (int)FlIcmpV6Type.MulticastListenerReportV2)
                            {
                                // Only the length decides the version: 24 bytes gives MLDv1, even
                                // for the v2 report type, and any other length gives MLDv2.
                                if (len == 24)
                                    MldV1 = new FlFrameMldV1(subReader);
                                else
                                    MldV2 = new FlFrameMldV2(subReader);
                            }
                        else
                            IcmpV6 = new FlFrameIcmpV6(subReader, Ipv6);

                        break;

                    case (IpProtocol.Udp):
                        Udp = new FlFrameUdp(subReader);
                        break;

                    case (IpProtocol.TkIpPayload):
                        TkIpPayload = new FlFrameTkIpPayload(subReader);
                        break;

                    case (IpProtocol.EmbeddedIpv6):
                        EmbeddedIpv6 = new FlFrameIpv6(subReader);
                        break;

                    case (IpProtocol.Tcp):
                        Tcp = new FlFrameTcp(subReader);
                        break;
             
                }
                // Moves the outer stream back by the bytes left unread in the slice; e.g. len 40
                // with 32 consumed rewinds 8, so the trailing bytes stay available to the caller.
                b.BaseStream.Position -= subReader.BaseStream.Length - subReader.BaseStream.Position;
            }
            catch (IOException ){ ReloadPosition(b); }
            catch (System.ApplicationException ) { ReloadPosition(b); }
  
        }       
       
    }
}
