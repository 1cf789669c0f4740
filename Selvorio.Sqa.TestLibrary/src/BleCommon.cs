/*
 * Helps BLE tests set module roles and connect or disconnect a master and slave, checking each
 * step through the modules' ConnectionStatusChanged events. CaptureIndicationReceice subscribes
 * two handlers that write the latest address and status into shared static fields. It must be
 * called before the connect or disconnect that produces the events. VerifyConnIndication or
 * VerifyMasterConnFailIndication then poll those fields for up to 8000 ms, unsubscribe the
 * handlers and restore the fields to MacAddress.Default and false. Because this state is static,
 * only one master/slave pair can be followed at a time. Each public method pushes a report node
 * and pops it before every return.
 */
using System.Collections.Generic;
using System.Linq;

using Utilities;
using Selvorio.Comm.Module;
using TestingInterfaces;
using Selvorio.Sqa.TestLibrary.TestSystem;
using Selvorio.Sqa.Product;
using System.Threading;

namespace Selvorio.Sqa.TestLibrary
{
    public class BleCommon
    {
        #region
        /// <summary>
        /// The handlers Set this event and CaptureIndicationReceice Resets it.
        /// </summary>
        private static AutoResetEvent receive = new AutoResetEvent(false);
        /// <summary>
        /// The following four fields hold the last address and connection flag reported to the
        /// master and slave handlers. MacAddress.Default and false are the values the verify
        /// methods restore, and a new capture relies on these values already being in place.
        /// </summary>
        private static MacAddress MasterDesMac = MacAddress.Default;
        private static MacAddress SlaveDesMac = MacAddress.Default;
        private static bool MasterConnStatus = false;
        private static bool SlaveConnStatus = false;
        #endregion

        #region Public APIs

        /// <summary>
        /// Set the Module to Master/Slave Role
        /// </summary>
        public static bool SetRoleMaster(SelvorioControllerModule module, bool isMaster, ResultReporter reporter)
        {
            // When isMaster is true the label reads "Master/Slave", otherwise "Slave".
            reporter.PushNode("Set Module " + SerialPortCommon.GetSertialPortName(module) + " to " + (isMaster ? "Master/Slave" : "Slave") + " Mode");

            // If the role already matches, the method returns early and the change and the reset
            // wait are skipped.
            if (isMaster == module.Host.Ble.IsRoleMaster())
            {
                reporter.Add(TestOutcome.Passed, "The Module is already in " + (isMaster ? "Master/Slave" : "Slave") + " Mode");
                reporter.PopNode();
                return true;
            }

            if (module.Host.Ble.SetRoleMaster(isMaster))
            {
                #region for eblue module, reset it now....for the sync issue only for 5088
                reporter.Add(TestOutcome.Passed, "Set the Module Role Successfully");
                // WaitForReset pauses only for EBLUE5088 modules.
                WaitForReset(reporter, module);

                #endregion
            }
            else
            {
                reporter.Add(TestOutcome.Failed, "Failed to set module Role");
                reporter.PopNode();
                return false;
            }


            reporter.PopNode();
            // The result comes from reading the role back from the module again, not from the
            // return value of SetRoleMaster.
            return isMaster == module.Host.Ble.IsRoleMaster();
        }

        /// <summary>
        /// Macth the Master and Slave Module
        /// </summary>
        public static bool ConnectModule(SelvorioControllerModule master, SelvorioControllerModule slave, byte duration, ResultReporter reporter)
        {
            reporter.PushNode(string.Format("Connect from master {0} to slave {1}", SerialPortCommon.GetSertialPortName(master), SerialPortCommon.GetSertialPortName(slave)));

            // An existing slave connection, as reported for MacAddress.Default, is torn down
            // before advertising.
            if (slave.Host.Ble.IsConnected(MacAddress.Default))
            {
                reporter.Add(TestOutcome.Info, "Slave " + SerialPortCommon.GetSertialPortName(slave) + " is already connected, disconnect it first");
                // The handlers are subscribed before Disconnect so that the down indications it
                // produces are not missed.
                CaptureIndicationReceice(master, slave);
                if (!slave.Host.Ble.Disconnect(MacAddress.Default))
                {
                    reporter.Add(TestOutcome.Failed, string.Format("Slave failed to disconnect"));
                    reporter.PopNode();
                    return false;
                }

                // Waits for down indications from both sides, then asks the slave again in case
                // the indications arrived but the link remains.
                if (!VerifyConnIndication(master, slave, reporter, false))
                {
                    reporter.PopNode();
                    return false;
                }

                if (slave.Host.Ble.IsConnected(MacAddress.Default))
                {
                    reporter.Add(TestOutcome.Failed, string.Format("Slave failed to disconnect {0}", slave.BleMac));
                    reporter.PopNode();
                    return false;
                }
            }

            if (!slave.Host.Ble.SetAdvertiseStatus(true))
            {
                reporter.Add(TestOutcome.Failed, "Enable Slave Advertisement failed!");
                reporter.PopNode();
                return false;
            }
            // A 300 ms pause follows the advertise enable and comes before the master attempts to
            // connect.
            System.Threading.Thread.Sleep(300);


            // The expected connect result is true, so MasterConn verifies both up indications and
            // the slave's view of the link.
            if (!MasterConn(master, slave, true, reporter, duration))
            {
                reporter.Add(TestOutcome.Failed, "Connect Operation failed");
                reporter.PopNode();
                return false;
            }

            reporter.PopNode();
            return true;
        }

