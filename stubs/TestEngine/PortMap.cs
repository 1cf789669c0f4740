// Stand-in for the port-map descriptions the test engine keeps for its devices
// (Selvorio.Host.HostLibs.PortMapAlx and .PortMap3rdAp): what a Selvorio module is (index,
// product, control bus and mode, Bluetooth radios), what its UART ports are for, and the settings of
// a third-party AP.
using Utilities;

namespace Selvorio.Host.HostLibs.PortMapAlx
{
    /// <summary>What a module UART is used for: ACM control or an ACU (application) UART.</summary>
    public enum AlxPortType
    {
        Acm,
        Acu,
    }

    public class AlxUartPort
    {
        public AlxPortType PortUsage { get; set; }
    }

    /// <summary>A Selvorio module as the bench describes it.</summary>
    public class AlxDevice
    {
        public ushort DeviceIndex { get; set; }
        public SelvorioProductId ProductId { get; set; }
        public SelvorioControlMode ControlMode { get; set; }
        public SelvorioControlBus BusMode { get; set; }
        /// <summary>The Bluetooth radios the module has; null when it has none.</summary>
        public BlueToothType? BlueTooth { get; set; }
    }
}

namespace Selvorio.Host.HostLibs.PortMap3rdAp
{
    /// <summary>A third-party AP as the bench describes it; its LAN side has LanPortCount ports.</summary>
    public class ThirdPartyAp
    {
        public int LanPortCount { get; set; }
        public string Ssid { get; set; }
        public IpAddress IP { get; set; }
        public bool IsDhcpOn { get; set; }
        public WifiSecurity Security { get; set; }
        public string Password { get; set; }
    }
}
