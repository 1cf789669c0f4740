/*
 * Static Bluetooth helpers that drive a master module and its slave modules through mode setting,
 * connection and connection checks, logging each step to a ResultReporter. SetModeAndMultiConnect
 * sits at the top of the chain. It sets every mode with SetModeMaster, then calls ConnectModule
 * for each slave. ConnectModule enables the slave and calls MasterConn, which verifies the link
 * with CheckConnectionStatus. Each method that pushes a reporter node pops it on every return
 * path, so the report tree stays balanced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvorio.Sqa.TestLibrary.TestSystem;
using TestingInterfaces;
using System.Threading;

namespace Selvorio.Sqa.TestLibrary
{
    public  class BtCommon
    {
        /// <summary>
        /// Seconds ConnectModule waits after enabling a slave; 4 gives a 4000 ms sleep.
        /// </summary>
        public static int ResetTime=4;//seconds

        /// <summary>
        /// Has master connect to slave and returns whether the outcome matched expConn. A link left
        /// over from an earlier run is torn down first, so the connect call starts from a
        /// disconnected state. When a connection is expected and the first check fails,
        /// MasterConnect is issued once more and checked again. When expConn is false, a matching
        /// refusal returns true without a status check.
        /// </summary>
        public static bool MasterConn(SelvorioControllerModule master, SelvorioControllerModule slave, bool expConn, ResultReporter reporter)
        {
            reporter.PushNode("Master try to Connect slave");
            if(slave.Host.Bt.IsConnected(master.BtMac))
            {
                // Logged as Inconclusive because an existing link is a setup condition, not a test
                // result.
                reporter.Add(TestOutcome.Inconclusive, "Slave " + SerialPortCommon.GetSertialPortName(slave)+" is already connected, disconnect it first");
                if(!slave.Host.Bt.Disconnect(master.BtMac))
                {
                    reporter.Add(TestOutcome.Failed, String.Format("Slave failed to disconnect {0}",master.BtMac));
                    reporter.PopNode();
                    return false;
                }
                // Gives the link a second to drop before it is checked again.
                Thread.Sleep(1000);
               
                if (slave.Host.Bt.IsConnected(master.BtMac))
                {
                    reporter.Add(TestOutcome.Failed, String.Format("Slave failed to disconnect {0}", slave.BtMac));
                    reporter.PopNode();
                    return false;
                }
                
            }
           
            // The call's return value is compared to expConn, so an expected refusal counts as a
            // pass here.
            if(expConn!=master.Host.Bt.MasterConnect(slave.BtMac))
            {
                reporter.Add(TestOutcome.Failed, "Master try to connect salve does not as expect");
                reporter.PopNode();
                return false;
            }
            reporter.Add(TestOutcome.Passed, "Master try to connect salve as expect");
         

            bool bRet = true;
            if (expConn == true)
            {
                // Passing (slave, master) asks the master whether it sees the slave's MAC as
                // connected.
                if (CheckConnectionStatus(slave, master, true, reporter, true))
                {
                    bRet = true;
                }
                else
                {
                    // Single retry: a second successful connect call still has to pass the status
                    // check, and no further attempts follow.
                    if (expConn == master.Host.Bt.MasterConnect(slave.BtMac))
                    {
                        bRet &= CheckConnectionStatus(slave, master, true, reporter, true);
                    }
                    else
                    {
                        bRet = false;
                    }
                }

            }
            reporter.PopNode();
            return bRet;

        }

        /// <summary>
        /// Returns whether master reports a link to slave's MAC that equals isConnected. bLog
        /// chooses how the line is logged: Passed or Failed when true, Inconclusive either way when
        /// false, so a caller can probe the status without marking the test.
        /// </summary>
        public static bool CheckConnectionStatus(SelvorioControllerModule slave,SelvorioControllerModule master,bool isConnected,ResultReporter reporter,bool bLog){
            if (master.Host.Bt.IsConnected(slave.BtMac) == isConnected)
            {
                reporter.Add(bLog?TestOutcome.Passed: TestOutcome.Inconclusive, "The module is in" + (isConnected?"Connected":"Disconnected") +"Status");
                return true;
            }
            else
            {
                reporter.Add(bLog?TestOutcome.Failed: TestOutcome.Inconclusive, "The module is not in " + (isConnected?"Connected":"Disconnected") +"Status");
                return false;
            }
           
        }

        //set the master or slave
        public static bool SetModeMaster(SelvorioControllerModule module, bool isMaster, ResultReporter reporter)
        {
            reporter.PushNode("Set Module " + SerialPortCommon.GetSertialPortName(module) + " to " + (isMaster ? "MasterSlave" : "SlaveOnly") + " Mode");
            // Already in the requested mode: nothing is sent and the step counts as passed.
            if (isMaster == module.Host.Bt.IsModeMaster())
            {
                reporter.Add(TestOutcome.Passed, "The module is already in " + (isMaster ? "MasterSlave" : "SlaveOnly") + " mode");
                reporter.PopNode();
                return true;
            }
            if (module.Host.Bt.SetModeMaster(isMaster))
                reporter.Add(TestOutcome.Passed, "Set the Module Mode Successfully");
            else
            {
                reporter.Add(TestOutcome.Failed, "Failed to set module mode");
            }
            reporter.PopNode();
            return isMaster == module.Host.Bt.IsModeMaster();
        }

        /// <summary>
        /// Enables Bluetooth on the slave, waits ResetTime seconds for advertising to start, then
        /// runs MasterConn expecting a connection.
        /// </summary>
        public static bool ConnectModule(SelvorioControllerModule master, SelvorioControllerModule slave,ResultReporter reporter)
        {
            reporter.PushNode(string.Format("Connect from master {0} to slave {1}", master.BtMac, slave.BtMac));
            if (!slave.Host.Bt.SetBtOnOffStatus(true))
            {
                reporter.Add(TestOutcome.Failed, "Enable Slave Advertisement failed!");
                reporter.PopNode();
                return false;
            }
            Thread.Sleep(ResetTime * 1000); //wait the advertisement enabled 
            if (!MasterConn(master, slave, true, reporter))
            {
                reporter.Add(TestOutcome.Failed, "Connect Operation failed");
                reporter.PopNode();
                return false;
            }
            reporter.PopNode();
            return true;
        }

        /// <summary>
        /// Puts master in master mode and each slave in slave-only mode, then connects master to
        /// each slave in turn.
        /// </summary>
        public static bool SetModeAndMultiConnect(SelvorioControllerModule master,IEnumerable<SelvorioControllerModule> slaves,ResultReporter reporter)
        {
            bool bRet = true;
            reporter.PushNode("Set the Modules Mode and Setup Multi-Connections");
            bRet = SetModeMaster(master, true, reporter);
           // &= does not short-circuit, so every slave gets its mode set even after an earlier one
           // fails.
           foreach(var module in slaves)
           {
               bRet&=SetModeMaster(module,false,reporter);
           }
           // No connection is attempted unless every module reached its mode.
           if(!bRet)
           {
               reporter.PopNode();
               return false;
           }
         
           // A failed connection still lets the remaining slaves be connected; the return value is
           // false if any of them failed.
           foreach(var module in slaves)
           {
               bRet&=ConnectModule(master,module,reporter);
           }
           reporter.PopNode();
           return bRet;
        }
    }
}
