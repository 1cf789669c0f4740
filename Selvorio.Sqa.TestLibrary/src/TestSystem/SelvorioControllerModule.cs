/*
 * Describes one controller module: its index, product, bus and control mode, and its host
 * connection. It also keeps its UART port list, its connected-AP list and an optional power port.
 * The Bluetooth, BLE and Wi-Fi MAC addresses are fetched from Host the first time each is read and
 * cached after that. Host is created only when a host port is passed to the constructor, so
 * anything that reaches through Host needs one. SetPower delegates to the power port, and Clean
 * asks the host to clean up, discarding any error.
 */
using System.Collections.Generic;
using System.Reflection;

using Selvorio.Comm.SelvorioPowerRelay;
using Selvorio.Comm.SerialPort;
using Utilities;
using Selvorio.Sqa.Product;

namespace Selvorio.Sqa.TestLibrary.TestSystem
{
    public class SelvorioControllerModule
    {
        #region properties
        public ushort deviceIndex { get; private set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public SelvorioProductId ProductId { get; private set; }
        /// <summary>
        /// 模块总线
        /// </summary>
        public SelvorioControlBus ControlBus { get; private set; }
        /// <summary>
        /// 模块控制模式
        /// </summary>
        public SelvorioControlMode ControlMode { get; private set; }
        /// <summary>
        /// 模块host
        /// </summary>
        public SelvorioModuleHost Host { get; private set; }
        /// <summary>
        /// uart
        /// </summary>
        public List<SerialPortBase> UartPorts { get; private set; }

        public List<WirelessAp> ApConnected { get; private set; }
        
        MacAddress btMac;
        MacAddress bleMac;
        MacAddress wifiMac;

        public MacAddress BleMac
        {
            get 
            {
                // The address is cached only once it is non-null. A null result from GetMacAddress
                // leads to a new query on the next read. Reading this with no Host fails, since
                // Host is only set when a host port was given.
                if (bleMac == null)
                {
                    bleMac = Host.Ble.GetMacAddress();
                }
                return  bleMac;
            }
        }

        public MacAddress BtMac {
            get
            {
                if (btMac == null)
                {
                    btMac = Host.Bt.GetMacAddress();
                }
                return btMac;
            }
        }

        public MacAddress WifiMac
        {
            get
            {
                if (wifiMac == null)
                {
                    wifiMac = Host.Wifi.GetMacAddress();
                }
                return wifiMac;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Only code in the same assembly can construct this. Every optional argument can be left
        /// out, and the module then has an empty UART list, no Host and no power port.
        /// </summary>
        internal SelvorioControllerModule(ushort deviceIndex, SelvorioProductId productId, SelvorioControlBus controlBus, SelvorioControlMode controlMode, 
                                        SerialPortBase hostPort = null, IEnumerable<SerialPortBase> uartPorts = null, 
                                        SelvorioPowerPort power=null)
        {
            this.deviceIndex = deviceIndex;
            ProductId = productId;
            ControlBus = controlBus;
            ControlMode = controlMode;
            UartPorts = new List<SerialPortBase>();
            if (uartPorts != null)
            {
                UartPorts.SetEntries(uartPorts);
            }
            if (hostPort != null)
            {
                // The host communication layer wraps hostPort and uses the same control mode
                // stored in ControlMode.
                Host = new SelvorioModuleHost(new SelvorioModuleHostComm(hostPort, controlMode));
            }

            // The list starts empty. It is created here so callers can add to it without a null
            // check.
            ApConnected = new List<WirelessAp>();

            this.power = power;
        }
        #endregion

        #region Power Actions
        /// <summary>
        /// Set only by the constructor. Its value decides whether SetPower works or throws.
        /// </summary>
        private SelvorioPowerPort power = null;
        /// <summary>
        /// Power The Module
        /// </summary>
        /// <param name="isOn">true: Power On, false: Power Off</param>
        public void SetPower(bool isOn)
        {
            // With no power device connected it throws; otherwise the relay is switched to isOn.
            if (this.power == null)
            {
                throw new SelvorioInvalidOperationException("No Power Supply Device Connected");
            }
            this.power.SetPower(isOn);
        }
        #endregion

        #region Cleanup
        internal void Clean()
        {
            try
            {
                // Any exception from Host.Clean is discarded, and so is the failure when no Host
                // was created, so Clean never throws.
                Host.Clean();
            }
            catch
            {
            }
        }
        #endregion
    }
}
