using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Gemini
{
    /// <summary>
    /// Finds the processes of a program by name. Under Mono a managed program runs as the mono
    /// process, so it is found by the exe named on its command line.
    /// </summary>
    public static class ClassProcessi
    {
        public static Process[] GetProcessesByName(String f_name)
        {
            List<Process> found = new List<Process>(Process.GetProcessesByName(f_name));
            List<Process> mono = new List<Process>(Process.GetProcessesByName("mono-sgen"));
            mono.AddRange(Process.GetProcessesByName("mono"));
            foreach (Process p in mono)
            {
                try
                {
                    foreach (String arg in File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0'))
                    {
                        if (Path.GetFileName(arg) == f_name + ".exe")
                        {
                            found.Add(p);
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return found.ToArray();
        }
    }
}
