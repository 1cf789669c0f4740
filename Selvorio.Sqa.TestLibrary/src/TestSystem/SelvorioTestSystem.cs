/*
 * Builds controller-module objects for tests from a resource network dump. SetModuleConstraints
 * must run before Initialize, because Initialize turns the stored constraints into an array and
 * GetConstraint reads them. Initialize finds every device-module resource that meets those
 * constraints. For each device in ACM or Transparent control mode, it gathers the ACM and ACU
 * serial ports, an optional power relay port, and the connected third-party APs with the socket
 * hosts behind their LAN ports. CleanUp cleans each module and depends on Initialize having filled
 * Modules.
 */
using Selvorio.Host.HostLibs.PortMap3rdAp;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestEngine.TestResources;
using Selvorio.Sqa.TestLibrary.TestSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using UartPort = Selvorio.Comm.SerialPort;
using Utilities;
using Selvorio.Comm.SerialPort;
using Selvorio.Comm.SelvorioPowerRelay;
using Selvorio.Host.HostLibs.PortMapAlx;
using System.Threading;
using Selvorio.Sqa.Product.Contraint;
using Selvorio.Sqa.TcpUdpTester;

namespace Selvorio.Sqa.TestLibrary.TestSystem
{
    public class SelvorioTestSystem
    {

        /// <summary>
        /// Null until Initialize runs; each Initialize call replaces it with a new list.
        /// </summary>
        public List<SelvorioControllerModule> Modules { get; private set; }

        ResourceNetworkDump network;

        IEnumerable<IConstraint> moduleConstraints;
        public SelvorioTestSystem(ResourceNetworkDump network)
        {

            this.network = network;
        }

        public void SetModuleConstraints(IEnumerable<IConstraint> constraints)
        {


            moduleConstraints = constraints;

        }
        public void Initialize()
        {


            Modules = new List<SelvorioControllerModule>();
            // Only device modules that meet every constraint set by SetModuleConstraints are
            // returned.
            IEnumerable<TrDeviceModule> moduleResources = ConnectionConstraints.GetAllResources<TrDeviceModule>
                (network, moduleConstraints.ToArray());


            foreach (TrDeviceModule resource in moduleResources)
            {
                ushort deviceIndex = resource.Device.DeviceIndex;
                Utilities.SelvorioProductId productId = resource.Device.ProductId;
                // Only the first ACM-usage port is used; if the device has none, the module gets
                // null.
                SerialPortBase acmConnectedPort = GetUartPorts(resource, AlxPortType.Acm).FirstOrDefault();
                // This is a lazy iterator, so the serial-port lookup runs each time the sequence
                // is enumerated, not here.
                IEnumerable<SerialPortBase> acuConnectedPorts = GetUartPorts(resource, AlxPortType.Acu);

                // Devices whose control mode is neither ACM nor Transparent are skipped and get no module.
                if (resource.Device.ControlMode==SelvorioControlMode.ACM)
                {

                    SelvorioControllerModule module = new SelvorioControllerModule(deviceIndex, productId,
                       resource.Device.BusMode,
                       resource.Device.ControlMode, acmConnectedPort, acuConnectedPorts, ConstructPower(resource));
                    Modules.Add(module);

                    Thread.Sleep(20);
                    //And then construct the aps that connected for SimuAp testing.
                    module.ApConnected.AddRange(ConstructAp(resource, module));
                }

                if (resource.Device.ControlMode==SelvorioControlMode.Transparent)
                {
                    
                    SelvorioControllerModule module = new SelvorioControllerModule(deviceIndex, productId,
                       resource.Device.BusMode,
                       resource.Device.ControlMode, acmConnectedPort, acuConnectedPorts, ConstructPower(resource));
                    Modules.Add(module);

                    Thread.Sleep(20);
                    //And then construct the aps that connected for SimuAp testing.
                    module.ApConnected.AddRange(ConstructAp(resource, module));
                }
            }
        }

        public void CleanUp()
        {
            foreach(SelvorioControllerModule module in Modules)
                {
                module.Clean();
                }
        }

