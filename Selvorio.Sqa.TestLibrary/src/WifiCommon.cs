/*
 * Holds static helpers that put a module's Wi-Fi into a known state: on or off, joined to an AP,
 * left from an AP, or running a soft AP. Each helper also records what it did in a result
 * reporter. Most helpers open a report node and close it on every return path, so outcomes nest
 * under the step that produced them. Each sends a host command, then reads the module status back
 * to confirm. SetWifiStatus waits three seconds before it checks. EnableAndJoinAp and
 * MakesureSetupSoftAp build on SetWifiStatus, so its nodes appear inside theirs.
 */
using System.Linq;
using System.Threading;

using Utilities;
using Selvorio.Sqa.Product;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product.Structure;
using Selvorio.Comm.Module;

namespace Selvorio.Sqa.TestLibrary
{
    public class WifiCommon
    {
        #region WIFI AP Join
        /// <summary>
        /// 开wifi并加入AP
        /// </summary>
        /// <param name="host"></param>
        /// <param name="ssid"></param>
        /// <param name="security"></param>
        /// <param name="password"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        public static bool EnableAndJoinAp(SelvorioModuleHost host, string ssid, WifiSecurity security, 
                                                                                    string password, TestingInterfaces.ResultReporter report)
        {
            // Every return below is preceded by PopNode, which keeps the reporter's node nesting
            // balanced for the caller.
            report.PushNode("Enable WIFI and join AP");

            // A module that is not already off is first switched off, so the join starts from
            // Wi-Fi off. Whether that switch-off succeeded is not checked.
            if (host.Wifi.GetStationStatus() != AcmStaStatusCode.WifiOff)
            {
                report.Add(TestingInterfaces.TestOutcome.Warning, "the module is not WiFi off, OFF first");

                SetWifiStatus(host, false, report);

                Thread.Sleep(3000);
            }

            // Failing to turn Wi-Fi on ends the method early. No join is attempted.
            if (!SetWifiStatus(host, true, report))
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Failed to WiFi On");
                report.PopNode();
                return false;
            }
            Thread.Sleep(3000);
            // A true return from Join is not taken as proof. The station status read below must
            // also be APJoined.
            if (!host.Wifi.Join(ssid, security, password, 0, WifiBssType.Any,
                                                           WifiBand.Default, null))
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Failed to join AP");
                report.PopNode();
                return false;
            }

            // This check runs right after Join returns, with no wait. A module that has not yet
            // reached APJoined counts as a failure.
            if (AcmStaStatusCode.APJoined != host.Wifi.GetStationStatus())
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Failed to join AP");
                report.PopNode();
                return false;
            }

            report.Add(TestingInterfaces.TestOutcome.Passed, "Enable WIFI and join AP Success");
            report.PopNode();
            return true;
        }

        /// <summary>
        /// 针对WIFI AP配置DHCP
        /// </summary>
        /// <param name="host"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        public static bool ConfigureDhcp(SelvorioModuleHost host, TestingInterfaces.ResultReporter report)
        {
            // The step is logged with a Warning outcome and no report node. The result of
            // ConfigureIp is passed straight back and never reported.
            report.Add(TestingInterfaces.TestOutcome.Warning, "Configure DHCP");


            // The true flag with null addresses requests DHCP. ConfigureIp below passes false with
            // explicit addresses instead.
            return host.Network.ConfigureIp(true, null, null, null);
        }

        /// <summary>
        /// 针对WIFI AP配置IP
        /// </summary>
        /// <param name="host"></param>
        /// <param name="report"></param>
        /// <param name="ip"></param>
        /// <param name="mask"></param>
        /// <param name="gateway"></param>
        /// <returns></returns>
        public static bool ConfigureIp(SelvorioModuleHost host, TestingInterfaces.ResultReporter report, IpAddress ip, IpAddress mask, IpAddress gateway)
        {
            report.Add(TestingInterfaces.TestOutcome.Warning, "Configure Static IP");


            // Returns the host's answer as is. Nothing is reported on failure beyond the Warning
            // line above.
            return host.Network.ConfigureIp(false, ip, mask, gateway);

        }
        #endregion

        #region WiFi Soft Ap Setup
        /// <summary>
        /// Soft Ap Setup
        /// </summary>
        /// <param name="host">模块</param>
        /// <param name="ApSetupPara">Soft Ap Config</param>
        /// <param name="report">报告器</param>
        /// <returns>结果</returns>
        public static bool MakesureSetupSoftAp(SelvorioModuleHost host, SoftApConfigParam ApSetupPara, TestingInterfaces.ResultReporter report)
        {
            report.PushNode("Setup Soft AP");

            // If Wi-Fi is already on, this succeeds without sending a command, and the
            // three-second pause below still follows.
            if (!WifiCommon.SetWifiStatus(host, true, report))
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Failed to WiFi On");
                report.PopNode();
                return false;
            }
            Thread.Sleep(3000);
            if (!host.Wifi.SetupApMode(ApSetupPara))
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Failed to Setup Soft AP");
                report.PopNode();
                return false;
            }

            // Success from SetupApMode is not enough. The interface read back must be Ap for the
            // method to pass.
            if (AcmWifiInterface.Ap != host.Wifi.GetWifiInterface())
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Failed to Setup Soft AP");
                report.PopNode();
                return false;
            }

            report.Add(TestingInterfaces.TestOutcome.Passed, "Setup Soft AP Success");
            report.PopNode();
            return true;
        }
        #endregion

        #region WiFi Switch
        /// <summary>
        /// 开关WiFi
        /// </summary>
        /// <param name="host">模块</param>
        /// <param name="bEnable">开关</param>
        /// <param name="report">报告器</param>
        /// <returns>结果</returns>
        public static bool SetWifiStatus(SelvorioModuleHost host, bool bEnable, TestingInterfaces.ResultReporter report)
        {
            // Worked case: with bEnable true and status WifiOn, the left side is true and equals
            // bEnable, so the method returns true at once. With bEnable false and status APJoined,
            // the sides differ and the command is sent.
            report.PushNode("Set WiFi " + (bEnable ? "On" : "Off"));
            // Every status but WifiOff means Wi-Fi is on, so a JOINED module is already on.
            if ((host.Wifi.GetStationStatus() != AcmStaStatusCode.WifiOff) == bEnable)
            {
                report.Add(TestingInterfaces.TestOutcome.Warning, "Module already WiFi " + (bEnable ? "On" : "Off"));
                report.PopNode();
                return true;
            }
            // A rejected command is a Failed outcome. A status that does not change after an
            // accepted command is logged below only as a Warning, but both cases return false.
            if(!host.Wifi.SetWifiStatus(bEnable))
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Set WiFi " + (bEnable ? "On" : "Off") + " Failed...");
                report.PopNode();
                return false;
            }
            // The module status is re-read only after this fixed three-second wait.
            Thread.Sleep(3000);

            // This mirrors the pre-check with != so it matches only when the state read back
            // differs from the one asked for.
            if ((host.Wifi.GetStationStatus() != AcmStaStatusCode.WifiOff) != bEnable)
            {

                report.Add(TestingInterfaces.TestOutcome.Warning, "Module is not WiFi " + (bEnable ? "On" : "Off"));
                report.PopNode();
                return false;
            }

            report.Add(TestingInterfaces.TestOutcome.Passed, "Set WiFi " + (bEnable ? "On" : "Off") + " Success");
            report.PopNode();
            return true;
        }

        /// <summary>
        /// 确保 Leave AP
        /// </summary>
        /// <param name="host">模块</param>
        /// <param name="report">报告器</param>
        /// <returns>结果</returns>
        public static bool MakesureLeaveAp(SelvorioModuleHost host, TestingInterfaces.ResultReporter report)
        {
            report.PushNode("Make sure Leave AP");

            // Any status other than APJoined counts as nothing to leave, and the method returns
            // true without sending Leave.
            if (host.Wifi.GetStationStatus() != AcmStaStatusCode.APJoined)
            {
                report.Add(TestingInterfaces.TestOutcome.Warning, "Module is not in AP Joined Status");
                report.PopNode();
                return true;
            }
            if (!host.Wifi.Leave())
            {
                report.Add(TestingInterfaces.TestOutcome.Failed, "Leave AP Failed...");
                report.PopNode();
                return false;
            }
            // After Leave the station must be in WifiOn exactly. This is read right away, with no
            // wait, unlike in SetWifiStatus.
            if (host.Wifi.GetStationStatus() != AcmStaStatusCode.WifiOn)
            {
                report.Add(TestingInterfaces.TestOutcome.Warning, "Leave AP Failed...");
                report.PopNode();
                return false;
            }

            report.Add(TestingInterfaces.TestOutcome.Passed, "Make sure Leave AP Success");
            report.PopNode();
            return true;
        }
        #endregion

    }
}