        /// <summary>
        /// Macth the MastersAndSlaves
        /// </summary>
        public static bool SetModuleRoleAndConnect(SelvorioControllerModule master, IEnumerable<SelvorioControllerModule> slaves,
            byte duration, ResultReporter reporter)
        {
            reporter.PushNode("Set the Modules Role and Connect the Slaves to Master");
            // All roles are set before any connection is made. The first failure stops the method
            // and leaves earlier modules in their new roles.
            if (!SetRoleMaster(master, true, reporter))
            {
                reporter.Add(TestOutcome.Failed, "Set Master module role Fail");
                reporter.PopNode();
                return false;
            }

            // slaves is enumerated twice, once here and once for connecting, so it must yield the
            // same modules both times.
            foreach (var slave in slaves)
            {
                if (!SetRoleMaster(slave, false, reporter))
                {
                    reporter.Add(TestOutcome.Failed, "Set Slave Module: " + slave.BleMac + " role Fail");
                    reporter.PopNode();
                    return false;
                }
            }

            foreach (var slave in slaves)
            {
                if (!ConnectModule(master, slave, duration, reporter))
                {
                    reporter.PopNode();
                    return false;
                }
            }

            reporter.Add(TestOutcome.Passed, "Master connect Slaves PASS");
            reporter.PopNode();
            return true;
        }

        /// <summary>
        /// Check the Connection Status
        /// </summary>
        public static bool CheckConnectionStatus(SelvorioControllerModule slave, SelvorioControllerModule master, bool isConnected, ResultReporter reporter, bool bLog)
        {

            // The slave is asked about the master's address. bLog chooses Passed/Failed entries or
            // Info entries, so a plain status probe can be logged without affecting the outcome.
            if (slave.Host.Ble.IsConnected(master.BleMac) == isConnected)
            {
                reporter.Add(bLog ? TestOutcome.Passed : TestOutcome.Info, "The module " + SerialPortCommon.GetSertialPortName(master) + " and " + SerialPortCommon.GetSertialPortName(slave) + " are in " + (isConnected ? "Connected" : "Disconnected") + "Status");
                return true;
            }
            else
            {
                reporter.Add(bLog ? TestOutcome.Failed : TestOutcome.Info, "The module " + SerialPortCommon.GetSertialPortName(master) + " and " + SerialPortCommon.GetSertialPortName(slave) + " are in " + (isConnected ? "Connected" : "Disconnected") + "Status");
                return false;
            }

        }
        #endregion

