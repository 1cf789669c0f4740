/*
 * Base for Wi-Fi traffic tests. Setup picks a random module, records its baud rate and takes its
 * first connected AP. It then joins that AP with DHCP addressing and subscribes to client
 * connections on the AP's first socket host. Finally undoes these steps: it restores the rate,
 * unsubscribes, cleans up the host, then runs the base cleanup. Derived tests supply
 * TcpClientConnected, the handler attached to host.
 */
using System;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestLibrary.TestSystem;
using Selvorio.Sqa.Product.Contraint;
using Selvorio.Sqa.TcpUdpTester;
using Utilities;
using System.Linq;
using Selvorio.Sqa.Product.Structure;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class SimpleModuleWiFiTrafficTestBase : SimpleModuleTestBase
    {
        protected SelvorioControllerModule module;
        protected WirelessAp ap;
        protected ISocketHost host;
        protected AcmBuilder acmBuilder = AcmBuilder.Instance;
        /// <summary>
        /// Rate read in Setup and written back to both the module and the host port in Finally.
        /// </summary>
        protected uint baudrate = 0;
        protected abstract void TcpClientConnected(object sender, SocketHostClientConnectedEventArgs e);

        public override void Setup()
        {
            base.Setup();

            // Any one of the test modules, drawn at random.
            module = TestModules[Random.Next(0, TestModules.Count)];

            baudrate = module.Host.SystemInformation.GetBaudRate();
            // Only the first connected AP is used for the join and for finding the socket host.
            ap = module.ApConnected.First();

            ResultsReporter.Add(TestingInterfaces.TestOutcome.Inconclusive, "Random Pick Module Under Test");
            // Setup stops here if the module cannot join the AP or get an address, before any host
            // is subscribed.
            if (!InitializeModule())
            {
                throw new SelvorioException("Initialize module failed");
            }
            host = ap.GetFirstHost();
            if (host == null) {
                throw new Exception("No Socket Host connected to AP");
            }
            // Subscribed last, after every check has passed, so a non-null host in Finally always
            // means a handler is attached.
            host.TcpClientConnected += TcpClientConnected;
        }

        protected override IConstraint[] GetConstraint()
        {
            return base.GetConstraint().Concat(
                new IConstraint[] {
                    new ApConnectedConstraint()
                }).ToArray();
        }

        /// <summary>
        /// The module rate is restored before the host port, so both sides agree on the rate again.
        /// If Setup threw before module or host was set, what it did not set is left alone.
        /// </summary>
        public override void Finally()
        {
            if (module != null)
            {
                module.Host.SystemInformation.SetBaudRate((int)baudrate);
                SerialPortCommon.ChangeSerialPortBaudRate(module, baudrate, ResultsReporter);
            }
            if (host != null)
            {
                host.TcpClientConnected -= TcpClientConnected;
                host.Cleanup();
            }
            base.Finally();
        }

        /// <summary>
        /// Joins the AP, configures DHCP and checks that an address was leased. &amp;= still runs
        /// the DHCP step after a failed join, and an address equal to IpAddress.Default counts as
        /// no address.
        /// </summary>
        private bool InitializeModule() {
            ResultsReporter.Add(TestingInterfaces.TestOutcome.Inconclusive, "Enable WIFI and Configure the IP address to DHCP");

            bool result = true;
            result &= WifiCommon.EnableAndJoinAp(module.Host, ap.SSID, ap.Security, ap.Password, ResultsReporter);
            result &= WifiCommon.ConfigureDhcp(module.Host, ResultsReporter);

            IpInformation information = module.Host.Network.GetIpInformation();
            if (information.IpAddress == IpAddress.Default) {
                result = false;
                ResultsReporter.Add(TestingInterfaces.TestOutcome.Failed, "Did not get IP address thru DHCP");
            }

            return result;
        }
    }
}
