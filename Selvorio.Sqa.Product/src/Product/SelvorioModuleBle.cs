using System;
using System.Linq;

using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// BLE management: role, advertising, connect, send and write by handle. Link changes and
    /// data written to a handle come as indications and are raised as events.
    /// </summary>
    public class SelvorioModuleBle : SelvorioModuleHostPart
    {
        public event EventHandler<SelvorioModuleBleReceiveDataByHandleEventArgs> DataReceivedByHandle;
        public event EventHandler<SelvorioModuleBleConnectedEventArgs> ConnectionStatusChanged;

        public SelvorioModuleBle(SelvorioModuleHostComm comm)
            : base(comm)
        {
        }

        /// <summary>
        /// The BLE address, or null when the module does not give it.
        /// </summary>
        public MacAddress GetMacAddress()
        {
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress(), NeedConfirmation));
            // A missing leaf and a non-Success return code both give null, so a null result does
            // not say which one happened.
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success ? leaf.BleAddress : null;
        }

        /// <summary>
        /// Whether the link to remote is up; MacAddress.Default asks about any link.
        /// </summary>
        public bool IsConnected(MacAddress remote)
        {
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus(remote), NeedConfirmation));
            // Any failure to get the status counts as not connected, so this never throws for a
            // refused request.
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success && leaf.ConnectionStatus == BleConnectionStatus.Connected;
        }

        /// <summary>
        /// Drops the link to remote; MacAddress.Default drops every link.
        /// </summary>
        public bool Disconnect(MacAddress remote)
        {
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect(remote), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        /// <summary>
        /// Connects to an advertising slave (public address type), trying for duration seconds.
        /// </summary>
        public bool MasterConnect(MacAddress remote, byte duration)
        {
            // The 0 passed before duration is the address type. The duration is a byte, so the
            // longest attempt is 255 seconds.
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeBleConnect>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeBleConnect(remote, 0, duration), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        public bool IsRoleMaster()
        {
            // SendForValue throws SelvorioException when the module refuses the request, unlike
            // the Send-based calls in this class. The leaf's ReturnCode is not checked.
            var leaf = SendForValue<BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet(), NeedConfirmation));
            // Only MasterSlave counts as master, so SlaveOnly and any other role give false.
            return leaf.Role == BleRole.MasterSlave;
        }

        public bool SetRoleMaster(bool isMaster)
        {
            // false asks for SlaveOnly, which is the value IsRoleMaster treats as not master.
            var request = new BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet(isMaster ? BleRole.MasterSlave : BleRole.SlaveOnly);
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet>(Builder.BuildBleRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        public bool SetAdvertiseStatus(bool on)
        {
            AcmReturnCode? code;
            if (on)
            {
                var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise(), NeedConfirmation));
                // A refused request leaves code null. Null never equals Success, so the method
                // returns false.
                code = leaf == null ? (AcmReturnCode?)null : leaf.ReturnCode;
            }
            else
            {
                var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise(), NeedConfirmation));
                code = leaf == null ? (AcmReturnCode?)null : leaf.ReturnCode;
            }
            return code == AcmReturnCode.Success;
        }

        /// <summary>
        /// Sends data to a connected peer. A refused request gives ReturnCode Failed and nothing
        /// sent.
        /// </summary>
        public SendDataRsp SendData(MacAddress remote, byte[] data)
        {
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeBleSendData>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeBleSendData(remote, data), NeedConfirmation));
            // A missing leaf is reported like a refusal, Failed with 0 bytes sent, so callers only
            // need to check ReturnCode.
            return leaf == null ? new SendDataRsp(AcmReturnCode.Failed, 0) : new SendDataRsp(leaf.ReturnCode, leaf.LengthSent);
        }

        /// <summary>
        /// Writes data to an attribute handle of a connected peer.
        /// </summary>
        public bool SetDataByHandle(MacAddress remote, ushort handle, byte[] data)
        {
            var leaf = Send<BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle>(Builder.BuildBleRequest(new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle(remote, handle, data), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        protected override void OnIndication(SelvorioControllerMessageIndication indication)
        {
            var branch = indication.Value as BranchIndicationBluetoothLowEnergyManagement;
            if (branch == null)
            {
                return;
            }
            // Each indication raises at most one event, because the connection-status branch
            // returns before the data check.
            var status = branch.Leaf as BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication;
            if (status != null)
            {
                // The handler is copied to a local first, so an unsubscribe between the null check
                // and the call cannot cause a NullReferenceException.
                var handler = ConnectionStatusChanged;
                if (handler != null)
                {
                    handler(this, new SelvorioModuleBleConnectedEventArgs(status.Address, status.ConnectionStatus == BleConnectionStatus.Connected));
                }
                return;
            }
            var data = branch.Leaf as BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle;
            if (data != null)
            {
                var handler = DataReceivedByHandle;
                if (handler != null)
                {
                    // ToArray gives each raised event an array of its own, apart from the
                    // indication's data.
                    handler(this, new SelvorioModuleBleReceiveDataByHandleEventArgs(data.BdAddress, data.Handle, data.DataValue.ToArray()));
                }
            }
        }

        internal override void Clean()
        {
            // Unsubscribing from the sender comes first, so no indication can raise an event after
            // the subscriber lists are cleared.
            base.Clean();
            DataReceivedByHandle = null;
            ConnectionStatusChanged = null;
        }
    }
}
