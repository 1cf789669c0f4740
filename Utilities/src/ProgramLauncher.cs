using System;
using System.Diagnostics;
using System.IO;

namespace Utilities
{
    public static class ProgramLauncher
    {
        /// <summary>
        /// The process handle is dropped and nothing waits for the program.
        /// </summary>
        public static void LaunchApplicationNoWait(string ProgramToRun)
        {
            LaunchApplicationNoWait(ProgramToRun, "");
        }

        public static Process LaunchApplicationNoWait(string ProgramToRun, string args)
        {
            ProcessStartInfo CurProcessInfo = new ProcessStartInfo();
            CurProcessInfo.FileName = ProgramToRun;
            CurProcessInfo.Arguments = args;
            CurProcessInfo.CreateNoWindow = true;
            // With shell execute the program may be a document or a name found on the path, but
            // output cannot be captured.
            CurProcessInfo.UseShellExecute = true;
            return Process.Start(CurProcessInfo);
        }

        // Launches the process but doesn't exit until:
        // 1. The proccess exits or
        // 2. The process times out
        // Also sends back the stdout
        public static string LaunchApplication(string ProgramToRun, bool RedirectOutput, StringSender Output, int maxSecondsToWait)
        {
            ProcessStartInfo CurProcessInfo = new ProcessStartInfo();
            CurProcessInfo.FileName = ProgramToRun;
            CurProcessInfo.CreateNoWindow = true;
            CurProcessInfo.RedirectStandardOutput = true;
            // Redirected output needs UseShellExecute false.
            CurProcessInfo.UseShellExecute = false;

            Process CurProcess = Process.Start(CurProcessInfo);
            // Output is read while the program runs, so a full pipe buffer cannot hold it up.
            var stdOutTask = CurProcess.StandardOutput.ReadToEndAsync();

            int counter = 0;
            // Polls once a second, so a run can take up to a second longer than needed to be
            // noticed as finished.
            for (; (counter < maxSecondsToWait) && (!CurProcess.HasExited); counter++)
            {
                System.Threading.Thread.Sleep(1000);
            }

            // Hitting the limit counts as a timeout even if the process exited during the last
            // sleep. A limit of 0 or less never waits.
            if (counter == maxSecondsToWait)
            {
                CurProcess.Kill();
                throw new Exception(ProgramToRun + " failed to exit in " + maxSecondsToWait.ToString() + " seconds");
            }


            string stdOutStr = "";
            // Output was read while the program ran; collect it now that the program has exited.
            stdOutStr = stdOutTask.Result;

            if (RedirectOutput)
            {
                // Output is not null-checked here, unlike the overload that takes arguments.
                Output(stdOutStr);
            }

            return stdOutStr;

        }

        // Launches the process but doesn't exit until:
        // 1. The proccess exits or
        // 2. The process times out after 60 seconds
        // Also sends back the stdout
        public static string LaunchApplication(string ProgramToRun, bool RedirectOutput, StringSender Output)
        {
            return LaunchApplication(ProgramToRun, RedirectOutput, Output, 60);
        }

        // Launches the process but doesn't exit until:
        // 1. The proccess exits or
        // 2. The process times out
        // Also sends back the stdout
        public static string LaunchApplication(string ProgramToRun, string arguments, bool RedirectOutput, StringSender Output, int maxSecondsToWait)
        {
            ProcessStartInfo CurProcessInfo = new ProcessStartInfo();
            CurProcessInfo.FileName = ProgramToRun;
            CurProcessInfo.Arguments = arguments;
            CurProcessInfo.CreateNoWindow = true;
            CurProcessInfo.RedirectStandardOutput = true;
            CurProcessInfo.UseShellExecute = false;

            Process CurProcess = Process.Start(CurProcessInfo);
            var stdOutTask = CurProcess.StandardOutput.ReadToEndAsync();

            int counter = 0;
            for (; (counter < maxSecondsToWait) && (!CurProcess.HasExited); counter++)
            {
                System.Threading.Thread.Sleep(1000);
            }

            if (counter == maxSecondsToWait)
            {
                CurProcess.Kill();
                throw new Exception(ProgramToRun + " failed to exit in " + maxSecondsToWait.ToString() + " seconds");
            }


            string stdOutStr = "";
            stdOutStr = stdOutTask.Result;

            if (RedirectOutput && Output != null)
            {
                Output(stdOutStr);
            }

            return stdOutStr;

        }

        // Launches the process but doesn't exit until:
        // 1. The proccess exits or
        // 2. The process times out after 60 seconds
        // Also sends back the stdout
        public static string LaunchApplication(string ProgramToRun, string arguments, bool RedirectOutput, StringSender Output)
        {
            return LaunchApplication(ProgramToRun, arguments, RedirectOutput, Output, 60);
        }
    }
}
