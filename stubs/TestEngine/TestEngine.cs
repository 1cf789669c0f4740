// Stand-in for the test engine program that loads a test library: it builds the bench's resource
// network from what its caller describes (modules with their ACM UART and power relay, access
// points with the socket hosts on their LAN ports) and runs a three-stage test on it:
// CollectResources, Setup, Run and Finally in that order. Finally runs whatever happened before;
// Run runs only after a good Setup. The outcome: Inconclusive when Setup throws
// ResourceNotFilledException, else Failed when a stage throws or the test reported a failure,
// else Passed.
using System;
using Selvorio.Comm.SelvorioPowerRelay;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.HostLibs.PortMap3rdAp;
using Selvorio.Host.HostLibs.PortMapAlx;
using Selvorio.Sqa.TcpUdpTester;
using Selvorio.Sqa.TestEngine.TestResources;
using TestingInterfaces;

namespace Selvorio.Sqa.TestEngine.TestResourceCollector
{
    public partial class ResourceNetworkDump
    {
        /// <summary>
        /// A module whose ACM UART is cabled to acmUart (none when null), with its supply on a power
        /// relay output when power is given.
        /// </summary>
        public TrDeviceModule AddModule(string name, AlxDevice device, SerialPortBase acmUart, SelvorioPowerPort power = null)
        {
            var module = Add(new TrDeviceModule { Name = name, Device = device });
            var uart = Add(new TrPortSerial { Name = name + ".ACM", PortMapPort = new AlxUartPort { PortUsage = AlxPortType.Acm } }, module);
            if (acmUart != null)
            {
                Link(uart, Add(new TrPortHostedSerial { Name = "PC." + uart.Name, Serial = acmUart }));
            }
            if (power != null)
            {
                Link(module, Add(new TrPortSelvorioPowerRelay { Name = power.Name, Port = power }));
            }
            return module;
        }

        /// <summary>
        /// An AP with device.LanPortCount LAN ports; lanHosts[i] (when given and not null) is the
        /// socket host on LAN port i.
        /// </summary>
        public TrDevice3rdAp AddAp(string name, ThirdPartyAp device, params ISocketHost[] lanHosts)
        {
            var ap = Add(new TrDevice3rdAp { Name = name, Device = device });
            for (int i = 0; i < device.LanPortCount; i++)
            {
                var lan = Add(new TrPortNetwork { Name = name + ".LAN" + i }, ap);
                if (i < lanHosts.Length && lanHosts[i] != null)
                {
                    Link(lan, Add(new TrPortSocketHost { Name = "PC.Host" + i + "@" + name, Host = lanHosts[i] }));
                }
            }
            return ap;
        }

        /// <summary>The module is in range of the AP.</summary>
        public void LinkWireless(TrDeviceModule module, TrDevice3rdAp ap)
        {
            Link(module, ap);
        }
    }
}

namespace Selvorio.Sqa.TestEngine
{
    using Selvorio.Sqa.TestEngine.TestResourceCollector;

    public class TestRunResult
    {
        public string TestName { get; internal set; }
        public TestOutcome Outcome { get; internal set; }
        public ResultReporter Report { get; internal set; }
        /// <summary>Whether the Run stage was entered.</summary>
        public bool Ran { get; internal set; }
    }

    public static class TestRunner
    {
        /// <summary>Runs test on network, reporting into reporter (a new one when null).</summary>
        public static TestRunResult Run(ThreeStageTest test, ResourceNetworkDump network, Random random = null, ResultReporter reporter = null)
        {
            var result = new TestRunResult { TestName = test.GetType().Name, Report = reporter ?? new ResultReporter() };
            test.ResultsReporter = result.Report;
            test.Random = random ?? new Random();
            bool failed = false;
            bool inconclusive = false;

            bool ready = Stage(result.Report, "CollectResources", () => test.CollectResources(new TestResourceCollector.TestResourceCollector(network)), ref failed, ref inconclusive)
                && Stage(result.Report, "Setup", test.Setup, ref failed, ref inconclusive);
            if (ready)
            {
                result.Ran = true;
                Stage(result.Report, "Run", test.Run, ref failed, ref inconclusive);
            }
            Stage(result.Report, "Finally", test.Finally, ref failed, ref inconclusive);

            if (inconclusive)
            {
                result.Outcome = TestOutcome.Inconclusive;
            }
            else if (failed || result.Report.HasFailure)
            {
                result.Outcome = TestOutcome.Failed;
            }
            else
            {
                result.Outcome = TestOutcome.Passed;
            }
            return result;
        }

        static bool Stage(ResultReporter report, string name, Action stage, ref bool failed, ref bool inconclusive)
        {
            int depth = report.Depth;
            report.PushNode(name);
            bool ok = true;
            try
            {
                stage();
            }
            catch (ResourceNotFilledException ex)
            {
                report.Add(TestOutcome.Inconclusive, name + ": " + ex.Message);
                inconclusive |= name == "Setup";
                failed |= name != "Setup";
                ok = false;
            }
            catch (Exception ex)
            {
                report.Add(TestOutcome.Failed, name + " threw " + ex.GetType().Name + ": " + ex.Message, ex.ToString());
                failed = true;
                ok = false;
            }
            // A stage that threw inside its own nodes leaves them open; close them here.
            while (report.Depth > depth)
            {
                report.PopNode();
            }
            return ok;
        }
    }
}
