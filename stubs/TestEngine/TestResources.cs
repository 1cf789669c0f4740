// Stand-in for the test engine's bench resources (Selvorio.Sqa.TestEngine.TestResources): a
// Selvorio module, its serial ports and the PC serial ports they are cabled to, a power relay
// port, a third-party AP with its LAN ports, and the PC socket hosts on those ports. Each port that
// reaches something on the PC gives it through GetComm().
using Selvorio.Comm.SelvorioPowerRelay;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.HostLibs.PortMap3rdAp;
using Selvorio.Host.HostLibs.PortMapAlx;
using Selvorio.Sqa.TcpUdpTester;
using Selvorio.Sqa.TestEngine.TestResourceCollector;

namespace Selvorio.Sqa.TestEngine.TestResources
{
    /// <summary>A Selvorio module on the bench.</summary>
    public class TrDeviceModule : Resource
    {
        public AlxDevice Device { get; set; }
    }

    /// <summary>A serial port of a device; PortMapPort says what it is (an AlxUartPort for a module UART).</summary>
    public class TrPortSerial : Resource
    {
        public object PortMapPort { get; set; }
    }

    public class HostedSerialComm
    {
        public SerialPortBase Serial { get; internal set; }
    }

    /// <summary>A serial port of the test PC.</summary>
    public class TrPortHostedSerial : Resource
    {
        public SerialPortBase Serial { get; set; }

        public HostedSerialComm GetComm()
        {
            return new HostedSerialComm { Serial = Serial };
        }
    }

    public class PowerRelayComm
    {
        public SelvorioPowerPort Port { get; internal set; }
    }

    /// <summary>One output of a Selvorio power relay.</summary>
    public class TrPortSelvorioPowerRelay : Resource
    {
        public SelvorioPowerPort Port { get; set; }

        public PowerRelayComm GetComm()
        {
            return new PowerRelayComm { Port = Port };
        }
    }

    /// <summary>A third-party access point.</summary>
    public class TrDevice3rdAp : Resource
    {
        public ThirdPartyAp Device { get; set; }
    }

    /// <summary>An Ethernet port (an AP's LAN port).</summary>
    public class TrPortNetwork : Resource
    {
    }

    public class SocketHostComm
    {
        public ISocketHost Host { get; internal set; }
    }

    /// <summary>A PC network port with a TCP/UDP socket host on it.</summary>
    public class TrPortSocketHost : Resource
    {
        public ISocketHost Host { get; set; }

        public SocketHostComm GetComm()
        {
            return new SocketHostComm { Host = Host };
        }
    }
}
