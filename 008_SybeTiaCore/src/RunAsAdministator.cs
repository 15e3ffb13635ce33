/*
 * Starts the named program with the given argument string, blocks the calling thread until that
 * process exits, then disposes it.
 */
using System.Diagnostics;
using System.Security.Principal;

namespace SybeTia.Core
{
    public class RunAsAdministator
    {
        public static void StartProcess(string filename, string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo(filename);
            psi.Arguments = arguments;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
        }
    }
}
