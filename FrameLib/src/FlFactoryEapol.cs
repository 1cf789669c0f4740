using System;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s that has the Eapol <see cref="FlFrameEapol"/>
    /// </summary>
    public class FlFactoryEapol
    {
        /// <summary>
        /// Shared by every frame this instance builds; EapolPacket puts it in place of the caller's
        /// destination for EAP Request packets.
        /// </summary>
        private MacAddress groupMac = new MacAddress("01-80-C2-00-00-03");

        /// <summary>
        /// Constructs a EAPOL Start <see cref="FlFrame"/>
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="desMac"></param>
        /// <returns></returns>
        public FlFrame EapolStart(MacAddress srcMac, MacAddress desMac)
        {
            var eapolData = new FlLayerEapolDataStart();
            var eapol = new FlLayerEapol(eapolData);

            // Every EAPOL builder in this class goes through Common, so the Ethernet type and
            // dynamic fields are set in one place.
            return Common(srcMac, desMac, eapol);
        }
        /// <summary>
        /// Constructs a EAPOL Logoff <see cref="FlFrame"/>
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="desMac"></param>
        /// <returns></returns>
        public FlFrame EapolLogOff(MacAddress srcMac, MacAddress desMac)
        {
            var eapolData = new FlLayerEapolDataLogoff();
            var eapol = new FlLayerEapol(eapolData);

            return Common(srcMac, desMac, eapol);
        }
        /// <summary>
        /// Constructs a EAPOL Encapsulated ASF Alert <see cref="FlFrame"/>
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="desMac"></param>
        /// <returns></returns>
        public FlFrame EapolEncapsulatedAsfAlert(MacAddress srcMac, MacAddress desMac)
        {
            var eapolData = new FlLayerEapolDataEncapsulatedAsfAlert();
            var eapol = new FlLayerEapol(eapolData);

            return Common(srcMac, desMac, eapol);
        }
        /// <summary>
        /// Constructs a EAPOL EAP Packet <see cref="FlFrame"/>
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="desMac"></param>
        /// <param name="eapPacket"></param>
        /// <returns></returns>
        public FlFrame EapolPacket(MacAddress srcMac, MacAddress desMac, FlLayerEapPacket eapPacket)
        {
            var EapolDataEapPacket = new FlLayerEapolDataEapPacket(eapPacket);
            var eapol = new FlLayerEapol(EapolDataEapPacket);

            // Only Request packets are readdressed; for any other EAP packet the caller's desMac
            // is kept as given.
            if(eapPacket is FlLayerEapPacketRequest) //EAP Request packets are  always sent from authenticator to supplicant
            { //The authenticator will not know MAC address of the supplicant so uses group MAC address
                // This overwrites the caller's argument, so a unicast desMac passed with a Request
                // is silently ignored.
                desMac = groupMac;
            }

            return Common(srcMac, desMac, eapol);
        }
        /// <summary>
        /// Constructs a EAPOL Key <see cref="FlFrame"/>
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="desMac"></param>
        /// <param name="keyDescriptor"></param>
        /// <returns></returns>
        public FlFrame EapolKey(MacAddress srcMac, MacAddress desMac, FlLayerEapolKeyDescriptor keyDescriptor)
        {
            var EapolDataKey = new FlLayerEapolDataKey(keyDescriptor);
            var eapol = new FlLayerEapol(EapolDataKey);

            return Common(srcMac, desMac, eapol);
        }

        /// <summary>
        /// Addresses and type are set before the EAPOL payload is attached, and FillDynamicFields
        /// runs last so it sees the finished frame.
        /// </summary>
        private FlFrame Common(MacAddress srcMac, MacAddress desMac, FlLayerEapol eapol)
        {
            var frame = new FlFrame();
            frame.Eth.Source = srcMac;
            frame.Eth.Dest = desMac;
            frame.Eth.Type = EthTypes.Eapol;

            frame.Eapol = new FlFrameEapol(eapol);
            // Runs after the payload is attached; calling it earlier would leave lengths computed
            // over an incomplete frame.
            frame.FillDynamicFields();

            return frame;
        }
    }
}
