using System;
using System.Linq;
using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using TestingInterfaces;
using Xunit;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    /// <summary>AcmCommon's checks on real requests to a module stand-in.</summary>
    public class AcmCommonTests : IDisposable
    {
        readonly Bench bench = new Bench();
        readonly AcmMessageSender sender;
        readonly ResultReporter report = new ResultReporter();

        public AcmCommonTests()
        {
            sender = bench.Host(bench.AddModule(1, null)).Comm.Sender;
        }

        public void Dispose()
        {
            bench.Dispose();
        }

        AcmResponsePack SendWifi(WifiManagementRequestLeafAttribute leaf)
        {
            // The confirmation flag follows sender.NeedConfirmation, so switching it off below
            // changes the requests built here.
            return sender.SendMessage(AcmBuilder.Instance.BuildWifiRequest(leaf, sender.NeedConfirmation), 3000);
        }

        [Fact]
        public void CheckWifiStaStatus_ComparesTheReportedStatus()
        {
            Assert.True(AcmCommon.CheckWifiStaStatus(sender, AcmStaStatusCode.WifiOff, report));
            Assert.Equal(TestOutcome.Passed, report.Entries.Last().Outcome);
            Assert.False(AcmCommon.CheckWifiStaStatus(sender, AcmStaStatusCode.APJoined, report));
            // The message names the status received first, then the one expected.
            Assert.Equal("Get the incorrect STA status WifiOff, Expected APJoined", report.Entries.Last().Message);
            // Depth 0 means the check left no report node open.
            Assert.Equal(0, report.Depth);
        }

        [Fact]
        public void CheckConfirmation_ValidUnsupportedMissingOrNotAskedFor()
        {
            Assert.True(AcmCommon.CheckConfirmation(SendWifi(new WifiManagementRequestLeafAttributeGetStaStatus()), ConfirmationLeaf.ValidMessage, report));
            Assert.Equal(TestOutcome.Passed, report.Entries.Last().Outcome);

            AcmResponsePack unsupported = SendWifi(new WifiManagementRequestLeafAttributeGetApInfo());
            Assert.Equal(ConfirmationLeaf.UnsupportedMessage, AcmCommon.GetConfirmationType(unsupported.Confirmation));
            Assert.False(AcmCommon.CheckConfirmation(unsupported, ConfirmationLeaf.ValidMessage, report));
            Assert.Equal("Get UnsupportedMessage", report.Entries.Last().HintDetail);

            // A null pack is reported as "No Response".
            Assert.False(AcmCommon.CheckConfirmation(null, ConfirmationLeaf.ValidMessage, report));
            Assert.Equal("No Response", report.Entries.Last().Message);

            sender.NeedConfirmation = false;
            int entries = report.Entries.Count;
            Assert.True(AcmCommon.CheckConfirmation(SendWifi(new WifiManagementRequestLeafAttributeGetStaStatus()), ConfirmationLeaf.ValidMessage, report));
            // With confirmation not asked for, the check passes and adds no report entry.
            Assert.Equal(entries, report.Entries.Count);
        }

        [Fact]
        public void CheckReturnCode_BranchLeafAndCode()
        {
            // Leave while not joined: the module answers WifiNotJoin.
            SelvorioControllerMessageResponse leave = SendWifi(new WifiManagementRequestLeafAttributeWifiLeave()).Response;
            Type branch = typeof(BranchResponseWifiManagement);
            Type leaf = typeof(WifiManagementResponseLeafAttributeWifiLeave);

            Assert.True(AcmCommon.CheckReturnCode(leave, branch, leaf, report, AcmReturnCode.WifiNotJoin));
            Assert.False(AcmCommon.CheckReturnCode(leave, branch, leaf, report, AcmReturnCode.Success));
            Assert.Equal("Get Incorrect Response Return Code WifiNotJoin Expect Success", report.Entries.Last().Message);
            Assert.False(AcmCommon.CheckReturnCode(leave, typeof(BranchResponseNetworkManagement), leaf, report, AcmReturnCode.WifiNotJoin));
            Assert.Equal("Branch incorrect in Response Message", report.Entries.Last().Message);
            Assert.False(AcmCommon.CheckReturnCode(leave, branch, typeof(WifiManagementResponseLeafAttributeWifiOn), report, AcmReturnCode.WifiNotJoin));
            Assert.Equal("Leaf incorrect in Response Message", report.Entries.Last().Message);

            SelvorioControllerMessageResponse status = SendWifi(new WifiManagementRequestLeafAttributeGetStaStatus()).Response;
            Assert.False(AcmCommon.CheckReturnCode(status, branch, typeof(WifiManagementResponseLeafAttributeGetStaStatus), report, AcmReturnCode.Success));
            // The STA status response has no return code field, so the check fails even with the
            // right branch and leaf.
            Assert.Equal("No Return Code Field!", report.Entries.Last().Message);
            Assert.Equal(AcmStaStatusCode.WifiOff, AcmCommon.GetResponseLeaf<WifiManagementResponseLeafAttributeGetStaStatus>(status).StaStatusCode);
        }

        [Fact]
        public void VerifySendMessageAndCheckReturn_AnUnsupportedRequestFailsAndTheNodeCloses()
        {
            bool stepRan = false;
            // The response step still runs after the confirmation check fails, and the node is
            // closed again afterwards.
            Assert.False(AcmCommon.VerifySendMessageAndCheckReturn(sender, "Get AP Info",
                () => AcmBuilder.Instance.BuildWifiRequest(new WifiManagementRequestLeafAttributeGetApInfo(), true),
                r => { stepRan = true; return r != null; }, report, 2000));
            Assert.True(stepRan);
            Assert.Equal(0, report.Depth);
            Assert.Contains(report.Entries, r => r.Message == "Did not get the confirmation message with valid");
        }
    }
}
