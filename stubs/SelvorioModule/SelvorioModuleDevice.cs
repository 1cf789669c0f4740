// Stand-in for a Selvorio Wi-Fi/BT/BLE module (ALX.../EBLUE5088) answering ACM on its UART.
// It reads request frames, parses them with 006's SelvorioControllerMessage.StaticUnpack, and
// answers with 006 messages: a confirmation when the request's CFM bit asks for one (ValidMessage,
// or UnsupportedMessage for a leaf it does not handle, or InvalidMessage for a frame that does not
// parse), then the response worked out from its state, then any indications the request causes.
// State kept: UART baud rate, Wi-Fi on/joined/soft AP, IP configuration, sockets (real loopback
// sockets, see the Network part), BT mode and links, BLE role, advertising and links (see the
// Bluetooth part). A new baud rate takes effect after the response has gone out at the old one.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Stubs.SelvorioModule
{
    public partial class SelvorioModuleDevice : IDisposable
    {
        static readonly uint[] BaudRates = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };
        /// <summary>A frame is its Length field plus this many bytes, as 006 packs it.</summary>
        static readonly int LengthOverhead = new SelvorioControllerMessageConfirmation().Pack().Length - new SelvorioControllerMessageConfirmation().Length;

        readonly ModuleAir air;
        readonly List<byte> rxBuffer = new List<byte>();
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Thread worker;
        byte indicationId;

        public string Name { get; private set; }
        public MacAddress WifiMac { get; private set; }
        public MacAddress BtMac { get; private set; }
        public MacAddress BleMac { get; private set; }
        public uint BaudRate { get; private set; }
        /// <summary>The PC end of the module's ACM UART; wrap it in a BuiltInSerialPort.</summary>
        public ModuleUart Uart { get; private set; }

        // Wi-Fi state
        AcmStaStatusCode staStatus = AcmStaStatusCode.WifiOff;
        AcmWifiInterface wifiInterface = AcmWifiInterface.NoInterface;
        AccessPoint joinedAp;
        AccessPoint softAp;

        /// <summary>
        /// A module named name; its Wi-Fi, BT and BLE addresses are macBase, +1 and +2.
        /// </summary>
        public SelvorioModuleDevice(ModuleAir air, string name, long macBase, uint baudRate = 115200)
        {
            this.air = air;
            Name = name;
            WifiMac = new MacAddress(macBase);
            BtMac = new MacAddress(macBase + 1);
            BleMac = new MacAddress(macBase + 2);
            BaudRate = baudRate;
            Uart = new ModuleUart(this, name, (int)baudRate);
            air.Register(this);
            worker = new Thread(Work) { IsBackground = true, Name = "module " + name };
            worker.Start();
        }

        public void Dispose()
        {
            work.CompleteAdding();
            lock (air.Sync) CloseAllSockets();
        }

        internal void Receive(byte[] bytes)
        {
            Post(() => OnBytes(bytes));
        }

        internal void Post(Action action)
        {
            if (!work.IsAddingCompleted)
            {
                try { work.Add(action); } catch (InvalidOperationException) { }
            }
        }

        void Work()
        {
            foreach (var action in work.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("module " + Name + ": " + ex);
                }
            }
        }

        #region framing
        void OnBytes(byte[] bytes)
        {
            rxBuffer.AddRange(bytes);
            while (rxBuffer.Count >= 5)
            {
                // Frame: version, id, opcode, length (2, big-endian), ... checksum.
                int total = ((rxBuffer[3] << 8) | rxBuffer[4]) + LengthOverhead;
                if ((rxBuffer[0] & 0xE0) != 0x20 || rxBuffer[2] != (byte)OpCode.Request || total < 8 || total > 4096)
                {
                    rxBuffer.RemoveAt(0);
                    continue;
                }
                if (rxBuffer.Count < total)
                {
                    break;
                }
                byte[] frame = rxBuffer.Take(total).ToArray();
                rxBuffer.RemoveRange(0, total);
                lock (air.Sync)
                {
                    OnFrame(frame);
                }
            }
        }

        void OnFrame(byte[] frame)
        {
            bool confirm = (frame[0] & 0x01) != 0;
            byte id = frame[1];
            SelvorioControllerMessageRequest request;
            try
            {
                request = (SelvorioControllerMessageRequest)SelvorioControllerMessage.StaticUnpack(new EndianBinaryReader(new MemoryStream(frame), Endianness.Big));
            }
            catch (Exception)
            {
                if (confirm) Confirm(id, new ConfirmationLeafAttributeInvalidMessage());
                return;
            }

            var after = new List<Action>();
            BranchResponse response = Handle(request.Value, after);
            if (response == null)
            {
                if (confirm) Confirm(id, new ConfirmationLeafAttributeUnsupportedMessage());
                return;
            }
            if (confirm) Confirm(id, new ConfirmationLeafAttributeValidMessage());
            Send(new SelvorioControllerMessageResponse(new AcmVersion(), id, response, 0));
            after.ForEach(a => a());
        }

        void Confirm(byte id, ConfirmationLeafAttribute leaf)
        {
            Send(new SelvorioControllerMessageConfirmation(new AcmVersion(), id, new BranchConfirmationConfirmationMessage(leaf), 0));
        }

        void Send(SelvorioControllerMessage message)
        {
            Uart.Deliver(message.Pack());
        }

        /// <summary>Sends an indication to this module's host (any thread; serialised by the UART).</summary>
        internal void Indicate(BranchIndication branch)
        {
            byte id;
            lock (rxBuffer) id = ++indicationId;
            Send(new SelvorioControllerMessageIndication(new AcmVersion(), id, branch, 0));
        }
        #endregion

        /// <summary>
        /// The response branch for a request, or null for a request this module does not handle.
        /// Actions put in after run once the response has been sent.
        /// </summary>
        BranchResponse Handle(BranchRequest branch, List<Action> after)
        {
            switch (branch)
            {
                case BranchRequestSystemManagement s:
                    var sys = HandleSystem(s.Leaf, after);
                    return sys == null ? null : new BranchResponseSystemManagement(sys);
                case BranchRequestWifiManagement w:
                    var wifi = HandleWifi(w.Leaf, after);
                    return wifi == null ? null : new BranchResponseWifiManagement(wifi);
                case BranchRequestNetworkManagement n:
                    var net = HandleNetwork(n.Leaf, after);
                    return net == null ? null : new BranchResponseNetworkManagement(net);
                case BranchRequestBluetoothManagement b:
                    var bt = HandleBt(b.Leaf, after);
                    return bt == null ? null : new BranchResponseBluetoothManagement(bt);
                case BranchRequestBluetoothLowEnergyManagement l:
                    var ble = HandleBle(l.Leaf, after);
                    return ble == null ? null : new BranchResponseBluetoothLowEnergyManagement(ble);
            }
            return null;
        }

        #region system
        SystemManagementResponseLeafAttribute HandleSystem(SystemManagementRequestLeafAttribute leaf, List<Action> after)
        {
            switch (leaf)
            {
                case SystemManagementRequestLeafAttributeGetUartBaudRate _:
                    return new SystemManagementResponseLeafAttributeGetUartBaudRate(BaudRate);
                case SystemManagementRequestLeafAttributeSetUartBaudRate set:
                    if (!BaudRates.Contains(set.UartBaudRate))
                    {
                        return new SystemManagementResponseLeafAttributeSetUartBaudRate(AcmReturnCode.BadParameter);
                    }
                    after.Add(() => BaudRate = set.UartBaudRate);
                    return new SystemManagementResponseLeafAttributeSetUartBaudRate(AcmReturnCode.Success);
            }
            return null;
        }
        #endregion

        #region wifi
        WifiManagementResponseLeafAttribute HandleWifi(WifiManagementRequestLeafAttribute leaf, List<Action> after)
        {
            switch (leaf)
            {
                case WifiManagementRequestLeafAttributeWifiOn _:
                    if (staStatus != AcmStaStatusCode.WifiOff)
                    {
                        return new WifiManagementResponseLeafAttributeWifiOn(AcmReturnCode.WifiAlreadyOn);
                    }
                    staStatus = AcmStaStatusCode.WifiOn;
                    wifiInterface = AcmWifiInterface.Station;
                    return new WifiManagementResponseLeafAttributeWifiOn(AcmReturnCode.Success);
                case WifiManagementRequestLeafAttributeWifiOff _:
                    LeaveAp();
                    StopSoftAp();
                    staStatus = AcmStaStatusCode.WifiOff;
                    wifiInterface = AcmWifiInterface.NoInterface;
                    return new WifiManagementResponseLeafAttributeWifiOff(AcmReturnCode.Success);
                case WifiManagementRequestLeafAttributeWifiJoin join:
                    return new WifiManagementResponseLeafAttributeWifiJoin(Join(join));
                case WifiManagementRequestLeafAttributeWifiLeave _:
                    if (staStatus != AcmStaStatusCode.APJoined)
                    {
                        return new WifiManagementResponseLeafAttributeWifiLeave(AcmReturnCode.WifiNotJoin);
                    }
                    LeaveAp();
                    return new WifiManagementResponseLeafAttributeWifiLeave(AcmReturnCode.Success);
                case WifiManagementRequestLeafAttributeGetStaStatus _:
                    return new WifiManagementResponseLeafAttributeGetStaStatus(staStatus);
                case WifiManagementRequestLeafAttributeGetWifiMacAddress _:
                    return new WifiManagementResponseLeafAttributeGetWifiMacAddress(AcmReturnCode.Success, WifiMac);
                case WifiManagementRequestLeafAttributeGetInterface _:
                    return new WifiManagementResponseLeafAttributeGetInterface(wifiInterface);
                case WifiManagementRequestLeafAttributeSetupApMode ap:
                    return new WifiManagementResponseLeafAttributeSetupApMode(SetupAp(ap));
            }
            return null;
        }

        static string Text(IEnumerable<byte> bytes, int length)
        {
            return Encoding.ASCII.GetString(bytes.Take(length).ToArray());
        }

        AcmReturnCode Join(WifiManagementRequestLeafAttributeWifiJoin join)
        {
            if (staStatus == AcmStaStatusCode.WifiOff) return AcmReturnCode.WifiNotOn;
            if (staStatus == AcmStaStatusCode.APJoined) return AcmReturnCode.WifiAlreadyJoin;
            if (wifiInterface == AcmWifiInterface.Ap) return AcmReturnCode.WifiAlreadySetAp;
            var ap = air.FindAccessPoint(Text(join.Ssid, join.SsidLength));
            if (ap == null) return AcmReturnCode.Failed;
            if (ap.Security != WifiSecurityCode.Open &&
                (join.SecurityMode != ap.Security || Text(join.Password, join.PasswordLength) != ap.Password))
            {
                return AcmReturnCode.Failed;
            }
            joinedAp = ap;
            staStatus = AcmStaStatusCode.APJoined;
            if (dhcp)
            {
                TakeDhcpLease();
            }
            return AcmReturnCode.Success;
        }

        void LeaveAp()
        {
            if (joinedAp == null) return;
            CloseAllSockets();
            joinedAp = null;
            staStatus = AcmStaStatusCode.WifiOn;
            if (dhcp)
            {
                ClearIp();
            }
        }

        AcmReturnCode SetupAp(WifiManagementRequestLeafAttributeSetupApMode ap)
        {
            if (staStatus == AcmStaStatusCode.WifiOff) return AcmReturnCode.WifiNotOn;
            if (wifiInterface == AcmWifiInterface.Ap) return AcmReturnCode.WifiAlreadySetAp;
            if (ap.Channel > 14) return AcmReturnCode.WifiBadChannel;
            LeaveAp();
            softAp = new AccessPoint(Text(ap.Ssid, ap.SsidLength), ap.SecurityMode, Text(ap.Password, ap.PasswordLength));
            if (ap.IPAddress != IpAddress.Default)
            {
                // The AP's DHCP server hands out loopback, the only network here.
                softAp.Gateway = ap.IPAddress;
                softAp.SubnetMask = ap.SubMask;
                ip = ap.IPAddress;
                mask = ap.SubMask;
                gateway = ap.Gateway;
            }
            air.AddAccessPoint(softAp);
            wifiInterface = AcmWifiInterface.Ap;
            return AcmReturnCode.Success;
        }

        void StopSoftAp()
        {
            if (softAp == null) return;
            air.RemoveAccessPoint(softAp);
            softAp = null;
        }
        #endregion
    }
}
