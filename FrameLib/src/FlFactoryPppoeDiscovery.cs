/*
 * Builds the five PPPoE discovery frames: PADI, PADO, PADR, PADS and PADT. Each method gets a
 * frame from Common, which sets the Ethernet MACs and the discovery EtherType and attaches an
 * empty discovery layer. The method then sets the code, the session id and any tags, fills the
 * discovery layer's dynamic fields and fixes padding last. Host and access-concentrator MACs swap
 * places between the methods according to which side sends that message.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlFactoryPppoeDiscovery
    {
        /// <summary>
        /// Sent to the broadcast MAC with session id 0 and a single service-name tag.
        /// </summary>
        public FlFrame Initiation(MacAddress hostMac, string serviceName)
        {
            FlFrame ret = this.Common(hostMac, MacAddress.Factory.Broadcast);

            ret.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Padi;
            ret.PppoeDiscovery.Pppoe.SessionId = 0;
            ret.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));
            ret.PppoeDiscovery.Pppoe.FillDynamicFields();
            ret.FixPadding();
            return ret;
        }

        /// <summary>
        /// Tags are added as service name first, then access-concentrator name.
        /// </summary>
        public FlFrame Offer(MacAddress acMac, MacAddress hostMac, string serviceName, string acName)
        {
            FlFrame ret = this.Common(acMac, hostMac);

            ret.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Pado;
            ret.PppoeDiscovery.Pppoe.SessionId = 0;
            ret.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));
            ret.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagAccessConcentratorName(acName));
            // Dynamic fields are filled only after every tag is added, and FixPadding comes after
            // that.
            ret.PppoeDiscovery.Pppoe.FillDynamicFields();
            ret.FixPadding();
            return ret;
        }

        public FlFrame Request(MacAddress hostMac, MacAddress acMac, string serviceName)
        {
            FlFrame ret = this.Common(hostMac, acMac);

            ret.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Padr;
            ret.PppoeDiscovery.Pppoe.SessionId = 0;
            ret.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));
            ret.PppoeDiscovery.Pppoe.FillDynamicFields();
            ret.FixPadding();
            return ret;
        }

        /// <summary>
        /// Only Confirmation and Terminate take a session id. The other three methods write 0.
        /// </summary>
        public FlFrame Confirmation(MacAddress acMac, MacAddress hostMac, UInt16 sessionId, string serviceName)
        {
            FlFrame ret = this.Common(acMac, hostMac);

            ret.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Pads;
            ret.PppoeDiscovery.Pppoe.SessionId = sessionId;
            ret.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));
            ret.PppoeDiscovery.Pppoe.FillDynamicFields();
            ret.FixPadding();
            return ret;
        }

        /// <summary>
        /// Carries no tags. Source and dest are generic because the code does not tie this message
        /// to either side.
        /// </summary>
        public FlFrame Terminate(MacAddress source, MacAddress dest, UInt16 sessionId)
        {
            FlFrame ret = this.Common(source, dest);

            ret.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Padt;
            ret.PppoeDiscovery.Pppoe.SessionId = sessionId;
            ret.PppoeDiscovery.Pppoe.FillDynamicFields();
            ret.FixPadding();
            return ret;
        }

        /// <summary>
        /// Uses the default FlFrame constructor and then sets the Ethernet fields on its existing
        /// Eth layer. Code, session id and tags are left for the calling method.
        /// </summary>
        private FlFrame Common(MacAddress src, MacAddress dest)
        {
            FlLayerPppoeDiscovery data = new FlLayerPppoeDiscovery();
            FlFrame ret = new FlFrame();
            ret.Eth.Source = src;
            ret.Eth.Dest = dest;
            ret.Eth.Type = EthTypes.PppoeDiscovery;
            ret.PppoeDiscovery = new FlFramePppoeDiscovery(data);
            return ret;
        }
    }
}
