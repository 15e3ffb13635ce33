using System;
using System.Diagnostics;
using System.IO;

using SybeTia.Core;

namespace SybeTia.Core.MwPharm
{
    class Program
    {
        /// <summary>
        /// Install directory from the first argument. Without arguments it stays null, so the first
        /// BuildPath call throws and Register only logs the exception.
        /// </summary>
        static string param = null;

        /// <summary>
        /// Opened when the Program is constructed and closed only in Register's finally; this
        /// constructor overwrites any log left by an earlier run.
        /// </summary>
        private StreamWriter log = new StreamWriter(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MwPharmNet_install.log"));

        private static string BuildPath(string filename)
        {
            // Quoted so regsvr32 and cacls see a path with spaces as one argument; BuildPath("")
            // yields the quoted install directory itself.
            return '\"' + Path.Combine(param, filename) + '\"';
        }

        private void WriteLog(string str, bool newLine)
        {
            if (newLine)
                log.WriteLine(string.Format("[{0}] {1}", DateTime.Now, str));
            else
                log.Write(str);
        }

        private void RunInternal(string program, string args)
        {
            // Written without a newline so " ...DONE" finishes the same entry; if StartProcess
            // throws, the entry stays open and the exception follows it.
            WriteLog(program + args, false);
            RunAsAdministator.StartProcess(program, args);
            WriteLog(" ...DONE", true);
        }

        private void Register()
        {
            try
            {
                // All steps share one try block, so a throw here skips every later command and the
                // registry flag.
                RunInternal("regsvr32", BuildPath("renneRen.dll") + " /s");
                RunInternal("regsvr32", BuildPath("mw_FitLibX.dll") + " /s");
                RunInternal("regsvr32", BuildPath("mw_ModManX.dll") + " /s");
                RunInternal("regsvr32", BuildPath("mw_NumLibX.dll") + " /s");

                // Allows users to create new directories in the same directory as MwPharm.exe.
                // Also allows users to create new files there; the program's own files (MwPharm.exe,
                // the registered DLLs) keep their rights, as the grant is not made recursive.
                RunInternal("cacls", BuildPath("") + " /E /C /G \"Users\":C");
                // Allows users to create new directories in Models. Also allows users to create new
                // files, and delete/modify files in the Models directory.
                RunInternal("cacls", BuildPath("Models") + " /E /T /C /G \"Users\":C");
                // Allows users to create new directories in Classes. Also allows users to create new
                // files, and delete/modify files in the Classes directory.
                RunInternal("cacls", BuildPath("Classes") + " /E /T /C /G \"Users\":C");

                // Allows users to modify Debug.mod.
                RunInternal("cacls", BuildPath("Models\\Debug.mod") + " /E /G \"Users\":C");

                // Allows users to create new directories in Output. Also allows users to create new
                // files, and delete/modify files in Output.
                RunInternal("cacls", BuildPath("Output") + " /E /T /C /G \"Users\":C");

                // Allows users to modify MwPharm.mdf.
                // Also allows users to modify MwPharm_log.ldf.
                RunInternal("cacls", BuildPath("MwPharm.mdf") + " /E /G \"Users\":C");
                RunInternal("cacls", BuildPath("MwPharm_log.ldf") + " /E /G \"Users\":C");

                // Allows users to modify Dump.bin.
                RunInternal("cacls", BuildPath("Dump.bin") + " /E /G \"Users\":C");

                WriteLog("Writing registry", false);
                // Set only after every command above has returned, and written only when not
                // already true.
                if (!SybeTia.Core.MwPharm.InstallRegistry.PostInstallSuccessful)
                    SybeTia.Core.MwPharm.InstallRegistry.PostInstallSuccessful = true;
                WriteLog("DONE", true);
            }
            catch (Exception e)
            {
                WriteLog(Environment.NewLine + Environment.NewLine + e.ToString(), true);
            }
            finally
            {
                // In finally so the log is flushed and closed on both success and failure.
                log.Close();
            }
        }

        static void Main(string[] args)
        {
            if (args.Length > 0)
                param = args[0];

            Program p = new Program();
            p.Register();
        }
    }
}
