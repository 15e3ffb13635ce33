/*
 * Grants the Users group file-system rights on an installed program's files during setup. Install
 * reads the target folder from the "dir" installer parameter and passes full paths to helpers.
 * Each helper loads the current ACL, adds an Allow rule for Users, strips the same rights from any
 * Users Deny entry, and writes the ACL back.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

using SybeTia.Core;

namespace SybeTia.Install.MwPharm
{
    /// <summary>
    /// RunInstaller(true) lets setup tools that scan the assembly find and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class SetAclInstaller : Installer
    {
        public SetAclInstaller()
        { }

        private void SetExePermission(string filename)
        {
            // Allow read and execute access to the Users group.
            FileSecurity sec = File.GetAccessControl(filename);
            FileSystemAccessRule ru1 = new FileSystemAccessRule("Users",
                FileSystemRights.ReadAndExecute,
                AccessControlType.Allow);
            FileSystemAccessRule ru2 = new FileSystemAccessRule("Users",
                FileSystemRights.ReadAndExecute,
                AccessControlType.Deny);
            // RemoveAccessRule takes only these rights out of a Users Deny entry, so a Deny on
            // other rights stays.
            sec.AddAccessRule(ru1);
            sec.RemoveAccessRule(ru2);
            File.SetAccessControl(filename, sec);
        }

        private void SetFileModifyPermission(string filename)
        {
            // Allow modify access to the Users group.
            FileSecurity sec = File.GetAccessControl(filename);
            FileSystemAccessRule ru1 = new FileSystemAccessRule("Users",
                FileSystemRights.Modify,
                AccessControlType.Allow);
            FileSystemAccessRule ru2 = new FileSystemAccessRule("Users",
                FileSystemRights.Modify,
                AccessControlType.Deny);
            sec.AddAccessRule(ru1);
            sec.RemoveAccessRule(ru2);
            File.SetAccessControl(filename, sec);
        }

        /// <summary>
        /// The rule has no inheritance flags, so it covers the directory itself, not its contents.
        /// </summary>
        private void SetDirectoryModifyPermission(string directory)
        {
            // Allow modify access to the Users group.
            DirectorySecurity sec = Directory.GetAccessControl(directory);
            FileSystemAccessRule ru1 = new FileSystemAccessRule("Users",
                FileSystemRights.Modify,
                AccessControlType.Allow);
            FileSystemAccessRule ru2 = new FileSystemAccessRule("Users",
                FileSystemRights.Modify,
                AccessControlType.Deny);
            sec.AddAccessRule(ru1);
            sec.RemoveAccessRule(ru2);
            Directory.SetAccessControl(directory, sec);
        }

        public override void Install(IDictionary stateServer)
        {
            // The base install runs first, so if it fails no ACL is changed.
            base.Install(stateServer);
            
            // If "dir" is missing, path is null and Path.Combine throws, failing the install.
            string path = Context.Parameters["dir"];
            MessageBox.Show(Path.Combine(path, "Models\\Debug.mod"));
            SetFileModifyPermission(Path.Combine(path, "Dump.bin"));
            SetExePermission(Path.Combine(path, "MwPharm.exe"));
        }
    }
}
