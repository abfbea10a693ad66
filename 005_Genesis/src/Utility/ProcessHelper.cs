/*
 * Starts an external program, optionally waiting for it to exit and returning its exit code, and
 * kills running processes by name prefix. Both Run overloads collect their arguments in a trace.
 * When starting or waiting fails, they throw an InvalidOperationException that carries that trace
 * and the original exception.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace Genesis.Utility
{
    public class ProcessHelper
    {
        public static int Run(string workingDirectory, string fileName, string arguments, bool useShellExecute, bool waitForExit)
        {
            int returnValue = 0;
            StringBuilder trace = new StringBuilder("Error launching external process\n\nParameteres:\n");
            trace.Append("-filename:  " + fileName);
            trace.Append("\n-arguments: " + arguments);
            trace.Append("\n-shellexe:  " + useShellExecute.ToString());
            trace.Append("\n-wait:      " + waitForExit.ToString());
            trace.Append("\n\n");
            try
            {
                // Changing Environment.CurrentDirectory affects the whole process and stays in
                // effect after Run returns, so later relative paths elsewhere resolve against it.
                // A failure here is only noted in the trace, which is seen only if the launch then
                // fails.
                System.Environment.CurrentDirectory = workingDirectory;
            }
            catch(Exception ex)
            {
                trace.Append("Error updating current directory: " + ex.Message);
            }
            trace.Append("Current Directory: " + System.Environment.CurrentDirectory + "\n\n");

            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = fileName;
                proc.StartInfo.Arguments = arguments;
                proc.StartInfo.UseShellExecute = useShellExecute;
                // Output can be redirected only without the shell, so it is redirected exactly
                // when UseShellExecute is false.
                proc.StartInfo.RedirectStandardOutput = !useShellExecute;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                if (!useShellExecute)
                {
                    // No OutputDataReceived handler is attached, so the output lines are read and
                    // dropped. Reading them keeps the child from stalling on a full output pipe.
                    proc.BeginOutputReadLine();
                }
                // Without waiting, Run returns 0 as soon as the process has started.
                if (waitForExit)
                {
                    proc.WaitForExit();
                    returnValue = proc.ExitCode;
                    proc.Dispose();
                }
            }
            catch (Exception ex)
            {
                trace.Append("Error: " + ex.Message + "\n");
                trace.Append("StackTrace: " + ex.StackTrace);
                throw new InvalidOperationException(trace.ToString(), ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Same as the overload above, but runs in the current working directory without changing
        /// it.
        /// </summary>
        public static int Run(string filename, string arguments, bool useShellExecute, bool waitForExit)
        {
            int returnValue = 0;
            StringBuilder trace = new StringBuilder("Error launching external process\n\nParameteres:\n");
            trace.Append("-filename:  " + filename);
            trace.Append("\n-arguments: " + arguments);
            trace.Append("\n-shellexe:  " + useShellExecute.ToString());
            trace.Append("\n-wait:      " + waitForExit.ToString());
            trace.Append("\n\n");
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = filename;
                proc.StartInfo.Arguments = arguments;
                proc.StartInfo.UseShellExecute = useShellExecute;
                proc.StartInfo.RedirectStandardOutput = !useShellExecute;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                if (!useShellExecute)
                {
                    proc.BeginOutputReadLine();
                }
                if (waitForExit)
                {
                    proc.WaitForExit();
                    returnValue = proc.ExitCode;
                    proc.Dispose();
                }
            }
            catch (Exception ex)
            {
                trace.Append("Error: " + ex.Message + "\n");
                trace.Append("StackTrace: " + ex.StackTrace);
                throw new InvalidOperationException(trace.ToString(), ex);
            }
            return returnValue;
        }

        public static void KillProcess(String procName)
        {
            Process[] procs = Process.GetProcesses();
            for (int i = 0; i < procs.Length; i++)
            {
                // StartsWith is a case-sensitive prefix match on the process name without its
                // extension, so "note" would kill both "notepad" and "notes". An exception from
                // Kill, such as for a process that cannot be ended, stops the loop.
                if (procs[i].ProcessName.StartsWith(procName))
                {
                    procs[i].Kill();
                }
            }

        }
    }
}
