/*
 * Holds an IPv4 header and at most one payload frame, chosen on parse from the header's protocol
 * field. Every typed payload property reads and writes the same Payload slot, so setting one
 * replaces any other, and the getters for the other types then return null. FillDynamicFields runs
 * bottom-up so the header sees payloads that are already filled. Pack writes top-down, header
 * first. Unpack treats a payload that fails to parse as absent and rewinds to just after the
 * header.
 */
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlFrameIpv4 : FlFrameBase
    {
        public FlLayerIpv4 Ipv4 { get { return layer as FlLayerIpv4; } }

        public FlFrameIgmpV1 IgmpV1
        {
            get { return Payload as FlFrameIgmpV1; }
            set { Payload = value; }
        }

        public FlFrameTcp Tcp
        {
            get { return Payload as FlFrameTcp; }
            set { Payload = value; }
        }

        public FlFrameIcmpV4 IcmpV4
        {
            get { return Payload as FlFrameIcmpV4; }
            set { Payload = value; }
        }

        public FlFrameIgmpV2 IgmpV2
        {
            get { return Payload as FlFrameIgmpV2; }
            set { Payload = value; }
        }

        public FlFrameIgmpV3 IgmpV3
        {
            get { return Payload as FlFrameIgmpV3; }
            set { Payload = value; }
        }

        public FlFrameTkIpPayload TkIpPayload
        {
            get { return Payload as FlFrameTkIpPayload; }
            set { Payload = value; }
        }

        public FlFrameIpv6 EmbeddedIpv6
        {
            get { return Payload as FlFrameIpv6; }
            set { Payload = value; }
        }

        public FlFrameUdp Udp
        {
            get { return Payload as FlFrameUdp; }
            set { Payload = value; }
        }

        public FlFrameIpv4() { layer = new FlLayerIpv4();}
        public FlFrameIpv4(FlLayerIpv4 ipv4) { layer = ipv4; }
        public FlFrameIpv4(IEndianBinaryReader b) : this() { Unpack(b);}

        /// <summary>
        /// Header text, a newline, then the payload's text, or an empty string when there is no
        /// payload.
        /// </summary>
        public override string ToString() 
        {
            var payString = Payload == null ? "" : Payload.ToString();
            return Ipv4.ToString() + "\n" + payString ;
        }

        public override void FillDynamicFields() 
        {
            if (Payload != null)
                Payload.FillDynamicFields();
            Ipv4.FillDynamicFields(GetPayloads()); // The payload needs to be already filled in before we fill in the ip alyer
        }

        /// <summary>
        /// Header bytes come first; any deeper layers are written by the payload's own Pack.
        /// </summary>
        internal override void Pack(IEndianBinaryWriter b) 
        { 
            Ipv4.Pack(b);
            if (Payload != null)
                Payload.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Ipv4.Unpack(b);
            // Records the position right after the header so the catch blocks can rewind there
            // when payload parsing fails partway.
            SavePosition(b);

            // IOException or ApplicationException from a payload parser rewinds to the saved
            // position; since each payload is assigned only after its constructor returns, a throw
            // leaves Payload unset.
            try
            {   // Upack the next field.  If there is an error, we know there is no payload then note it and return
                // Protocols without a case leave Payload unset and the stream right after the
                // header.
                switch (Ipv4.Protocol)
                {
                    case(IpProtocol.Igmp):
                        // HeaderLength is multiplied by 4 to get bytes; e.g. TotalLength 28 with
                        // HeaderLength 5 leaves 28 - 20 = 8, which selects the v1/v2 path.
                        var igmpLen = Ipv4.TotalLength - Ipv4.Vhl.HeaderLength * 4;
                        if (igmpLen == 8)
                        {
                            // Peeks the type and second byte, then restores the position so the
                            // chosen IGMP frame reads from the start of the message.
                            long pos = b.BaseStream.Position;
                            var type = b.ReadByte();
                            var group = b.ReadByte();
                            b.BaseStream.Position = pos;
                            // A zero second byte with any type other than the v2 report or leave
                            // is taken as v1; a nonzero second byte, or either of those two v2
                            // types, goes to v2.
                            if (group == 0 && type != (int)FlIgmpV2SpecificMessageTypes.V2MembershipReport && type != (int)FlIgmpV2SpecificMessageTypes.Leave)
                                //we could really just check for the V1MembershipReport as the only other V1 message
                                IgmpV1 = new FlFrameIgmpV1(b);
                            else
                                IgmpV2 = new FlFrameIgmpV2(b);
                        }
                        else
                            IgmpV3 = new FlFrameIgmpV3(b);

                        break;

                    case(IpProtocol.Icmp):
                        // ICMPv4 needs the header just parsed, so it is passed along.
                        IcmpV4 = new FlFrameIcmpV4(b, Ipv4);
                        break;

                    case (IpProtocol.Udp):
                        Udp = new FlFrameUdp(b);
                        break;

                    case (IpProtocol.TkIpPayload):
                        TkIpPayload = new FlFrameTkIpPayload(b);
                        break;

                    case (IpProtocol.Tcp):
                        Tcp = new FlFrameTcp(b);
                        break;

                    case (IpProtocol.EmbeddedIpv6):
                        EmbeddedIpv6 = new FlFrameIpv6(b);
                        break;
  
                }
         
            }
            catch (IOException ){ ReloadPosition(b); }
            catch (System.ApplicationException ) { ReloadPosition(b); }
  
        }       
       
    }
}