        /// <summary>
        /// Returns null when no PowerConnectedConstraint was supplied, directly or wrapped as
        /// optional, or when no power relay port is connected to the module. Otherwise it returns
        /// the port of the first relay found.
        /// </summary>
        private SelvorioPowerPort ConstructPower(TrDeviceModule module)
        {
            IConnectionConstraint constraint = GetConstraint<PowerConnectedConstraint>().FirstOrDefault();
            if (constraint == null)
            {
                return null;
            }
            TrPortSelvorioPowerRelay p = constraint.GetConnections<TrPortSelvorioPowerRelay>(network, module).FirstOrDefault();
            if (p == null)
            {
                return null;
            }
            return p.GetComm().Port;
        }
        /// <summary>
        /// Walks the module's serial ports and keeps those mapped to an AlxUartPort with the
        /// requested usage. For each, it yields the serial of the first hosted serial connected to
        /// it. A matching port with no hosted serial is skipped, so the result can be shorter than
        /// the number of matching ports.
        /// </summary>
        private IEnumerable<UartPort.SerialPortBase> GetUartPorts(TrDeviceModule module,AlxPortType type)
        {

            //Get the port consisted to device.
            foreach (TrPortSerial port in ConnectionConstraints.GetPorts<TrPortSerial>(network, module))
            {
                if (port.PortMapPort is AlxUartPort)
                {
                    AlxUartPort alxPort = port.PortMapPort as AlxUartPort;
                    if (alxPort.PortUsage == type)
                    {

                        TrPortHostedSerial ctrlerSerial = ConnectionConstraints.GetConnections<TrPortHostedSerial>
                        (network, port).FirstOrDefault();
                        if (ctrlerSerial != null)
                        {
                            UartPort.SerialPortBase serial = ctrlerSerial.GetComm().Serial;
                            yield return serial;
                        }
                    }
                }

            }
            yield break;

        }

        /// <summary>
        /// Yields one WirelessAp for each third-party AP connected to the module. The AP's settings
        /// are copied from the resource, and its SocketHost array is sized by the AP's LAN port
        /// count.
        /// </summary>
        private IEnumerable<WirelessAp> ConstructAp(TrDeviceModule module,SelvorioControllerModule acm)
        {

            //Get the port consisted to device.
            foreach (TrDevice3rdAp apRes in ConnectionConstraints.GetConnections<TrDevice3rdAp>(network, module))
            {

                WirelessAp ap = new WirelessAp(apRes.Device.LanPortCount);

                ap.SSID = apRes.Device.Ssid;
                ap.LanIp = apRes.Device.IP;
                ap.IsDhcpOn = apRes.Device.IsDhcpOn;
                ap.Security = apRes.Device.Security;
                ap.Password = apRes.Device.Password;
                IEnumerable<TrPortNetwork> apPorts = ConnectionConstraints.GetPorts<TrPortNetwork>(network, apRes);

                // i tracks the port position and advances even when a port has no host, so slots
                // keep port order. For example, with ports A, B and C where only B has a host,
                // SocketHost becomes [null, hostB, null].
                int i = 0;
                //All ap connected host.Lan[N]--PC[N]
                foreach (TrPortNetwork port in apPorts)
                {
                    TrPortSocketHost host = ConnectionConstraints.GetConnections<TrPortSocketHost>
                        (network, port).FirstOrDefault();
                    if (host != null)
                    {
                        ap.SocketHost[i] = host.GetComm().Host;
                    }
                    i++;

                }

                yield return ap;
            }
            yield break;
        }


        /// <summary>
        /// Collects constraints that are of type T (subclasses match too), plus optional wrappers
        /// whose wrapped constraint's runtime type equals T exactly. A wrapped subclass of T is not
        /// matched.
        /// </summary>
        private IEnumerable<IConnectionConstraint> GetConstraint<T>()
        {
            List<IConnectionConstraint> constraints = new List<IConnectionConstraint>();

            constraints.AddRange(moduleConstraints.OfType<T>().Cast<IConnectionConstraint>());

            constraints.AddRange(moduleConstraints.OfType<TrOptionalConnectionConstraint>().Where(r =>
                r.ContraintType.Equals(typeof(T))));

            return constraints;
        }
    }

    /// <summary>
    /// Holds a reference to its controller module; ToString always gives the fixed label "WIFI
    /// Port".
    /// </summary>
    public class SelvorioWifiPort
    {

        SelvorioControllerModule module;
        internal SelvorioWifiPort(SelvorioControllerModule module)
        {
            this.module = module;
        }

        public override string ToString()
        {
            return "WIFI Port";
        }
    }
}
