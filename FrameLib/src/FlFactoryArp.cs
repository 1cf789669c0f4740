/*
 * Builds ARP request and reply frames. Common fills the Ethernet header and the fixed ARP fields.
 * Each public method then sets the opcode and the sender and target addresses, and calls
 * FillDynamicFields last, once every field is in place.
 */
using System;

using Utilities;

namespace FrameLib
{
    public class FlFactoryArp
    {
        public FlFrame ArpRequest(MacAddress senderMac, IpAddress senderIp, IpAddress targetIp, FlEthVlan vlan = null)
        {
            // A request goes to the broadcast MAC because the target's hardware address is not yet
            // known, so the ARP target MAC is all zero.
            FlFrame frame = Common(senderMac, MacAddress.Factory.Broadcast);
            if (vlan != null) frame.Eth.Vlans.Add(vlan);
            frame.Arp.Arp.OpCode = FlArpOpCodes.ArpRequest;
            frame.Arp.Arp.DestinationMac = new MacAddress("0000-0000-0000");
            frame.Arp.Arp.SenderIp = senderIp;
            frame.Arp.Arp.DestinationIp = targetIp;
            frame.FillDynamicFields();
            return frame;
        }
        public FlFrame ArpReply(MacAddress senderMac, IpAddress senderIp, MacAddress destMac, IpAddress destIp)
        {
            // A reply goes unicast to destMac, which also fills the ARP target MAC. This method
            // takes no VLAN tag.
            FlFrame frame = Common(senderMac, destMac);
            frame.Arp.Arp.OpCode = FlArpOpCodes.ArpReply;
            frame.Arp.Arp.DestinationMac = destMac;
            frame.Arp.Arp.SenderIp = senderIp;
            frame.Arp.Arp.DestinationIp = destIp;
            frame.FillDynamicFields();
            return frame;
        }


        private FlFrame Common(MacAddress srcMac, MacAddress destMac)
        {
            FlLayerArp arp = new FlLayerArp();

            // These are the ARP values for Ethernet over IPv4: hardware type 1, protocol 0x0800,
            // 6-byte hardware addresses and 4-byte protocol addresses.
            arp.HardwareType = 0x0001;
            arp.ProtocolType = 0x0800;
            arp.HardwareLength = 6;
            arp.ProtocolLength = 4;
            arp.SenderMac = srcMac;

            FlFrame frame = new FlFrame();

            frame.Eth.Source = srcMac;
            frame.Eth.Dest = destMac;
            frame.Eth.Type = EthTypes.Arp;
            frame.Arp = new FlFrameArp(arp);

            return frame;
        }
    }
}
