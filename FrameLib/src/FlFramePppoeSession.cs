/*
 * Holds a PPPoE session header and at most one payload, chosen on parse from the layer's PPP
 * protocol field. The typed properties all share the single Payload slot. FillDynamicFields fills
 * the payload first, then passes the layers beneath this frame to the session layer. Pack writes
 * the header, then the payload. Unlike the IP and LLC frames, Unpack has no rewind on failure, so
 * exceptions from payload parsers reach the caller.
 */
using Utilities;

namespace FrameLib
{
    public class FlFramePppoeSession : FlFrameBase
    {
        public FlLayerPppoeSession Pppoe { get { return layer as FlLayerPppoeSession; } }

        public FlFrameIpv4 Ipv4 
        {
            get { return Payload as FlFrameIpv4;}
            set { Payload = value; }
        }

        public FlFrameTkPppPayload TkPppPayload 
        {
            get { return Payload as FlFrameTkPppPayload; }
            set { Payload = value; }
        }

        public FlFramePppLcp PppLcp 
        {
            get { return Payload as FlFramePppLcp; }
            set { Payload = value; }
        }

        public FlFramePppPap PppPap 
        {
            get { return Payload as FlFramePppPap; }
            set { Payload = value; }
        }

        public FlFramePppNcp PppNcp 
        {
            get { return Payload as FlFramePppNcp; }
            set { Payload = value; }
        }

        public FlFramePppChap PppChap 
        {
            get { return Payload as FlFramePppChap; }
            set { Payload = value; }
        }

        public FlFramePppoeSession() {  layer = new FlLayerPppoeSession();}
        public FlFramePppoeSession(FlLayerPppoeSession pppoe) {  layer = pppoe; }
        public FlFramePppoeSession(IEndianBinaryReader b) : this() { Unpack(b);}

        public override string ToString() 
        {
            var payString = Payload == null ? "" : Payload.ToString();
            // Unlike the other container frames, this adds a trailing newline after the payload
            // text.
            return Pppoe.ToString() + "\n" + payString + "\n"; 
        }

        public override void FillDynamicFields()
        {
            if (Payload != null)
                Payload.FillDynamicFields();
            
            // GetPayloads lists every layer beneath this one, already filled just above; e.g. Ipv4
            // then Udp.
            Pppoe.FillDynamicFields(GetPayloads()); 
        }

        /// <summary>
        /// Session header first, then the payload with its own nested layers.
        /// </summary>
        internal override void Pack(IEndianBinaryWriter b) 
        { 
            Pppoe.Pack(b);
            if (Payload != null)
                Payload.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            // Clears any earlier payload first, so a protocol with no case leaves the frame
            // without one.
            ClearPayload();
            Pppoe.Unpack(b);
        
            // Protocols with no case leave the remaining bytes unread.
            switch (Pppoe.Protocol)
            {
                case (FlPppProtocol.Ipv4):
                    Ipv4 = new FlFrameIpv4(b);
                    break;

                case (FlPppProtocol.TkPppPayload):
                    TkPppPayload = new FlFrameTkPppPayload(b);
                    break;

                case(FlPppProtocol.PppNcp):
                    PppNcp = new FlFramePppNcp(b);
                    break;
                
                case (FlPppProtocol.PppLcp):
                    PppLcp = new FlFramePppLcp(b);
                    break;

                case (FlPppProtocol.PppPap):
                    PppPap = new FlFramePppPap(b);
                    break;

                case (FlPppProtocol.PppChap):
                    PppChap = new FlFramePppChap(b);
                    break;
            }

        }       
       
    }
}
