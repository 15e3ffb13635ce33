/*
 * Entry point that prepares the thread before any form opens. It can show the detected cultures,
 * picks the login form's language, and can run a post-install helper. It then rewrites the thread
 * cultures so that numbers use a decimal point and formatting follows en-US. ActiveX
 * initialisation must succeed before visual styles are enabled and control passes to AppStarter,
 * which shows login, splash and the main form. A failed registration or ActiveX step returns from
 * Main, ending the program.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SybeTia.WinForms.MwPharm
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            
            // Each argument equal to message or -message, in any letter case, shows the four
            // culture values; passing both shows them twice.
            foreach (string arg in args) //..."message" 
               if (arg.ToLower() == "message" || arg.ToLower() == "-message") 

                {
                    MessageBox.Show("MAIN - System.Threading.Thread.CurrentThread.CurrentCulture= " + System.Threading.Thread.CurrentThread.CurrentCulture);
                    MessageBox.Show("MAIN - System.Threading.Thread.CurrentThread.CurrentUICulture= " + System.Threading.Thread.CurrentThread.CurrentUICulture);
                    MessageBox.Show("MAIN - System.Globalization.CultureInfo.CurrentCulture= " + System.Globalization.CultureInfo.CurrentCulture);
                    MessageBox.Show("MAIN - System.Globalization.CultureInfo.CurrentUICulture= " + System.Globalization.CultureInfo.CurrentUICulture);
                }

            #region CultureInfo.... Language
            // The login form's language starts as the UI culture name, for example cs-CZ; the
            // Language setting Czech or English overrides it, and Default leaves it as found.
            SybeTia.WinForms.MwPharm.MwPharmLoginForm.language = System.Globalization.CultureInfo.CurrentUICulture.ToString();
            if (Properties.Settings.Default.Language == "Czech") { SybeTia.WinForms.MwPharm.MwPharmLoginForm.language = "cs-CZ"; }
            if (Properties.Settings.Default.Language == "English") { SybeTia.WinForms.MwPharm.MwPharmLoginForm.language = "en-US"; }
            #endregion

            #region instal/registr/acl
            //PostInstall instalator spus+ti, pokud PostInstall hasne na jednu nohu, nema smysl pokracovat
            //pokud nebude instalator simulace je v neupdatovanem poblemzounejim stavu
            string fileName = System.IO.Path.Combine(Application.StartupPath, "PostInstall.exe");

            // Registration runs only when it has not yet succeeded and /reg or -reg is given
            // exactly, case included; without the flag, startup goes on whatever the registration
            // state.
            if (!Core.MwPharm.InstallRegistry.PostInstallSuccessful  &&  (args.Contains("/reg") || args.Contains("-reg")))
            {
                // The helper is looked for in the startup folder, whatever the current directory.
                if (System.IO.File.Exists(fileName))
                {
                    //v pripade potreby zavolej system jako administrator programem PostInstall.exe
                    SybeTia.Core.RunAsAdministator.StartProcess(fileName, "\"" + Application.StartupPath + "\"");

                    // Success is checked again after the helper has been started; if it is still
                    // false, the program stops before any form opens.
                    if (!Core.MwPharm.InstallRegistry.PostInstallSuccessful)
                    {
                        System.Windows.Forms.MessageBox.Show("MwPharm libraries registration and ACL set failed.", "Fatal Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("MwPharm libraries are not registered and helper application PostInstall.exe not found.", "Fatal Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion


            #region set culture to english
            SybeTia.WinForms.ApplicationErrorHandler.RegisterUnhandledExceptions();
                        
            string langName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // A culture built from its name is writable, so its NumberFormat can be changed; with
            // cs-CZ, whose separator is a comma, 1.5 then formats as "1.5".
            System.Globalization.CultureInfo dn = new System.Globalization.CultureInfo(langName);
            dn.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = dn;
            // The UI culture keeps the display language, also where the regional format differs.
            System.Globalization.CultureInfo dnUI = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            dnUI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentUICulture = dnUI;

            // An explicit language replaces both cultures with the named one, again with a decimal
            // point.
            if (Properties.Settings.Default.Language == "Czech") 
            { 
                string langName1 = "cs-CZ";
                System.Globalization.CultureInfo dn1 = new System.Globalization.CultureInfo(langName1);
                dn1.NumberFormat.NumberDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture = dn1;
                System.Threading.Thread.CurrentThread.CurrentUICulture = dn1;
            }
            
            if (Properties.Settings.Default.Language == "English")
            {
                string langName1 = "en-US";
                System.Globalization.CultureInfo dn1 = new System.Globalization.CultureInfo(langName1);
                dn1.NumberFormat.NumberDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture = dn1;
                System.Threading.Thread.CurrentThread.CurrentUICulture = dn1;
            }

            try
            {
                // Setting the separator on a read-only culture throws InvalidOperationException,
                // which lands in the catch below and ends startup with the ActiveX error message.
                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentUICulture.NumberFormat.NumberDecimalSeparator = ".";
                System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
                System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator = ".";

                // From here on, the formatting culture is en-US whatever was chosen above; only
                // the UI culture keeps the language choice.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

                // Initialisation gets the startup folder; any exception from it stops the program
                // with a message that names the -activex parameter.
                Core.MwPharm.TActiveX.Initialize(System.Windows.Forms.Application.StartupPath);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("ERROR OCCURED DURING ACTIVEX INITIALIZING\n\n\n. Try run program with parameter   -activex" + ex.Message.ToString());
                return;
            }

            #endregion

            // SetCompatibleTextRenderingDefault must run before the first window is created, so
            // both calls stay ahead of AppStarter.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The main form is passed as a type, so AppStarter creates it only after login has
            // succeeded.
            AppStarter.LoginAndStart("MwPharm", typeof(SybeTia.WinForms.MwPharm.MwPharm), args);


            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
    }
}
