using System;
using System.Linq;

using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// Classic Bluetooth management: on/off, master/slave mode, connect, send. Data from a peer
    /// comes as an indication and is raised as DataReceived.
    /// </summary>
    public class SelvorioModuleBt : SelvorioModuleHostPart
    {
        public event EventHandler<SelvorioModuleBtReceiveDataEventArgs> DataReceived;

        public SelvorioModuleBt(SelvorioModuleHostComm comm)
            : base(comm)
        {
        }

        /// <summary>
        /// The BT address, or null when the module does not give it.
        /// </summary>
        public MacAddress GetMacAddress()
        {
            var leaf = Send<BluetoothManagementResponseLeafAttributeGetBtAddress>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeGetBtAddress(), NeedConfirmation));
            // A missing leaf and a non-Success return code both give null.
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success ? leaf.BtAddress : null;
        }

        public bool IsConnected(MacAddress remote)
        {
            var leaf = Send<BluetoothManagementResponseLeafAttributeGetBTConnectionStatus>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeGetBTConnectionStatus(remote), NeedConfirmation));
            // Any failure to get the status counts as not connected. No exception is thrown.
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success && leaf.ConnectionStatus == AcmBtConnectionStatus.Connected;
        }

        public bool Disconnect(MacAddress remote)
        {
            var leaf = Send<BluetoothManagementResponseLeafAttributeBtDisconnect>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeBtDisconnect(remote), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        public bool MasterConnect(MacAddress remote)
        {
            var leaf = Send<BluetoothManagementResponseLeafAttributeBtMasterConnect>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeBtMasterConnect(remote), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        /// <summary>
        /// True in Master or Hybrid mode (the module may start connections).
        /// </summary>
        public bool IsModeMaster()
        {
            // SendForValue throws SelvorioException on a refused request. Every mode except Slave
            // counts as master, including Hybrid.
            var leaf = SendForValue<BluetoothManagementResponseLeafAttributeGetBtMode>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeGetBtMode(), NeedConfirmation));
            return leaf.BtMode != AcmBtMode.Slave;
        }

        public bool SetModeMaster(bool isMaster)
        {
            // true sets Master, not Hybrid, even though IsModeMaster also treats Hybrid as master.
            var request = new BluetoothManagementRequestLeafAttributeSetBtMode(isMaster ? AcmBtMode.Master : AcmBtMode.Slave);
            var leaf = Send<BluetoothManagementResponseLeafAttributeSetBtMode>(Builder.BuildBtRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        public bool SetBtOnOffStatus(bool on)
        {
            AcmReturnCode? code;
            if (on)
            {
                var leaf = Send<BluetoothManagementResponseLeafAttributeBtOn>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeBtOn(), NeedConfirmation));
                // A refused request leaves code null, which never equals Success, so the method
                // returns false.
                code = leaf == null ? (AcmReturnCode?)null : leaf.ReturnCode;
            }
            else
            {
                var leaf = Send<BluetoothManagementResponseLeafAttributeBtOff>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeBtOff(), NeedConfirmation));
                code = leaf == null ? (AcmReturnCode?)null : leaf.ReturnCode;
            }
            return code == AcmReturnCode.Success;
        }

        /// <summary>
        /// Sends data to a connected peer, waiting up to timeout ms. A refused request gives
        /// ReturnCode Failed and nothing sent.
        /// </summary>
        public SendDataRsp SendData(MacAddress remote, byte[] data, uint timeout)
        {
            // The timeout applies to this call only. Comm.Timeout is left as it is for other
            // requests.
            var leaf = Send<BluetoothManagementResponseLeafAttributeBtSendData>(Builder.BuildBtRequest(new BluetoothManagementRequestLeafAttributeBtSendData(remote, data), NeedConfirmation), timeout);
            // A missing leaf is reported like a refusal, Failed with 0 bytes sent.
            return leaf == null ? new SendDataRsp(AcmReturnCode.Failed, 0) : new SendDataRsp(leaf.ReturnCode, leaf.LengthSent);
        }

        protected override void OnIndication(SelvorioControllerMessageIndication indication)
        {
            var branch = indication.Value as BranchIndicationBluetoothManagement;
            // A non-BT indication or another BT leaf gives null data, and nothing is raised.
            var data = branch == null ? null : branch.Leaf as BluetoothManagementIndicationLeafAttributeBtReceiveIndicate;
            // The handler is copied to a local, so an unsubscribe at the same moment cannot cause
            // a NullReferenceException.
            var handler = DataReceived;
            if (data != null && handler != null)
            {
                handler(this, new SelvorioModuleBtReceiveDataEventArgs(data.RemoteAddress, data.DataValue.ToArray()));
            }
        }

        internal override void Clean()
        {
            // Unsubscribing from the sender comes before clearing DataReceived, so no indication
            // can arrive after the subscribers are dropped.
            base.Clean();
            DataReceived = null;
        }
    }
}
