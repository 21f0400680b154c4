using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ExamPool.Common
{
    /// <summary>
    /// Starts and stops the helper programs that sit in the install folder beside this one.
    /// Under Mono a program runs as a mono process, so a process is also matched by the .exe
    /// named on its command line.
    /// </summary>
    public class Interop
    {
        public static void StartProcess(string name)
        {
            if (FindProcesses(name).Count > 0)
                return;
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".exe"));
        }

        public static void StopProcess(string name)
        {
            foreach (Process p in FindProcesses(name))
            {
                try { p.Kill(); }
                catch (InvalidOperationException) { }
                catch (System.ComponentModel.Win32Exception) { }
            }
        }

        private static List<Process> FindProcesses(string name)
        {
            List<Process> result = new List<Process>();
            string exe = name + ".exe";
            foreach (Process p in Process.GetProcesses())
            {
                if (p.Id == Process.GetCurrentProcess().Id)
                    continue;
                string cmdline = "/proc/" + p.Id + "/cmdline";
                // A process that ends while it is looked at is passed over.
                try
                {
                    bool match = string.Equals(p.ProcessName, name, StringComparison.OrdinalIgnoreCase);
                    if (!match && File.Exists(cmdline))
                    {
                        foreach (string arg in File.ReadAllText(cmdline).Split('\0'))
                            if (string.Equals(Path.GetFileName(arg), exe, StringComparison.OrdinalIgnoreCase))
                                match = true;
                    }
                    if (match)
                        result.Add(p);
                }
                catch (InvalidOperationException) { }
                catch (IOException) { }
            }
            return result;
        }
    }
}
