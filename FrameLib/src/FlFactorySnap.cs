/*
 * Converts an Ethernet II frame into the 802.3 LLC/SNAP form, and builds a TkEthPayload frame that
 * is converted the same way. EncapsulateFrame copies the MACs, VLANs and trailer into a new frame
 * and moves the original EtherType into the SNAP header. It puts the old payload behind LLC and
 * SNAP, and writes the payload length into the Ethernet type field.
 */
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlFactorySnap
    {
        public FlFrame EncapsulateFrame(FlFrame packet, Oui oui)
        {
            FlFrame ret = new FlFrame();
            ret.Eth.Source = packet.Eth.Source;
            ret.Eth.Dest = packet.Eth.Dest;
            // The same VLAN entry objects are added to the new frame, not copies of them.
            ret.Eth.Vlans.AddRange(packet.Eth.Vlans);
            ((List<byte>)ret.Trailer).AddRange(packet.Trailer);

            FlLayerLlc llc = new FlLayerLlc();
            // Both SAPs are SNAP and the control field is U-format, which is the LLC header that
            // signals a SNAP header follows.
            llc.Dest = LlcServiceAccessPoint.Snap;
            llc.Source = LlcServiceAccessPoint.Snap;
            llc.ControlField = new LlcControlFieldUFormat();
            ret.Llc = new FlFrameLlc(llc);

            FlLayerSnap snap = new FlLayerSnap();
            snap.Type = packet.Eth.Type;
            snap.Oui = oui;
            ret.Llc.Snap = new FlFrameSnap(snap);
            ret.Llc.Snap.SetPayload(packet.GetPayload());

            // The size is measured after the SNAP payload is set, so it counts the LLC and SNAP
            // headers plus the old payload. A 100-byte result writes 100 into the type field.
            int size = ret.GetPayload().ToBytes().Length;

            ret.Eth.Type = (EthTypes)(ushort)(size);

            return ret;
        }

        public FlFrame SimpleTkEthPayload(MacAddress dest, MacAddress source, byte[] data)
        {
            FlFrame frm = new FlFrame();
            frm.Eth.Dest = dest;
            frm.Eth.Source = source;
            frm.Eth.Type = EthTypes.TkEthPayload;

            FlLayerTkEthPayload payLoad = new FlLayerTkEthPayload(data);
            frm.TkEthPayload = new FlFrameTkEthPayload(payLoad);

            // The inner frame's dynamic fields are filled before encapsulation, so the copied
            // payload is already complete.
            frm.FillDynamicFields();

            return this.EncapsulateFrame(frm, Oui.Beltara);
        }

    }
}
