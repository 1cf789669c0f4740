namespace FrameLib
{
    /// <summary>
    /// Provides a single place for any test to create most frames TestStreamer supports.
    /// This class provides sub-factories for HTP frame types that have more flexibility (or that are easier to classify/group for ease of use/readability)
    /// </summary>
    public class FlFactory
    {
        /// <summary>Factory used to create complete frames with MacInMac Payload</summary>
        public FlFactoryMacInMac MacInMac { get; private set; }

        /// <summary>Factory for Stp Frames</summary>
        public FlFactoryStp Stp { get; private set; }

        /// <summary>Factory for IGMPv1 frames</summary>
        public FlFactoryIgmpV1 IgmpV1 { get; private set; }

        /// <summary>Factory for IGMPv2 frames</summary>
        public FlFactoryIgmpV2 IgmpV2 { get; private set; }

        /// <summary>Factory for IGMPv3 frames</summary>
        public FlFactoryIgmpV3 IgmpV3 { get; private set; }

        /// <summary>Factory for MLDv1 frames.</summary>
        public FlFactoryMldV1 MldV1 { get; private set; }

        /// <summary>Factory for MLDv2 frames.</summary>
        public FlFactoryMldV2 MldV2 { get; private set; }

        /// <summary>Factory for PPPoE Discovery frames</summary>
        public FlFactoryPppoeDiscovery PppoeDiscovery { get; private set; }

        /// <summary>Factory for PPPoE Session frames</summary>
        public FlFactoryPppoeSession PppoeSession { get; private set; }

        /// <summary>Factory for ICMPv4 frames</summary>
        public FlFactoryIcmpV4 IcmpV4 { get; private set; }

        /// <summary>Factory for DHCPv4 messages</summary>
        public FlFactoryDhcpV4 DhcpV4 { get; private set; }

        /// <summary>Factory for Arp frames</summary>
        public FlFactoryArp Arp { get; private set; }

        /// <summary>Factory for ICMPv6 frames</summary>
        public FlFactoryIcmpV6 IcmpV6 { get; private set; }

        /// <summary>Factory for DHCPv6 messages</summary>
        public FlFactoryDhcpV6 DhcpV6 { get; private set; }

        /// <summary>
        /// Payload factory for IP-carried test data.
        /// </summary>
        public FlFactoryTkIpPayload TkIpPayload { get; private set; }

        /// <summary>
        /// Built before MacInMac so that it can be passed to that factory.
        /// </summary>
        public FlFactoryTkEthPayload TkEthPayload { get; private set; }

        /// <summary>Factory for SNAP/CFM messages</summary>
        public FlFactorySnap Snap { get; private set; }

        /// <summary>Factory for MAC Control messages</summary>
        public FlFactoryMacControl MacControl { get; private set; }

        /// <summary>
        /// Factory for EAPOL port authentication frames.
        /// </summary>
        public FlFactoryEapol Eapol { get; private set; }

        /// <summary>
        /// Creates all of the sub-factories
        /// </summary>
        public FlFactory()
        {
            IgmpV1 = new FlFactoryIgmpV1();
            IgmpV2 = new FlFactoryIgmpV2();
            IgmpV3 = new FlFactoryIgmpV3();
            MldV1 = new FlFactoryMldV1();
            MldV2 = new FlFactoryMldV2();
            PppoeDiscovery = new FlFactoryPppoeDiscovery();
            PppoeSession = new FlFactoryPppoeSession();
            IcmpV4 = new FlFactoryIcmpV4();
            IcmpV6 = new FlFactoryIcmpV6();
            Arp = new FlFactoryArp();
            DhcpV4 = new FlFactoryDhcpV4();
            DhcpV6 = new FlFactoryDhcpV6();
            TkIpPayload = new FlFactoryTkIpPayload();
            TkEthPayload = new FlFactoryTkEthPayload();
            Stp = new FlFactoryStp();
            // The MacInMac factory shares this instance to build its inner frames, so the two must
            // be created in this order.
            MacInMac = new FlFactoryMacInMac(TkEthPayload);
            Snap = new FlFactorySnap();
            MacControl = new FlFactoryMacControl();
            Eapol = new FlFactoryEapol();
        }
    }
}
