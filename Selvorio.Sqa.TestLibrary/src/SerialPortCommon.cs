/*
 * Helpers that reach a module's UART when it is a BuiltInSerialPort: changing its baud rate,
 * returning the port and reading its name. Each returns a neutral value (false, null or an empty
 * string) for any other port type.
 */
using System;
using TestingInterfaces;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.TestLibrary.TestSystem;
using Utilities;
using Selvorio.Comm.SerialPort;
using System.Threading;



namespace Selvorio.Sqa.TestLibrary
{
    public class SerialPortCommon
    {

        /// <summary>
        /// Reopens the host-side port at rate. Only the host port changes; the module's own rate is
        /// set separately, as in SimpleModuleWiFiTrafficTestBase.Finally. Other port types return
        /// false without a report entry.
        /// </summary>
        public static bool ChangeSerialPortBaudRate(SelvorioControllerModule module, uint rate, ResultReporter report)
        {
            report.PushNode("Change Serial Port BaudRate to " + rate.ToString());
            if (module.Host.Comm.UartPort is BuiltInSerialPort)
            {
                var uart = module.Host.Comm.UartPort as BuiltInSerialPort;
                if (uart.IsOpen)
                {
                    // The rate is changed only on a closed port, and the pauses give the port time
                    // to settle after closing and after opening.
                    uart.Close();
                    Thread.Sleep(300);
                }
                uart.BaudRate = (int)rate;
                uart.Open();
                Thread.Sleep(1000);

                report.PopNode();
                return true;
            }
            else
            {
                report.PopNode();
                return false;
            }
        }

        public static BuiltInSerialPort GetSerialPortProperty(SelvorioControllerModule module)
        {
            if (module.Host.Comm.UartPort is BuiltInSerialPort)
                return module.Host.Comm.UartPort as BuiltInSerialPort;
            else
                return null;
        }

        /// <summary>
        /// Its result goes into report text, so other port types yield an empty string rather than
        /// an error.
        /// </summary>
        public static String GetSertialPortName(SelvorioControllerModule module)
        {
            if (module.Host.Comm.UartPort is BuiltInSerialPort)
            {
               
                var uart = module.Host.Comm.UartPort as BuiltInSerialPort;
                return uart.PortName;
                
            }
            else
                return "";
        }
    }
}
