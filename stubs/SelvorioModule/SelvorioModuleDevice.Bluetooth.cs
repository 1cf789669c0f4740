// Stand-in for a Selvorio module's classic BT and BLE radios (Bluetooth part of the module
// stand-in). Links go to other modules in the same ModuleAir, looked up by MAC:
//   BT:  a Master (or Hybrid) module connects to any module whose BT is on; both ends get a
//        connection status indication; data sent arrives at the peer as a receive indication.
//   BLE: a MasterSlave module connects to an advertising module (which then stops advertising);
//        both ends get a connection status indication (a failed attempt gives the master a
//        "disconnected" one); data sent, or written to a handle, arrives at the peer as a receive
//        indication (by handle for writes). MacAddress.Default asks about / drops every link.
using System;
using System.Collections.Generic;
using System.Linq;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Stubs.SelvorioModule
{
    public partial class SelvorioModuleDevice
    {
        // BT state
        bool btOn = true;
        AcmBtMode btMode = AcmBtMode.Slave;
        readonly List<SelvorioModuleDevice> btLinks = new List<SelvorioModuleDevice>();

        // BLE state
        BleRole bleRole = BleRole.SlaveOnly;
        bool advertising;
        readonly List<SelvorioModuleDevice> bleLinks = new List<SelvorioModuleDevice>();

        #region BT
        BluetoothManagementResponseLeafAttribute HandleBt(BluetoothManagementRequestLeafAttribute leaf, List<Action> after)
        {
            switch (leaf)
            {
                case BluetoothManagementRequestLeafAttributeBtOn _:
                    btOn = true;
                    return new BluetoothManagementResponseLeafAttributeBtOn(AcmReturnCode.Success);
                case BluetoothManagementRequestLeafAttributeBtOff _:
                    foreach (var peer in btLinks.ToList()) BtUnlink(peer, after);
                    btOn = false;
                    return new BluetoothManagementResponseLeafAttributeBtOff(AcmReturnCode.Success);
                case BluetoothManagementRequestLeafAttributeGetBtAddress _:
                    return new BluetoothManagementResponseLeafAttributeGetBtAddress(AcmReturnCode.Success, BtMac);
                case BluetoothManagementRequestLeafAttributeGetBtMode _:
                    return new BluetoothManagementResponseLeafAttributeGetBtMode(AcmReturnCode.Success, btMode);
                case BluetoothManagementRequestLeafAttributeSetBtMode set:
                    if (!Enum.IsDefined(typeof(AcmBtMode), set.BtMode)) return new BluetoothManagementResponseLeafAttributeSetBtMode(AcmReturnCode.BadParameter);
                    btMode = set.BtMode;
                    return new BluetoothManagementResponseLeafAttributeSetBtMode(AcmReturnCode.Success);
                case BluetoothManagementRequestLeafAttributeBtMasterConnect connect:
                    return new BluetoothManagementResponseLeafAttributeBtMasterConnect(BtConnect(connect.RemoteAddress, after));
                case BluetoothManagementRequestLeafAttributeGetBTConnectionStatus status:
                    return new BluetoothManagementResponseLeafAttributeGetBTConnectionStatus(AcmReturnCode.Success,
                        FindLinks(btLinks, status.RemoteBtAddress, true).Any() ? AcmBtConnectionStatus.Connected : AcmBtConnectionStatus.Disconnected);
                case BluetoothManagementRequestLeafAttributeBtDisconnect disconnect:
                    {
                        var peers = FindLinks(btLinks, disconnect.RemoteAddress, true);
                        if (!peers.Any()) return new BluetoothManagementResponseLeafAttributeBtDisconnect(AcmReturnCode.BtNotConnect);
                        foreach (var peer in peers) BtUnlink(peer, after);
                        return new BluetoothManagementResponseLeafAttributeBtDisconnect(AcmReturnCode.Success);
                    }
                case BluetoothManagementRequestLeafAttributeBtSendData send:
                    {
                        if (!btOn) return new BluetoothManagementResponseLeafAttributeBtSendData(AcmReturnCode.BtNotOn, 0);
                        var peer = FindLinks(btLinks, send.RemoteAddress, true).FirstOrDefault();
                        if (peer == null) return new BluetoothManagementResponseLeafAttributeBtSendData(AcmReturnCode.BtNotConnect, 0);
                        byte[] data = send.DataValue.ToArray();
                        after.Add(() => peer.Indicate(new BranchIndicationBluetoothManagement(new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate(BtMac, data))));
                        return new BluetoothManagementResponseLeafAttributeBtSendData(AcmReturnCode.Success, (ushort)data.Length);
                    }
            }
            return null;
        }

        /// <summary>The linked peers matching mac (by their BT or BLE address); Default matches all.</summary>
        List<SelvorioModuleDevice> FindLinks(List<SelvorioModuleDevice> links, MacAddress mac, bool bt)
        {
            if (mac == null || mac == MacAddress.Default) return links.ToList();
            return links.Where(r => (bt ? r.BtMac : r.BleMac) == mac).ToList();
        }

        AcmReturnCode BtConnect(MacAddress remote, List<Action> after)
        {
            if (!btOn) return AcmReturnCode.BtNotOn;
            if (btMode == AcmBtMode.Slave) return AcmReturnCode.Failed;
            var peer = air.FindBt(remote);
            if (peer == null || peer == this || !peer.btOn) return AcmReturnCode.TimeOut;
            if (btLinks.Contains(peer)) return AcmReturnCode.Success;
            btLinks.Add(peer);
            peer.btLinks.Add(this);
            after.Add(() =>
            {
                Indicate(new BranchIndicationBluetoothManagement(new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication(peer.BtMac, AcmBtConnectionStatus.Connected)));
                peer.Indicate(new BranchIndicationBluetoothManagement(new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication(BtMac, AcmBtConnectionStatus.Connected)));
            });
            return AcmReturnCode.Success;
        }

        void BtUnlink(SelvorioModuleDevice peer, List<Action> after)
        {
            btLinks.Remove(peer);
            peer.btLinks.Remove(this);
            after.Add(() =>
            {
                Indicate(new BranchIndicationBluetoothManagement(new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication(peer.BtMac, AcmBtConnectionStatus.Disconnected)));
                peer.Indicate(new BranchIndicationBluetoothManagement(new BluetoothManagementIndicationLeafAttributeBTConnectionStatusIndication(BtMac, AcmBtConnectionStatus.Disconnected)));
            });
        }
        #endregion

        #region BLE
        BluetoothLowEnergyManagementResponseLeafAttribute HandleBle(BluetoothLowEnergyManagementRequestLeafAttribute leaf, List<Action> after)
        {
            switch (leaf)
            {
                case BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress _:
                    return new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress(AcmReturnCode.Success, BleMac);
                case BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet _:
                    return new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet(AcmReturnCode.Success, bleRole);
                case BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet set:
                    if (!Enum.IsDefined(typeof(BleRole), set.Role)) return new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet(AcmReturnCode.BadParameter);
                    bleRole = set.Role;
                    return new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet(AcmReturnCode.Success);
                case BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise _:
                    advertising = true;
                    return new BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise(AcmReturnCode.Success);
                case BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise _:
                    advertising = false;
                    return new BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise(AcmReturnCode.Success);
                case BluetoothLowEnergyManagementRequestLeafAttributeBleConnect connect:
                    return new BluetoothLowEnergyManagementResponseLeafAttributeBleConnect(BleConnect(connect.Address, after));
                case BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus status:
                    return new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus(AcmReturnCode.Success,
                        FindLinks(bleLinks, status.Address, false).Any() ? BleConnectionStatus.Connected : BleConnectionStatus.Disconnected);
                case BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect disconnect:
                    {
                        var peers = FindLinks(bleLinks, disconnect.Address, false);
                        if (!peers.Any()) return new BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect(AcmReturnCode.BtNotConnect);
                        foreach (var peer in peers) BleUnlink(peer, after);
                        return new BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect(AcmReturnCode.Success);
                    }
                case BluetoothLowEnergyManagementRequestLeafAttributeBleSendData send:
                    {
                        var peer = FindLinks(bleLinks, send.Address, false).FirstOrDefault();
                        if (peer == null) return new BluetoothLowEnergyManagementResponseLeafAttributeBleSendData(AcmReturnCode.BtNotConnect, 0);
                        byte[] data = send.Data.ToArray();
                        after.Add(() => peer.Indicate(new BranchIndicationBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate(BleMac, data))));
                        return new BluetoothLowEnergyManagementResponseLeafAttributeBleSendData(AcmReturnCode.Success, (byte)data.Length);
                    }
                case BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle write:
                    {
                        var peer = FindLinks(bleLinks, write.BdAddress, false).FirstOrDefault();
                        if (peer == null) return new BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle(AcmReturnCode.BtNotConnect);
                        byte[] data = write.DataValue.ToArray();
                        ushort handle = write.Handle;
                        after.Add(() => peer.Indicate(new BranchIndicationBluetoothLowEnergyManagement(
                            new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle(BleMac, handle, BleReceiveDataType.WriteType, data))));
                        return new BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle(AcmReturnCode.Success);
                    }
            }
            return null;
        }

        AcmReturnCode BleConnect(MacAddress remote, List<Action> after)
        {
            if (bleRole != BleRole.MasterSlave) return AcmReturnCode.Failed;
            var peer = air.FindBle(remote);
            if (peer == null || peer == this || !peer.advertising)
            {
                after.Add(() => Indicate(new BranchIndicationBluetoothLowEnergyManagement(
                    new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication(remote, BleConnectionStatus.Disconnected))));
                return AcmReturnCode.TimeOut;
            }
            peer.advertising = false;
            bleLinks.Add(peer);
            peer.bleLinks.Add(this);
            after.Add(() =>
            {
                Indicate(new BranchIndicationBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication(peer.BleMac, BleConnectionStatus.Connected)));
                peer.Indicate(new BranchIndicationBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication(BleMac, BleConnectionStatus.Connected)));
            });
            return AcmReturnCode.Success;
        }

        void BleUnlink(SelvorioModuleDevice peer, List<Action> after)
        {
            bleLinks.Remove(peer);
            peer.bleLinks.Remove(this);
            after.Add(() =>
            {
                Indicate(new BranchIndicationBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication(peer.BleMac, BleConnectionStatus.Disconnected)));
                peer.Indicate(new BranchIndicationBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication(BleMac, BleConnectionStatus.Disconnected)));
            });
        }
        #endregion
    }
}