        #region
        private static void WaitForReset(ResultReporter reporter, SelvorioControllerModule module)
        {
            // Only EBLUE5088 modules get the 5000 ms sleep; other modules return at once.
            if (module.ProductId == CommonModuleIdentifier.EBLUE5088)
            {
                System.Threading.Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// expConn is the result MasterConnect is expected to return. When it is false, the method
        /// checks that the attempt fails rather than that a link forms.
        /// </summary>
        public static bool MasterConn(SelvorioControllerModule master, SelvorioControllerModule slave, bool expConn, ResultReporter reporter, byte duration)
        {
            reporter.PushNode("Master:" + SerialPortCommon.GetSertialPortName(master) + " try to Connect slave:" + SerialPortCommon.GetSertialPortName(slave));

            if (slave.Host.Ble.IsConnected(MacAddress.Default))
            {
                reporter.Add(TestOutcome.Info, "Slave " + SerialPortCommon.GetSertialPortName(slave) + " is already connected, disconnect it first");
                CaptureIndicationReceice(master, slave);
                if (!slave.Host.Ble.Disconnect(MacAddress.Default))
                {
                    reporter.Add(TestOutcome.Failed, string.Format("Slave failed to disconnect {0}", slave.BleMac));
                    reporter.PopNode();
                    return false;
                }

                if (!VerifyConnIndication(master, slave, reporter, false))
                {
                    reporter.PopNode();
                    return false;
                }

                if (slave.Host.Ble.IsConnected(MacAddress.Default))
                {
                    reporter.Add(TestOutcome.Failed, string.Format("Slave failed to disconnect {0}", slave.BleMac));
                    reporter.PopNode();
                    return false;
                }
            }

            //For new master connect to non - existent slave module, it dose not has indication
            //And if slave radio off , maseter try to connect to slave, the indication would not be reported too
            if (expConn || master.ProductId != CommonModuleIdentifier.EBLUE5088)
            {
                // Every subscription made here is removed again by a verify method below, as long
                // as the connect result matches expConn.
                CaptureIndicationReceice(master, slave);
            }


            // A mismatch in either direction fails, for example a connect that succeeds when
            // expConn is false.
            if (expConn != master.Host.Ble.MasterConnect(slave.BleMac, duration))
            {
                reporter.Add(TestOutcome.Failed, "Master try to connect salve does not as expect");
                reporter.PopNode();
                return false;
            }

            // For an expected failure only the master's down indication is awaited, and on
            // EBLUE5088 masters no indication is checked at all.
            if (!expConn)
            {
                if (master.ProductId != CommonModuleIdentifier.EBLUE5088)
                {
                    if (!VerifyMasterConnFailIndication(master, slave, reporter))
                    {
                        reporter.PopNode();
                        return false;
                    }
                }

                reporter.PopNode();
                return true;
            }


            if (!VerifyConnIndication(master, slave, reporter, true))
            {
                reporter.PopNode();
                return false;
            }

            // bLog is false here, so this confirmation adds only Info entries.
            if (!CheckConnectionStatus(slave, master, true, reporter, false))
            {
                reporter.PopNode();
                return false;
            }


            reporter.PopNode();
            return true;
        }

        public static bool MakesureDisconnect(SelvorioControllerModule master, SelvorioControllerModule slave, ResultReporter reporter)
        {
            reporter.PushNode("Disconnect module " +SerialPortCommon.GetSertialPortName(slave) + " from Master:" + SerialPortCommon.GetSertialPortName(master));
            // A slave reporting no connection for MacAddress.Default counts as already
            // disconnected and succeeds without any attempt.
            if (!slave.Host.Ble.IsConnected(MacAddress.Default))
            {
                reporter.Add(TestOutcome.Info, "Master and slave already disconnect!");
                reporter.PopNode();
                return true;
            }

            // Up to five attempts are made, and each one subscribes the handlers again before
            // disconnecting. For example, if the first two attempts fail their indication or
            // status check and the third passes, the log reads "Disconnect loop 3".
            for (int i = 1; i <= 5; i++)
            {
                CaptureIndicationReceice(master, slave);
                if (slave.Host.Ble.Disconnect(master.BleMac))
                {
                    if (VerifyConnIndication(master, slave, reporter, false))
                    {
                        if (CheckConnectionStatus(slave, master, false, reporter, true))
                        {
                            reporter.Add(TestOutcome.Info, "Disconnect loop " + i.ToString());
                            reporter.PopNode();
                            return true;
                        }
                        else
                        {
                            reporter.Add(TestOutcome.Failed, "Failed to check connect status!");
                            continue;
                        }
                    }
                    else
                    {
                        reporter.Add(TestOutcome.Failed, "Failed to get indication!");
                        continue;
                    }
                }
                else
                {
                    
                    // A Disconnect call that returns false is logged as a failure only on the
                    // fifth attempt, while indication and status failures are logged on every
                    // attempt.
                    if(i >= 5)reporter.Add(TestOutcome.Failed, "Failed to disconnect!");

                    continue;
                }
            }

            reporter.PopNode();
            return false;

        }

        static void MasterIndicationRecveived(object sender, SelvorioModuleBleConnectedEventArgs e)
        {
            // Each event overwrites the previous values, so only the latest master-side indication
            // is visible to the polling loop.
            MasterDesMac = e.Address;
            MasterConnStatus = e.IsConnected;

            receive.Set();
        }

        static void SlaveIndicationRecveived(object sender, SelvorioModuleBleConnectedEventArgs e)
        {
            // Same as the master handler, but for events raised by the slave.
            SlaveDesMac = e.Address;
            SlaveConnStatus = e.IsConnected;

            receive.Set();
        }

        /// <summary>
        /// Status is the connection state both sides must report: true for an up indication, false
        /// for a down indication. The loop polls the shared fields continuously until both match or
        /// 8000 ms pass.
        /// </summary>
        static bool VerifyConnIndication(SelvorioControllerModule master, SelvorioControllerModule slave, ResultReporter reporter, bool Status)
        {
            var sw = new StopWatch();
            bool masterRevd = false;
            bool slaveRevd = false;
            while (sw.Ticks_ms < 8000)
            {
                if (!masterRevd)
                {
                    // Once a side matches it stays latched, so a later indication that overwrites
                    // the fields does not undo it.
                    if (MasterDesMac == slave.BleMac && MasterConnStatus == Status)
                    {
                        reporter.Add(TestOutcome.Passed, "Received Master Connect " + (Status ? "Up" : "Down") + " Indication");
                        masterRevd = true;
                    }
                }

                if (!slaveRevd)
                {
                    if (SlaveDesMac == master.BleMac && SlaveConnStatus == Status)
                    {
                        reporter.Add(TestOutcome.Passed, "Received Slave Connect " + (Status ? "Up" : "Down") + " Indication");
                        slaveRevd = true;
                    }
                }

                if (masterRevd & slaveRevd)
                {
                    break;
                }
            }

            if (!masterRevd)
            {
                reporter.Add(TestOutcome.Failed, "Do not Received Master Connect " + (Status ? "Up" : "Down") + " Indication");
            }
            if (!slaveRevd)
            {
                reporter.Add(TestOutcome.Failed, "Do not Received Slave Connect " + (Status ? "Up" : "Down") + " Indication");
            }

            // The unsubscribe and reset run whether or not both indications arrived, so the next
            // capture starts from default values.
            master.Host.Ble.ConnectionStatusChanged -= MasterIndicationRecveived;
            slave.Host.Ble.ConnectionStatusChanged -= SlaveIndicationRecveived;
            MasterDesMac = MacAddress.Default;
            SlaveDesMac = MacAddress.Default;
            MasterConnStatus = false;
            SlaveConnStatus = false;
            return masterRevd & slaveRevd;
        }

        private static void CaptureIndicationReceice(SelvorioControllerModule master, SelvorioControllerModule slave)
        {
            // The fields are not reset here. They rely on the last verify call having restored
            // MacAddress.Default and false.
            master.Host.Ble.ConnectionStatusChanged += MasterIndicationRecveived;
            slave.Host.Ble.ConnectionStatusChanged += SlaveIndicationRecveived;
            receive.Reset();
        }

        private static bool VerifyMasterConnFailIndication(SelvorioControllerModule master, SelvorioControllerModule slave, ResultReporter reporter)
        {
            // Only the master side is awaited, and its status must be false with the slave's
            // address.
            var sw = new StopWatch();
            bool masterRevd = false;
            while (sw.Ticks_ms < 8000)
            {
                if (!masterRevd)
                {
                    if (MasterDesMac == slave.BleMac && !MasterConnStatus)
                    {
                        reporter.Add(TestOutcome.Passed, "Received Master Connect Down Indication");
                        masterRevd = true;
                    }
                }

                if (masterRevd)
                {
                    break;
                }
            }

            if (!masterRevd)
            {
                reporter.Add(TestOutcome.Failed, "Do not Received Master Connect Down Indication");
            }

            // The slave handler is removed as well, because MasterConn subscribes both handlers
            // before the attempt.
            master.Host.Ble.ConnectionStatusChanged -= MasterIndicationRecveived;
            slave.Host.Ble.ConnectionStatusChanged -= SlaveIndicationRecveived;
            MasterDesMac = MacAddress.Default;
            SlaveDesMac = MacAddress.Default;
            MasterConnStatus = false;
            SlaveConnStatus = false;
            return masterRevd;
        }
        #endregion
    }
}
