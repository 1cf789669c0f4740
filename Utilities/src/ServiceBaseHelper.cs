/*
 * Lets one executable run as a Windows service or in a console window, and install, uninstall,
 * start or stop itself, depending on its first command-line argument. HandleArgs returns true when
 * it acted on the arguments and false otherwise, so the caller can show GetHelpString.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;

namespace Utilities
{
    public static class ServiceBaseHelper<serviceType, installerType>
        where serviceType : ServiceBase, INotProtectedStartStop, new()
        where installerType : Installer, new()

    {
        public static bool HandleArgs(string[] args)
        {
            // check for the Console-user override switch
            if (!Environment.UserInteractive && args.Length == 0)
            {
                // Not a console application, so just fire up the service.
                ServiceBase[] servicesToRun;
                // ServiceBase.Run blocks while the service control manager drives the service.
                servicesToRun = new ServiceBase[]{new serviceType()
                                                     };
                ServiceBase.Run(servicesToRun);
                return true;
            }
            else if (args.Length > 0 && args[0] == "-startConsole")
            {
                // In console mode the service's CliStart and CliStop from INotProtectedStartStop
                // run directly, with Console.Read holding the process between them.
                serviceType proc = new serviceType();
                Console.WriteLine("Starting...");
                proc.CliStart(args);
                Console.WriteLine("Press a key to exit...");
                Console.Read();
                Console.WriteLine("Stopping...");
                proc.CliStop();
                Console.WriteLine("Done");
                return true;
            }
            else if (args.Length > 0 && (args[0] == "-install" || args[0] == "-uninstall"))
            {
                // A new service instance is created only to read its ServiceName.
                string ServiceName = new serviceType().ServiceName;
                using (TransactedInstaller transInstaller = new TransactedInstaller())
                {
                    using (installerType procInstaller = new installerType())
                    {
                        transInstaller.Installers.Add(procInstaller);

                        // The event log source for the service is installed as a child of the
                        // project installer.
                        EventLogInstaller eventInstaller = EventLogHelper.GetInstaller(ServiceName);
                        procInstaller.Installers.Add(eventInstaller);

                        // The assembly path points the installer at the entry executable, so the
                        // registered service runs this same program.
                        String[] CMD = { string.Format("/assemblypath={0}", Assembly.GetEntryAssembly().Location) };
                        InstallContext Context = new InstallContext(null /* logFile */, CMD);
                        procInstaller.Context = Context;
                        if (args[0] == "-install")
                        {
                            // Install gets a new empty state table, and Uninstall is passed null
                            // as its saved state.
                            procInstaller.Install(new Hashtable());
                        }
                        else
                        {
                            procInstaller.Uninstall(null);
                        }
                    }
                }
                return true;
            }
            else if (args.Length > 0 && args[0] == "-start")
            {
                string ServiceName = new serviceType().ServiceName;
                ServiceController sc = new ServiceController(ServiceName);
                // Start is requested only when the service is not already running; the call does
                // not wait for it to finish starting.
                if (sc.Status != ServiceControllerStatus.Running)
                {
                    sc.Start();
                }
                return true;
            }
            else if (args.Length > 0 && args[0] == "-stop")
            {
                string ServiceName = new serviceType().ServiceName;
                ServiceController sc = new ServiceController(ServiceName);
                if (sc.Status != ServiceControllerStatus.Stopped)
                {
                    sc.Stop();
                }
                return true;
            }
            // An interactive launch with no arguments, or any unrecognised first argument, reaches
            // this point.
            return false;
        }

        public static string GetHelpString()
        {
            // The service name comes from a new instance, and the listed switches are the ones
            // HandleArgs recognises.
            return "Service Name: " + new serviceType().ServiceName + "\n" +
            "Service help:      \r\n" +
            "-startConsole ] Start the service on the console\r\n" +
            "-install ] install service\r\n" +
            "-uninstall ] uninstall service\r\n" +
            "-start ] start service\r\n" +
            "-stop ] stop service";
        }
    }
}
