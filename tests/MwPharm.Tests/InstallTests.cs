/*
 * Runs PostInstall.exe and MwPharm.exe -reg under mono as child processes. Each test checks
 * through InstallRegistry.PostInstallSuccessful that the child sets the install flag in the
 * local-machine registry. Both tests delete the flag's value first, so a pass cannot come from an
 * earlier run. Both also put the stubs/bin directory at the front of PATH, so commands the child
 * starts by name are found there first.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using SybeTia.Core.MwPharm;
using Xunit;

namespace MwPharm.Tests
{
    public class InstallTests
    {
        [Fact]
        public void PostInstallRegistersAndSetsTheFlag()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "mwpharm-install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Models"));
            string logFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(logFolder);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallRegistry.RegistryOperatorConsoleCodeRegKey))
            {
                key.DeleteValue(InstallRegistry.RegistryOperatorConsoleCodeRegValue, false);
                // Flush writes the deletion out before the separate process starts and the flag is
                // read.
                key.Flush();
            }
            Assert.False(InstallRegistry.PostInstallSuccessful);

            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "PostInstall.exe") + "\" \"" + folder + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(bin, "..", "..", "stubs", "bin")) + ":" + Environment.GetEnvironmentVariable("PATH");
            using (Process p = Process.Start(psi)) p.WaitForExit();

            Assert.True(InstallRegistry.PostInstallSuccessful);
            string log = File.ReadAllText(Path.Combine(logFolder, "MwPharmNet_install.log"));
            // The log holds each command name followed directly by its quoted arguments.
            Assert.Contains("regsvr32\"" + Path.Combine(folder, "renneRen.dll") + "\" /s", log);
            Assert.Contains("cacls\"" + Path.Combine(folder, "Models") + "\" /E /T /C /G \"Users\":C", log);
            Assert.Contains("cacls\"" + folder + "\" /E /C /G \"Users\":C", log);
        }

        [Fact]
        public void RegSwitchFindsPostInstallBesideTheProgram()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallRegistry.RegistryOperatorConsoleCodeRegKey))
                key.DeleteValue(InstallRegistry.RegistryOperatorConsoleCodeRegValue, false);
            // With the temp folder as working directory, PostInstall.exe can only be found next to
            // MwPharm.exe.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "MwPharm.exe") + "\" -reg") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() };
            psi.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(bin, "..", "..", "stubs", "bin")) + ":" + Environment.GetEnvironmentVariable("PATH");
            using (Process p = Process.Start(psi))
            {
                // Polls up to 60 times at 500 ms, about 30 seconds, then kills the program whether
                // or not it would stop by itself.
                for (int i = 0; i < 60 && !InstallRegistry.PostInstallSuccessful; i++) System.Threading.Thread.Sleep(500);
                p.Kill();
            }
            Assert.True(InstallRegistry.PostInstallSuccessful);
        }
    }
}
