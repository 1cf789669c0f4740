/*
 * Models an Ethernet switch as a port-map device and sends test traffic through it.
 * EthSwitchDevice holds the switch settings and builds one port object per front-panel port of the
 * chosen model. EthSwitchManager owns the connection, which Connect opens. It offers connect,
 * disconnect, refresh and per-port enable/disable procedures, which read port state and set admin
 * status through the connection's commands. EthSwitchProvider creates devices and disconnects them
 * when they are removed, and the initializer hands that provider to the port map.
 * EthSwitchTrafficPort wraps a traffic-generator port: it puts the generator's switch port and a
 * device's switch port in one VLAN, tags every frame it sends with that VLAN, and reads its
 * receive count from the switch's counter on the device port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.Utils.Internal.PortMap;
using Selvorio.Comm.Traffic;
using Utilities;
using FrameLib;
using System.Threading;

[assembly: PortMapAssembly]

namespace Selvorio.Comm.EthernetSwitch
{
    #region Device classes
    /// <summary>
    /// Port-map device for one switch: connection settings, a model that fixes the port list, and a
    /// manager created once in the constructor.
    /// </summary>
    public class EthSwitchDevice : IPortMapDevice
    {
        private string name = "Ethernet Switch";
        private EthSwitchModel model;
        /// <summary>
        /// The list object itself is kept for the device's lifetime; Ports exposes it directly and
        /// GetIfIndex searches it, while the Model setter only clears and refills it.
        /// </summary>
        private List<IPortMapPort> ports = new List<IPortMapPort>();

        [FieldDisplayInfo("Name")]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                // The new name is stored before the event is raised, so handlers that read Name
                // see the new value.
                OnNameChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting the model makes the ports anew from the model's front panel, Fe ports first,
        /// then Ge, then Te, each numbered from 1.
        /// </summary>
        [FieldDisplayInfo("Model")]
        public EthSwitchModel Model
        {
            get { return model; }
            set
            {
                model = value;
                // Index 0 is the Fe count, 1 the Ge count and 2 the Te count, which matches the
                // numeric values of EthSwitchPortType.
                int[] counts = GetPortCounts(value);
                // The old port objects are discarded and new ones built, so a port obtained before
                // a model change is no longer found by GetIfIndex.
                ports.Clear();
                for (int n = 1; n <= counts[0]; n++) ports.Add(new EthSwitchPortFe(this, n));
                for (int n = 1; n <= counts[1]; n++) ports.Add(new EthSwitchPortGe(this, n));
                for (int n = 1; n <= counts[2]; n++) ports.Add(new EthSwitchPortTe(this, n));
                // Listeners are told after the whole list is rebuilt, so they never see a partly
                // filled list.
                OnPortsChanged(EventArgs.Empty);
            }
        }

        [FieldDisplayInfo("IP Address")]
        public IpAddress Ip { get; set; }

        [FieldDisplayInfo("SNMP Community")]
        public string Community { get; set; }

        [FieldDisplayInfo("SNMP Port")]
        public ushort SnmpPort { get; set; }

        /// <summary>
        /// Set once in the constructor and never replaced, so the device keeps one manager and one
        /// connection state for its whole life.
        /// </summary>
        public EthSwitchManager Manager { get; private set; }

        public IEnumerable<IPortMapPort> Ports { get { return ports; } }

        public event EventHandler NameChanged;
        public event EventHandler PortsChanged;

        /// <summary>
        /// A fresh provider is returned on each access; it holds no state, so every instance
        /// behaves the same.
        /// </summary>
        IPortMapDeviceProvider IPortMapDevice.Provider { get { return new EthSwitchProvider(); } }
        IPortMapDeviceManager IPortMapDevice.Manager { get { return Manager; } }

        public EthSwitchDevice()
        {
            Ip = IpAddress.Default;
            Community = "private";
            SnmpPort = 161;
            // The Model setter runs here, before Manager is assigned, so the port list already
            // exists when the manager is created; PortsChanged fires with no subscribers yet.
            Model = EthSwitchModel.PowerConnect5524;
            Manager = new EthSwitchManager(this);
        }

        /// <summary>
        /// The ifIndex of a port is its place in Ports, counted from 1.
        /// </summary>
        public int GetIfIndex(EthSwitchPortBase port)
        {
            // IndexOf compares port objects by reference, since the port classes shown do not
            // override Equals, so only an object from the current list matches.
            int index = ports.IndexOf(port);
            if (index < 0)
                throw new PortMapException("Port {0}{1} is not a port of switch {2}", port.PortType, port.PortNumber, Name);
            // With the default model (counts 0, 24, 2), Ge1 to Ge24 get ifIndex 1 to 24, Te1 gets
            // 25 and Te2 gets 26.
            return index + 1;
        }

        /// <summary>
        /// Fe, Ge and Te port counts of each model's front panel.
        /// </summary>
        private static int[] GetPortCounts(EthSwitchModel model)
        {
            // Any EthSwitchModel value not listed here, for example a value cast from an
            // out-of-range integer, reaches the default branch and throws, so the Model setter
            // fails before clearing the ports.
            switch (model)
            {
                case EthSwitchModel.PowerConnect5524: return new[] { 0, 24, 2 };
                case EthSwitchModel.PowerConnect8164F: return new[] { 0, 0, 48 };
                case EthSwitchModel.PowerConnect8024F: return new[] { 0, 0, 24 };
                case EthSwitchModel.PowerConnect5548: return new[] { 0, 48, 2 };
                case EthSwitchModel.PowerConnectN1548: return new[] { 0, 48, 4 };
                case EthSwitchModel.PowerConnectN2048: return new[] { 0, 48, 2 };
                case EthSwitchModel.PowerConnectN4064F: return new[] { 0, 0, 48 };
                case EthSwitchModel.Slm224G2: return new[] { 24, 2, 0 };
                case EthSwitchModel.Catalyst2960: return new[] { 24, 2, 0 };
                case EthSwitchModel.Hp2510G24: return new[] { 0, 24, 0 };
                case EthSwitchModel.DGS_1510_20: return new[] { 0, 18, 2 };
                default: throw new PortMapException("Unknown switch model {0}", model);
            }
        }

        protected virtual void OnNameChanged(EventArgs e)
        {
            // The null check skips raising when nothing has subscribed.
            if (NameChanged != null)
                NameChanged(this, e);
        }

        protected virtual void OnPortsChanged(EventArgs e)
        {
            if (PortsChanged != null)
                PortsChanged(this, e);
        }
    }

    /// <summary>
    /// Keeps the switch connection for one device and builds the procedures the port map offers for
    /// it.
    /// </summary>
    public class EthSwitchManager : IPortMapDeviceManager
    {
        public EthSwitchDevice Device { get; private set; }
        public EthSwitchConnection Host { get; private set; }

        /// <summary>
        /// A Host whose IsOpen is false counts as disconnected, so after Disconnect a later Connect
        /// replaces it with a new connection.
        /// </summary>
        public bool IsConnected { get { return Host != null && Host.IsOpen; } }
        public string CurrentStatus { get { return GetCurrentStatus(); } }

        IPortMapDevice IPortMapDeviceManager.Device { get { return Device; } }

        /// <summary>
        /// The list is rebuilt from the current ports on each call. For the default model that
        /// gives 3 fixed procedures plus 2 for each of 26 ports, 55 in all.
        /// </summary>
        public IEnumerable<IPortMapDeviceProcedure> GetProcedures(PortMap portMap)
        {
            var procedures = new List<IPortMapDeviceProcedure>();

            procedures.Add(new ConnectProcedure());
            procedures.Add(new DisconnectProcedure());
            procedures.Add(new RefreshProcedure());

            // OfType skips any port that is not an EthSwitchPortBase and keeps the ports in list
            // order, Fe then Ge then Te.
            foreach (var port in Device.Ports.OfType<EthSwitchPortBase>())
            {
                procedures.Add(new SetPortAdminStatusProcedure(port, true));
                procedures.Add(new SetPortAdminStatusProcedure(port, false));
            }

            return procedures;
        }

        public event EventHandler StatusChanged;

        public EthSwitchManager(EthSwitchDevice device)
        {
            Device = device;
            Host = null;
        }

        public void Connect()
        {
            // Calling Connect while already connected does nothing and raises no event.
            if (IsConnected)
                return;
            // A new connection object is created on each connect, and it is built from the
            // device's current settings at that moment.
            Host = new EthSwitchConnection(Device);
            Host.Open();
            OnStatusChanged(EventArgs.Empty);
        }

        public void Disconnect()
        {
            if (!IsConnected)
                return;
            // Host is kept after closing; IsConnected turns false through Host.IsOpen rather than
            // through a null Host.
            Host.Close();
            OnStatusChanged(EventArgs.Empty);
        }

        protected virtual void OnStatusChanged(EventArgs e)
        {
            if (StatusChanged != null)
                StatusChanged(this, e);
        }

        private string GetCurrentStatus()
        {
            StringBuilder sb = new StringBuilder();
            // The first line is always present; the port table follows only when connected.
            sb.AppendLine(string.Format("{0}: {1}", Device.Name, IsConnected ? "Connected" : "Not Connected"));
            if (IsConnected)
            {
                sb.AppendLine();
                sb.AppendLine("Port  | Admin Status | Link Status");
                sb.AppendLine("----------------------------------");
                foreach (var port in Device.Ports.OfType<EthSwitchPortBase>())
                {
                    string admin = "";
                    string link = "";
                    // Each port is queried separately, so one failing port does not stop the rest
                    // of the report.
                    try
                    {
                        bool enabled = Host.Commands.Snmp.IsPortEnabled(port);
                        bool linkUp = Host.Commands.Snmp.IsPortLinkUp(port);
                        admin = enabled ? "Enabled" : "Disabled";
                        link = linkUp ? "Up" : "Down";
                    }
                    catch (Exception ex)
                    {
                        // Both columns show the same error text, because one exception covers both
                        // queries.
                        admin = "<ERROR>" + ex.Message;
                        link = "<ERROR>" + ex.Message;
                    }
                    // The {0, -5} field left-aligns the port label in five characters, so "Ge3"
                    // becomes "Ge3  " and lines up with the header.
                    sb.AppendLine(string.Format("{0, -5} | {1, -12} | {2}", port.PortType.ToString() + port.PortNumber.ToString(), admin, link));
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// CanPerform casts to EthSwitchManager, so these procedures must only be given this
        /// manager type, or the cast throws.
        /// </summary>
        private class ConnectProcedure : IPortMapDeviceProcedure
        {
            public string Name { get { return "Connect"; } }

            public bool CanPerform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                // Offered only while disconnected, the opposite of DisconnectProcedure.
                return !((EthSwitchManager)deviceManager).IsConnected;
            }

            public void Perform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                ((EthSwitchManager)deviceManager).Connect();
            }
        }

        private class DisconnectProcedure : IPortMapDeviceProcedure
        {
            public string Name { get { return "Disconnect"; } }

            public bool CanPerform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                return ((EthSwitchManager)deviceManager).IsConnected;
            }

            public void Perform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                ((EthSwitchManager)deviceManager).Disconnect();
            }
        }

        private class RefreshProcedure : IPortMapDeviceProcedure
        {
            public string Name { get { return "Refresh"; } }

            public bool CanPerform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                // Always offered; Perform does no work here.
                return true;
            }

            public void Perform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
            }
        }

        /// <summary>
        /// One instance stands for one port and one direction, so each port gets an enable and a
        /// disable procedure.
        /// </summary>
        private class SetPortAdminStatusProcedure : IPortMapDeviceProcedure
        {
            private EthSwitchPortBase port;
            private bool isEnabled;
            
            /// <summary>
            /// A procedure for Ge port 3 with isEnabled true is named "Enable Ge3".
            /// </summary>
            public string Name { get { return string.Format("{0} {1}", isEnabled ? "Enable" : "Disable", port.PortType.ToString() + port.PortNumber.ToString()); } }

            public bool CanPerform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                // Setting admin status goes through the open connection, so it is offered only
                // while connected.
                return ((EthSwitchManager)deviceManager).IsConnected;
            }

            public void Perform(IPortMapDeviceManager deviceManager, PortMap portMap)
            {
                ((EthSwitchManager)deviceManager).Host.Commands.Snmp.SetPortAdminStatus(port, isEnabled);
            }

            public SetPortAdminStatusProcedure(EthSwitchPortBase port, bool isEnabled)
            {
                this.port = port;
                this.isEnabled = isEnabled;
            }
        }
    }

    /// <summary>
    /// A switch port on the traffic connection type. It is identified by its type and its 1-based
    /// number within that type, so Ge1 and Te1 can exist on one switch.
    /// </summary>
    public abstract class EthSwitchPortBase : IPortMapPort
    {
        public EthSwitchDevice Switch { get; private set; }
        public int PortNumber { get; private set; }

        // From IPortMapObject
        string IPortMapObject.Name { get { return string.Format("Port {0}{1}", PortType, PortNumber); } }

        // From IPortMapPort
        PortMapConnectionType IPortMapPort.ConnectionType { get { return PortMapConnectionType.Traffic; } }
        /// <summary>
        /// Each port accepts a single connection in the port map.
        /// </summary>
        bool IPortMapPort.AllowsMultipleConnections { get { return false; } }
        IPortMapDevice IPortMapPort.Device { get { return Switch; } }
        bool IPortMapPort.HasSettings { get { return false; } }

        /// <summary>
        /// Each subclass fixes its type, and the Model setter picks the subclass according to which
        /// count it is filling.
        /// </summary>
        public abstract EthSwitchPortType PortType { get; }
        
        public EthSwitchPortBase(EthSwitchDevice device, int portNumber)
        {
            Switch = device;
            PortNumber = portNumber;
        }
    }

    public class EthSwitchPortFe : EthSwitchPortBase
    {
        public override EthSwitchPortType PortType { get { return EthSwitchPortType.Fe; } }

        public EthSwitchPortFe(EthSwitchDevice device, int portNumber)
            : base(device, portNumber)
        {
        }
    }

    public class EthSwitchPortGe : EthSwitchPortBase
    {
        public override EthSwitchPortType PortType { get { return EthSwitchPortType.Ge; } }

        public EthSwitchPortGe(EthSwitchDevice device, int portNumber)
            : base(device, portNumber)
        {
        }
    }

    public class EthSwitchPortTe : EthSwitchPortBase
    {
        public override EthSwitchPortType PortType { get { return EthSwitchPortType.Te; } }

        public EthSwitchPortTe(EthSwitchDevice device, int portNumber)
            : base(device, portNumber)
        {
        }
    }
    #endregion

    /// <summary>
    /// Describes the switch device class to the port map and creates its devices.
    /// </summary>
    public class EthSwitchProvider : IPortMapDeviceProvider
    {
        public string DeviceClass { get { return "Ethernet Traffic Switch"; } }
        public string DeviceCategory { get { return "Switch or Pull"; } }

        public IEnumerable<IPortMapDeviceProcedure> Procedures
        {
            // Procedures belong to each device's manager, so the provider lists none of its own.
            get { return Enumerable.Empty<IPortMapDeviceProcedure>(); }
        }

        public IPortMapDevice CreateDevice()
        {
            return new EthSwitchDevice();
        }

        public void OnDeviceAdded(IPortMapDevice device)
        {
        }

        /// <summary>
        /// A removed device has its connection closed; Disconnect returns at once if it was not
        /// connected.
        /// </summary>
        public void OnDeviceRemoved(IPortMapDevice device)
        {
            ((EthSwitchDevice)device).Manager.Disconnect();
        }

        public void OnConnectionAdded(IPortMapPort a, IPortMapPort b)
        {   
        }

        public void OnConnectionRemoved(IPortMapPort a, IPortMapPort b)
        {
        }
    }

    /// <summary>
    /// Registers the switch provider with a port map.
    /// </summary>
    public class EthSwitchPortMapInitializer : IPortMapInitializer
    {
        /// <summary>
        /// A new provider array is returned on each call, holding one provider.
        /// </summary>
        public IEnumerable<IPortMapDeviceProvider> GetProviders()
        {
            return new IPortMapDeviceProvider[] { new EthSwitchProvider() };
        }
    }

    #region Drop in modules
    public enum PortLinkSpeed
    {
        Mbps10Half = 0x1,       // 10Mbps half-duplex
        Mbps100Half = 0x2,      // 100Mbps half-duplex
        Mbps10Full = 0x3,       // 10Mbps full-duplex
        Mbps100Full = 0x4,      // 100Mbps full-duplex
        AutoNegotiate = 0x5,    // Autonegotiate
        Mbps1000Full = 0x6,     // 1000Mbps full-duplex
        Mbps10Auto = 0x7,       // 10Mbps full-duplex or half-duplex
        Mbps100Auto = 0x8,      // 100Mbps full-duplex or half-duplex
        Mbps1000Auto = 0x9      // 1000Mbps full-duplex or half-duplex
    }
    
    /// <summary>
    /// The numeric values are also the indexes into the counts array that GetPortCounts returns.
    /// </summary>
    public enum EthSwitchPortType
    {
        Fe = 0,
        Ge = 1,
        Te = 2
    }

    public enum EthSwitchModel
    {
        PowerConnect5524 = 0,
        PowerConnect8164F = 1,
        PowerConnect8024F = 2,
        PowerConnect5548 = 3,
        PowerConnectN1548 = 4,
        PowerConnectN2048 = 5,
        PowerConnectN4064F = 6,
        Slm224G2 = 7,
        Catalyst2960 = 8,
        Hp2510G24 = 9,
        DGS_1510_20 = 10
    }

    public enum MibLeaf
    {
        IfAdminStatus = 0,
        IfOperStatus = 1,
        IfHcInUcastPkts = 2,
        IfHcInMulticastPkts = 3,
        IfHcInBroadcastPkts = 4
    }

    /// <summary>
    /// Delegate to translate a switch port object to an ifTable index.
    /// </summary>
    public delegate int GetIfIndexDelegate(EthSwitchPortBase port);

    public delegate void SetSnmpCommunityDelegate();

    #endregion

    /// <summary>
    /// Presents a generator port and a switch port as one traffic port. Transmit, link settings and
    /// clocking go to the generator port, while the receive count and link state come from the
    /// switch's device port. Capture, triggers and most receive statistics throw.
    /// </summary>
    public class EthSwitchTrafficPort : ITrafficPort
    {
        private const string ExceptionString = "Feature not supported with traffic switches";
        private const string PortBasedStreamName = "PortBasedStream";

        /// <summary>
        /// The generator port that actually sends; most calls are passed straight to it.
        /// </summary>
        private ITrafficPort trafficGeneratorPort;
        private EthSwitchConnection ethSwitch;
        /// <summary>
        /// The switch port wired to the traffic generator; with ethPortDevice it forms the VLAN set
        /// up in the constructor.
        /// </summary>
        private EthSwitchPortBase ethPortTrafficGenerator;
        private EthSwitchPortBase ethPortDevice;
        private ushort vlanId;
        /// <summary>
        /// Streams this object has created on the generator, keyed by name; the Tx totals and
        /// StartTransmit work only over these.
        /// </summary>
        private Dictionary<string,ITestStream> streams;
        /// <summary>
        /// Switch receive count captured by ResetCounters; RxFrames is reported relative to it.
        /// </summary>
        private ulong rxFrameCountOffset = 0;

        public TrafficSendMode SendMode { get; set; }

        public EthSwitchTrafficPort(ITrafficPort trafficGeneratorPort, EthSwitchConnection ethSwitch, EthSwitchPortBase ethPortTrafficGenerator, EthSwitchPortBase ethPortDevice)
        {
            this.trafficGeneratorPort = trafficGeneratorPort;
            this.ethSwitch = ethSwitch;
            this.ethPortTrafficGenerator = ethPortTrafficGenerator;
            this.ethPortDevice = ethPortDevice;

            // Each device port gets its own VLAN id; device port 3 gives VLAN 1539.
            this.vlanId = (ushort)(1536 + this.ethPortDevice.PortNumber);
            this.streams = new Dictionary<string, ITestStream>();

            // Set up vlans
            this.ethSwitch.Commands.AddAndAssignVlanToPorts(this.ethPortTrafficGenerator, this.ethPortDevice, vlanId);

            // SendFrames sends through streams of the generator port.
            this.trafficGeneratorPort.SendMode = TrafficSendMode.STREAM_BASED;
        }

        public string GetDescription()
        {
            // Joins the generator's address text with the device port's ToString text.
            return Address.ToString() + " + " + ethPortDevice.ToString();
        }

        public Frame[] GetCapturedFrames(int maxToGet)
        {
            throw new NotImplementedException(ExceptionString);
        }

        public Frame[] GetCapturedFrames()
        {
            throw new NotImplementedException(ExceptionString);
        }

        public Frame[] DequeueCapturedFrames(int maxToGet)
        {
            throw new NotImplementedException(ExceptionString);
        }

        public Frame[] DequeueCapturedFrames()
        {
            throw new NotImplementedException(ExceptionString);
        }

        public void StartCapture()
        {
            throw new NotImplementedException(ExceptionString);
        }

        public void StartCapture(CaptureMods mods)
        {
            throw new NotImplementedException(ExceptionString);
        }

        public void StopCapture()
        {
            throw new NotImplementedException(ExceptionString);
        }

        public int GetCapturedCount()
        {
            throw new NotImplementedException(ExceptionString);
        }

        public bool IsLinked()
        {
            // Both links must be up: the generator's own link and the switch's device port.
            return trafficGeneratorPort.IsLinked() && ethSwitch.Commands.IsPortLinkUp(ethPortDevice);
        }

        public int? GetLinkSpeedInMbps()
        {
            return trafficGeneratorPort.GetLinkSpeedInMbps();
        }

        public TrafficPortCapabilities GetCapabilities()
        {
            return trafficGeneratorPort.GetCapabilities();
        }

        public bool HasCapability(TrafficPortCapabilities type)
        {
            return trafficGeneratorPort.HasCapability(type);
        }

        public void NotifyLinkSpeedChanged()
        {
        }

        public void ResetCounters()
        {
            // The switch counter itself is not cleared; its current value becomes the new zero. If
            // it reads 1000 here and later 1250, RxFrames gives 250.
            rxFrameCountOffset = ethSwitch.Commands.GetRxFrames(ethPortDevice);
        }

        public void ResetCounters(int delay)
        {
            TrafficPortEventSink.LogWaitForCounterUpdate(this, delay);
            // The wait is logged before it starts, so the log shows why the call blocks.
            Thread.Sleep(delay);
            ResetCounters();
        }

        public void UpdateCounters()
        {
            // Only the streams recorded in this object are refreshed, each with the argument 0.
            foreach (var stream in streams.Values) stream.UpdateCounter(0);
        }

        public void UpdateCounters(int delay)
        {
            TrafficPortEventSink.LogWaitForCounterUpdate(this, delay);
            Thread.Sleep(delay);
            UpdateCounters();
        }

        public void UpdateCounters(bool isStopPacketGroup)
        {
            throw new NotImplementedException();
        }

        public void UpdateCounters(int delay, bool isStopPacketGroup)
        {
            throw new NotImplementedException();
        }

        public ulong RxFrames
        {
            get
            {
                // The receive count is what the switch counts on the device port, less the count
                // taken by the last ResetCounters.
                return ethSwitch.Commands.GetRxFrames(ethPortDevice) - rxFrameCountOffset;
            }
        }

        /// <summary>
        /// Polls until RxFrames equals value exactly or msTimeout milliseconds pass. A count that
        /// goes past value keeps the loop running to the timeout.
        /// </summary>
        public ulong WaitCounterValue(ulong value, uint msTimeout)
        {
            var sw = new Utilities.StopWatch();
            sw.Reset();
            // Each check of RxFrames queries the switch again, roughly every 100 ms.
            while (RxFrames != value && sw.Ticks_ms < msTimeout)
            {
                Thread.Sleep(100);
                TrafficPortEventSink.LogWaitForCounterUpdate(this, 100);
                UpdateCounters();
            }
            // Reads the counter once more, so on timeout the caller gets the last count, which may
            // differ from value.
            return RxFrames;
        }

        public void WaitForCounterUpdate()
        {
            trafficGeneratorPort.WaitForCounterUpdate();
        }

        public void WaitForTrafficToStabilize()
        {
            trafficGeneratorPort.WaitForTrafficToStabilize();
        }

        public ulong RxByteRate
        {
            get
            {
                throw new NotImplementedException(ExceptionString);
            }
        }

        public ulong RxByteRateWithOverhead
        {
            get
            {
                throw new NotImplementedException(ExceptionString);
            }
        }

        public ulong RxCrcErrors
        {
            get
            {
                throw new NotImplementedException(ExceptionString);
            }
        }

        public ulong RxFragmentedOrUndersized
        {
            get
            {
                throw new NotImplementedException(ExceptionString);
            }
        }

        public ulong RxFrameRate
        {
            get
            {
                throw new NotImplementedException(ExceptionString);
            }
        }

        public ulong RxOversizeErrors
        {
            get
            {
                throw new NotImplementedException(ExceptionString);
            }
        }

        public ulong TxByteRate
        {
            get
            {
                // Each stream's bit rate is divided by 8 to give bytes. The sum is kept in decimal
                // and only the total is truncated, so streams at 1000 and 12 bit/s give 125 + 1.5,
                // which becomes 126.
                return (ulong) streams.Values.Select(s => (decimal)s.TxBitRate / 8).Sum();
            }
        }

        public ulong TxFrameRate
        {
            get
            {
                return (ulong) streams.Values.Select(s => (decimal)s.TxFrameRate).Sum();
            }
        }

        public ulong TxFrames
        {
            get
            {
                return (ulong) streams.Values.Select(s => (decimal)s.TxFrameCount).Sum();
            }
        }

        public ITrafficPortAddress Address
        {
            get
            {
                return trafficGeneratorPort.Address;
            }
        }

        public ITestStream GetTestStream(string name)
        {
            // The Dictionary indexer throws KeyNotFoundException for a name this object did not
            // add.
            return streams[name];
        }

        public IEnumerable<ITestStream> GetAllTestStreams()
        {
            return streams.Values;
        }

        public ITestStream AddTestStream(string name, IPacket fr, FrameMods frameMods, params ITrafficPort[] destPort)
        {
            RemoveTestStream(PortBasedStreamName);    // Protects against "parameter already exists" when SendFrame is called more than once
            // The frame is tagged with this port's VLAN before the generator sees it. If the
            // generator call throws, nothing is recorded here.
            ITestStream stream = trafficGeneratorPort.AddTestStream(name, GetTaggedFrame(fr), frameMods, destPort);
            // Dictionary.Add throws on a duplicate name; PortBasedStream is removed above, so only
            // that name can be reused.
            streams.Add(name, stream);
            return stream;
        }

        public void RemoveTestStream(string name)
        {
            // A name this object does not know is ignored and is not passed to the generator.
            if (streams.ContainsKey(name))
            {
                streams.Remove(name);
                trafficGeneratorPort.RemoveTestStream(name);
            }
        }

        public void RemoveAllTestStreams()
        {
            // The generator streams are removed while enumerating, and the dictionary is cleared
            // only after the loop, because changing it during enumeration would throw.
            foreach (var name in streams.Keys)
            {
                trafficGeneratorPort.RemoveTestStream(name);
            }
            streams.Clear();
        }

        public void SendFrames(IPacket fr, int burstCount)
        {
            SendFrames(fr, burstCount, new TrafficRatePercent(1), new FrameMods());
        }

        public void SendFrames(IPacket fr, int burstCount, ITrafficRate ipg)
        {
            SendFrames(fr, burstCount, ipg, new FrameMods());
        }

        public void SendFrames(IPacket fr, int burstCount, ITrafficRate ipg, FrameMods frameMods)
        {
            // Every stream is cleared first, so each SendFrames call leaves exactly one stream,
            // PortBasedStream.
            this.RemoveAllTestStreams();
            ITestStream properStream = AddTestStream(PortBasedStreamName, fr, frameMods);
            properStream.SetStreamRate(ipg);
            // The rate is set before the burst so the burst runs at the requested rate.
            properStream.Burst(burstCount);
        }

        public void SendFrames(IPacket fr, int burstCount, double txRate)
        {
            SendFrames(fr, burstCount, new TrafficRatePercent(txRate), new FrameMods());
        }

        public void SendFrames(IPacket fr, int burstCount, double txRate, FrameMods frameMods)
        {
            SendFrames(fr, burstCount, new TrafficRatePercent(txRate), frameMods);
        }

        public IEnumerable<IStream> SendFrames(IEnumerable<StreamDescriptor> streams, int burstCount)
        {
            throw new NotImplementedException();
        }

        public void SendFrames(ProtocolDataBase header, int burstCount, ITrafficRate ipg, FrameMods frameMods)
        {
            throw new NotImplementedException();
        }

        public void StartTransmit()
        {
            // The streams are wrapped in one group so they start together rather than one by one.
            StreamGroup group = new StreamGroup(GetAllTestStreams());
            group.Start();
        }

        public void StopTransmit()
        {
            StreamGroup group = new StreamGroup(GetAllTestStreams());
            group.Stop();
        }

        public void CommitToHardware()
        {
            trafficGeneratorPort.CommitToHardware();
        }

        public void PortNegotiate(PortNegotiation mode, PortSpeed speed, PortDuplex duplex, PortFlowControl flow)
        {
            trafficGeneratorPort.PortNegotiate(mode, speed, duplex, flow);
        }

        public void SetAutoNegotiate()
        {
            trafficGeneratorPort.SetAutoNegotiate();
        }

        public void SetAutoNegotiation(TrafficPortAdvertisements flags, PortFlowControl flow)
        {
            trafficGeneratorPort.SetAutoNegotiation(flags, flow);
        }

        public bool IsFlowControlEnabled()
        {
            return trafficGeneratorPort.IsFlowControlEnabled();
        }

        public void EnableFlowControl()
        {
            trafficGeneratorPort.EnableFlowControl();
        }

        public void DisableFlowControl()
        {
            trafficGeneratorPort.DisableFlowControl();
        }

        #region Trigger methods
        public void ConfigureTriggers(IEnumerable<TriggerDescriptor> triggers)
        {
            throw new NotImplementedException(ExceptionString);
        }

        public void ClearTriggers()
        {
            throw new NotImplementedException(ExceptionString);
        }

        public TriggerStatistics GetTriggerStatistics(int idx)
        {
            throw new NotImplementedException(ExceptionString);
        }
        #endregion

        public void ResetPort()
        {
            trafficGeneratorPort.ResetPort();
        }

        public void SetPortMode(EthPortMode mode)
        {
            trafficGeneratorPort.SetPortMode(mode);
        }

        public void SetTransmitClockSource(TransmitClockSource clock)
        {
            trafficGeneratorPort.SetTransmitClockSource(clock);
        }

        public TransmitClockSource GetTransmitClockSource()
        {
            return trafficGeneratorPort.GetTransmitClockSource();
        }

        public EthPortMode GetPortMode()
        {
            return trafficGeneratorPort.GetPortMode();
        }

        public void SetDestPorts(string name, ITrafficPort[] newDestPort)
        {
            throw new NotImplementedException(ExceptionString);
        }

        public MacAddress UniqueMac()
        {
            return UniqueMac("000000");
        }

        public MacAddress UniqueMac(string first6)
        {
            // The generator's unique MAC is offset by the device port number, so wrappers around
            // the same generator on different device ports get different addresses; device port 5
            // adds 5.
            return (MacAddress)(trafficGeneratorPort.UniqueMac(first6).ToLong() + ethPortDevice.PortNumber);
        }

        private IPacket GetTaggedFrame(IPacket fr)
        {
            // The packet is rebuilt from its bytes, so changing the tags below leaves the caller's
            // packet untouched.
            FlFrame taggedFr = new FlFrame(fr.ToBytes(), new ushort[] { });
            // The C-tag goes first in the VLAN list, so any tags the frame already had become
            // inner tags. It carries the same VLAN id that the constructor assigned to the two
            // switch ports.
            ListOps.AddFirst<FlEthVlan>(taggedFr.Eth.Vlans, new FlEthVlan(EthTypes.VlanCTag, new VlanTag(vlanId)));
            return taggedFr;
        }

        public ITrafficPort GetTrafficEndPoint()
        {
            return this;
        }
    }
}
