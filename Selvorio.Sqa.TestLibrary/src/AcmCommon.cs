/*
 * Offers static checks for ACM controller messages exchanged during tests, each recording a pass
 * or fail entry in a ResultReporter and returning a bool. VerifySendMessageAndCheckReturn ties
 * them together: it builds a request, sends it, checks the confirmation with CheckConfirmation,
 * and passes the response to a caller-supplied check. CheckReturnCode and GetResponseLeaf read the
 * branch's Leaf through reflection, so any response branch with a Leaf property can be handled.
 * The indication filters narrow a message sequence to one management branch and leaf type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Selvorio.Host.Messages.ACM;
using Selvorio.Comm.Module;
using TestingInterfaces;
using Selvorio.Sqa.Product;

namespace Selvorio.Sqa.TestLibrary
{
    /// <summary>
    /// Common use class for ACM test
    /// </summary>
    public class AcmCommon
    {
        /// <summary>
        /// Get the confirmation type
        /// </summary>
        public static ConfirmationLeaf GetConfirmationType(SelvorioControllerMessageConfirmation message)
        {
            // The as-cast yields null when Value is another branch, and then the Leaf access
            // throws NullReferenceException.
            var confirmations = message.Value as BranchConfirmationConfirmationMessage;

            return confirmations.Leaf.Leaf;
        }

        /// <summary>
        /// The leaf argument is never read; success always means ConfirmationLeaf.ValidMessage.
        /// A null response fails, and a response that needs no confirmation passes without adding a
        /// report entry.
        /// </summary>
        public static bool CheckConfirmation(AcmResponsePack resp, ConfirmationLeaf leaf, ResultReporter report)
        {
            bool result = true;
            if (resp == null)
            {
                report.Add(TestOutcome.Failed, "No Response");
                return false;
            }
            if (!resp.IsNeedConfirm)
            { return true; }

            if (resp.Confirmation == null)
            {
                report.Add(TestOutcome.Failed, "No Confirmation message received");
                return false;
            }
            // Reaching here means a confirmation is required and present, so the leaf read decides
            // the outcome on its own.
            if (GetConfirmationType(resp.Confirmation) == ConfirmationLeaf.ValidMessage)
            {
                report.Add(TestOutcome.Passed, "Get the Confirmation message with valid", resp.Confirmation.GetDescription());
            }
            else
            {
                report.Add(TestOutcome.Failed, "Did not get the confirmation message with valid", hintDetail: "Get " + GetConfirmationType(resp.Confirmation));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The filter is lazy, so nothing is evaluated until the caller enumerates it. Both the
        /// branch type and the leaf type must match, and a leaf of a type derived from T also
        /// matches because of the is test. The following four methods use the same pattern for
        /// other management branches.
        /// </summary>
        public static IEnumerable<SelvorioControllerMessageIndication> GetWifiIndicationMessage<T>(IEnumerable<SelvorioControllerMessageIndication> messages)
            where T : WifiManagementIndicationLeafAttribute
        {
            return messages.Where(r => r.Value is BranchIndicationWifiManagement && (r.Value as BranchIndicationWifiManagement).Leaf is T);
        }

        public static IEnumerable<SelvorioControllerMessageIndication> GetNetworkIndicationMessage<T>(IEnumerable<SelvorioControllerMessageIndication> messages)
            where T : NetworkManagementIndicationLeafAttribute
        {
            return messages.Where(r => r.Value is BranchIndicationNetworkManagement && (r.Value as BranchIndicationNetworkManagement).Leaf is T);
        }

        public static IEnumerable<SelvorioControllerMessageIndication> GetSystemIndicationMessage<T>(IEnumerable<SelvorioControllerMessageIndication> messages)
            where T : SystemManagementIndicationLeafAttribute
        {
            return messages.Where(r => r.Value is BranchIndicationSystemManagement && (r.Value as BranchIndicationSystemManagement).Leaf is T);
        }

        public static IEnumerable<SelvorioControllerMessageIndication> GetBLEIndicationMessage<T>(IEnumerable<SelvorioControllerMessageIndication> messages)
            where T : BluetoothLowEnergyManagementIndicationLeafAttribute
        {
            return messages.Where(r => r.Value is BranchIndicationBluetoothLowEnergyManagement && (r.Value as BranchIndicationBluetoothLowEnergyManagement).Leaf is T);
        }

        public static IEnumerable<SelvorioControllerMessageIndication> GetBtIndicationMessage<T>(IEnumerable<SelvorioControllerMessageIndication> messages)
            where T : BluetoothManagementIndicationLeafAttribute
        {
            return messages.Where(r => r.Value is BranchIndicationBluetoothManagement && (r.Value as BranchIndicationBluetoothManagement).Leaf is T);
        }

        /// <summary>
        /// Check the Acm Response Message
        /// </summary>
        public static bool CheckReturnCode(SelvorioControllerMessageResponse response, Type branch, Type leaf, ResultReporter report, AcmReturnCode expectedCode)
        {
            bool result = true;
            BranchResponse rt = response.Value;
            // The branch check is an exact type comparison, so a subclass of the expected branch
            // is reported as incorrect.
            if (rt.GetType() != branch)
            {
                report.Add(TestOutcome.Failed, "Branch incorrect in Response Message", string.Format("Expected {0}, Got {1}", branch.Name, rt.GetType().Name));
                return false;
            }

            // First throws InvalidOperationException when the branch has no Leaf property, and
            // that exception is not caught here.
            PropertyInfo lp = rt.GetType().GetProperties().First(r => r.Name == "Leaf");
            object leafData = lp.GetValue(rt, null);
            // As with the branch, the leaf must be exactly the given type.
            if (leafData.GetType() != leaf)
            {
                result = false;
                report.Add(TestOutcome.Failed, "Leaf incorrect in Response Message", string.Format("Expected {0}, Got {1}", leaf.Name, leafData.GetType().Name));
                return result;
            }

            // FirstOrDefault is used here because a leaf without a ReturnCode property is reported
            // as a failure rather than thrown.
            PropertyInfo pi = leafData.GetType().GetProperties().FirstOrDefault(r => r.Name == "ReturnCode");
            if (pi == null)
            {
                report.Add(TestOutcome.Failed, "No Return Code Field!");
                return false;
            }

            // The stored value must unbox to AcmReturnCode, or the cast throws.
            AcmReturnCode retValue = (AcmReturnCode)pi.GetValue(leafData, null);
            if (retValue == expectedCode)
            {
                report.Add(TestOutcome.Passed, "Get Correct Response Return Code " + expectedCode);
            }
            else
            {
                result = false;
                report.Add(TestOutcome.Failed, "Get Incorrect Response Return Code " + retValue + " Expect " + expectedCode);
            }
            return result;
        }

        public static bool VerifySendMessageAndCheckReturn(AcmMessageSender sender, string messageName, Func<SelvorioControllerMessageRequest> buildRequest,
            Func<SelvorioControllerMessageResponse, bool> verifyStep, ResultReporter report, uint timeout = 10000)
        {
            bool result = true;
            // The node pushed here is popped after the try/catch, so it is closed on the success
            // path and on the exception path alike.
            report.PushNode(string.Format("Verify Send {0} Message and Check Return", messageName));

            var request = buildRequest();
            report.Add(TestOutcome.Info, string.Format("Send {0} Message", messageName), request.GetDescription());

            try
            {
                // SendMessage receives timeout as given; the default is 10000.
                var resp = sender.SendMessage(request, timeout);
                // The result of CheckConfirmation is accumulated rather than returned, so the
                // verifyStep below still runs when the confirmation check fails. A null resp makes
                // the resp.Response access throw, and the catch below handles it.
                if (!CheckConfirmation(resp, ConfirmationLeaf.ValidMessage, report))
                {
                    result = false;
                }

                // The bitwise &= keeps a false from the confirmation check even when verifyStep
                // returns true.
                result &= verifyStep(resp.Response);
            }
            catch (Exception exception)
            {
                // Any exception, including one thrown inside verifyStep, is reported here as a
                // send failure.
                report.Add(TestOutcome.Failed, "Failed to Send Message, check the timeout or baudrate", exception.ToString());
                result = false;
            }

            report.PopNode();
            return result;
        }

        public static T GetResponseLeaf<T>(SelvorioControllerMessageResponse response)
        {
            BranchResponse rt = response.Value;

            // Uses the same reflection lookup as CheckReturnCode, but without a type check, so a
            // leaf that is not T throws InvalidCastException at the cast below.
            PropertyInfo lp = rt.GetType().GetProperties().First(r => r.Name == "Leaf");
            object leafData = lp.GetValue(rt, null);

            return (T)leafData;
        }

        public static bool CheckWifiStaStatus(AcmMessageSender sender, AcmStaStatusCode code, ResultReporter report)
        {
            // The message name carries leading and trailing spaces, and they appear in the report
            // text as written.
            return VerifySendMessageAndCheckReturn(sender, " Get STA Status ",
                () => { return Selvorio.Sqa.Product.AcmBuilder.Instance.BuildWifiGetStaStatusRequest(sender.NeedConfirmation); },
                (r) =>
                {
                    // If the response is not a Wi-Fi branch or not a GetStaStatus leaf, one of the
                    // as-casts gives null and the access throws. The caller's catch then reports
                    // this as a send failure.
                    var ic = r.Value as BranchResponseWifiManagement;
                    var sc = (ic.Leaf as WifiManagementResponseLeafAttributeGetStaStatus).StaStatusCode;
                    if (sc == code)
                    {
                        report.Add(TestOutcome.Passed, "Get the expected STA status " + code);
                        return true;
                    }
                    else
                    {
                        report.Add(TestOutcome.Failed, "Get the incorrect STA status " + sc + ", Expected " + code);
                        return false;
                    }
                }, report);
        }
    }
}
