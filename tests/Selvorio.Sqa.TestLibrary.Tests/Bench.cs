using System;
using System.Collections.Generic;
using Selvorio.Comm.SelvorioPowerRelay;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.HostLibs.PortMap3rdAp;
using Selvorio.Host.HostLibs.PortMapAlx;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.Product.Contraint;
using Selvorio.Sqa.TestLibrary.TestSystem;
using Selvorio.Sqa.TcpUdpTester;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestEngine.TestResources;
using Stubs.SelvorioModule;
using Utilities;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    /// <summary>
    /// A bench for the tests: module stand-ins on in-process UARTs, one AP ("BenchAp") with a
    /// socket host on its first LAN port, and the engine's resource network describing them.
    /// </summary>
    sealed class Bench : IDisposable
    {
        public readonly ModuleAir Air = new ModuleAir();
        public readonly ResourceNetworkDump Network = new ResourceNetworkDump();
        public readonly SocketHost SocketHost = new SocketHost();
        public readonly TrDevice3rdAp Ap;
        public readonly List<SelvorioModuleDevice> Devices = new List<SelvorioModuleDevice>();
        readonly List<SelvorioModuleHost> hosts = new List<SelvorioModuleHost>();
        readonly List<SelvorioTestSystem> systems = new List<SelvorioTestSystem>();

        public Bench()
        {
            Air.AddAccessPoint(new AccessPoint("BenchAp", WifiSecurityCode.Wpa2_Aes_Psk, "secret123"));
            Ap = Network.AddAp("BenchAp", new ThirdPartyAp
            {
                LanPortCount = 2,
                Ssid = "BenchAp",
                IP = new IpAddress("127.0.0.1"),
                IsDhcpOn = true,
                Security = WifiSecurity.Wpa2AesPsk,
                Password = "secret123",
            }, null, SocketHost);
        }

        /// <summary>A module stand-in described to the engine; with uart false its ACM UART is not cabled.</summary>
        public SelvorioModuleDevice AddModule(ushort index, BlueToothType? bt, SelvorioControlMode mode = SelvorioControlMode.ACM,
            bool uart = true, SelvorioPowerPort power = null, bool nearAp = true)
        {
            var device = new SelvorioModuleDevice(Air, "M" + index, 0x001122330000 + index * 0x10);
            Devices.Add(device);
            var resource = Network.AddModule("M" + index, new AlxDevice
            {
                DeviceIndex = index,
                ProductId = SelvorioProductId.ALX85X,
                ControlMode = mode,
                BusMode = SelvorioControlBus.Uart,
                BlueTooth = bt,
            }, uart ? new BuiltInSerialPort(device.Uart) : null, power);
            if (nearAp)
            {
                Network.LinkWireless(resource, Ap);
            }
            return device;
        }

        /// <summary>The modules the test library builds from the network for these constraints (a UART by default).</summary>
        public List<SelvorioControllerModule> Modules(params IConstraint[] constraints)
        {
            var system = new SelvorioTestSystem(Network);
            system.SetModuleConstraints(constraints.Length == 0 ? new IConstraint[] { new UartConnectedContraint(1) } : constraints);
            system.Initialize();
            systems.Add(system);
            return system.Modules;
        }

        /// <summary>A module API host on a module stand-in, for tests that drive the helpers directly.</summary>
        public SelvorioModuleHost Host(SelvorioModuleDevice device)
        {
            var host = new SelvorioModuleHost(new SelvorioModuleHostComm(new BuiltInSerialPort(device.Uart), SelvorioControlMode.ACM));
            hosts.Add(host);
            return host;
        }

        public void Dispose()
        {
            hosts.ForEach(r => r.Clean());
            systems.ForEach(r => r.CleanUp());
            Devices.ForEach(r => r.Dispose());
            SocketHost.Dispose();
        }
    }
}
