/*
 * Derives an event source name and a log name from a service name by adding "Source" and "Log". It
 * uses that same naming both to build an EventLog for writing and to build an installer, so the
 * two refer to the same log.
 */
using System;
using System.Diagnostics;
using System.Configuration.Install;

namespace Utilities
{
    public static class EventLogHelper
    {
        public static EventLog CreateEventLog(string serviceName)
        {
            String eventSourceName = serviceName + "Source";
            String logName = serviceName + "Log";

            // Creates the source only when it is missing, so repeated calls reuse it.
            if (!EventLog.SourceExists(eventSourceName))
            { EventLog.CreateEventSource(eventSourceName, logName); }

            EventLog myLog = new EventLog();
            myLog.Source = eventSourceName;
            myLog.Log = logName;
            return myLog;
        }

        public static EventLogInstaller GetInstaller(string serviceName)
        {
            EventLogInstaller installer = new EventLogInstaller();
            installer.Source = serviceName + "Source";
            installer.Log = serviceName + "Log";
            // Remove makes uninstalling delete the source and log that the installer set up.
            installer.UninstallAction = UninstallAction.Remove;
            return installer;
        }
    }
}
