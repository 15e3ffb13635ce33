/*
 * Runs the shared startup path once Program has prepared the thread. It registers the application
 * error handler, sets ErrorDispatcher.Project to the app name, and reads a connection string from
 * connection.config into the settings, the data context and TModelReader. It then applies the
 * language from the arguments and, unless the arguments ask to skip it, requires the login dialog
 * to return OK. A splash form stays up while the main form type is built by reflection, then
 * closes, and Application.Run blocks until the main form closes. A failure while building the main
 * form shows a localized message and ends the process.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SybeTia.WinForms.MwPharm.Properties;

namespace SybeTia.WinForms.MwPharm
{
    public class AppStarter
    {
      
        public static void LoginAndStart(string appName, Type mainForm, string[] args) 
        {
            // Overload for callers without their own logo: it supplies the MwPharm logo from the
            // resources.
            LoginAndStart(appName, mainForm, args, Properties.Resources.MwPharmLogo);
        }

        public static void LoginAndStart(string appName, Type mainForm, string[] args, System.Drawing.Image logo)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            try
            {
                ApplicationErrorHandler.RegisterUnhandledExceptions();
                ApplicationErrorHandler.UnhandledExceptionOccured += new EventHandler(ApplicationErrorHandler_UnhandledExceptionOccured);

                Core.ErrorDispatcher.Project = appName;

                // CONNECTION STRING   
                string codeLine = "";
                try
                {
                    if (Core.MwPharm.FileServis.FileExist("connection.config"))
                    {
                        codeLine = Core.MwPharm.FileServis.ReadAllStr("connection.config");
                        // A file of zero or one character is skipped and no connection string is
                        // assigned, the same outcome as a missing file apart from the message.
                        if (codeLine.Length > 1)
                        {
                            Properties.Settings.Default.DynamicConnection = codeLine;
                            // All three holders get the same string, so the data context and
                            // TModelReader work against one database.
                            Data.MwPharm.DataClasses1DataContext.DynamicConnectionString = codeLine;
                            Core.MwPharm.TModelReader.ConString = codeLine;
                        }

                    }
                    else
                    {
                        MessageBox.Show("AppStarter: File connection.config not found in '" + AppDomain.CurrentDomain.BaseDirectory + "'");
                    }



                }
                catch (Exception ex)
                {
                    // Only an exception while checking or reading the file leads here; then all
                    // three holders get the built-in local connection string, which matches the
                    // settings default.
                    Data.MwPharm.DataClasses1DataContext.DynamicConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\MwPharm.mdf;Integrated Security=True;User Instance=True;Connection Timeout=60";
                    Core.MwPharm.TModelReader.ConString = Data.MwPharm.DataClasses1DataContext.DynamicConnectionString;

                    Properties.Settings.Default.DynamicConnection = "Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\MwPharm.mdf;Integrated Security=True;User Instance=True;Connection Timeout=60";
                }



                MwPharmLoginForm.SetLanguage(args);
                if (!LoginForm.IsSkipLogin(args))
                {
                    MwPharmLoginForm login = new MwPharmLoginForm();
                    login.LogoImage = logo;
                    // Any result but OK, such as closing the dialog, ends startup without showing
                    // the main form.
                    if (login.ShowDialog() != DialogResult.OK) return;
                }

                Core.MwPharm.Splash splash = null;
                try
                {
                    splash = new Core.MwPharm.Splash();
                    splash.Show();
                    splash.Refresh();                   
                    
                    Form mainF = new Form();   //pokud se pouzije tato trida a select bude fungovat nekde interni chyba v selectu
                    // The type must derive from Form and have a public parameterless constructor;
                    // otherwise the creation or the cast throws and the catch below shows the
                    // no_database_connection text.
                    mainF = (Form)Activator.CreateInstance(mainForm);
                    // The splash is closed before Application.Run, which blocks until the main
                    // form closes.
                    splash.Close();
                    Application.Run(mainF);         //pokud projekt spusti 1. formular, jede to apleteky ok                   
                }
                catch (Exception ex)  //nemam DB na localhostu,  spojeni se nepodrilo
                {
                    if (splash != null) splash.Close();
                    MessageBox.Show(String.Format(Core.MwPharm.LocalizedText.GetStringMain("no_database_connection"), ex.Message.ToString()));
                    // Application.MessageLoop tells whether a message loop already runs on this
                    // thread: if so, Application.Exit closes it, otherwise the process ends with
                    // exit code 1.
                    if (Application.MessageLoop)
                    {
                        // WinForms app
                        Application.Exit();
                    }
                    else
                    {
                        // Console app
                        System.Environment.Exit(1);
                    }
                }
            }
            catch (Exception exw)
            {                
            }

            Cursor.Current = Cursors.Default;
         
        }
                     

        /// <summary>
        /// Clears ApplicationErrorHandler.ForcedShutdown each time the handler reports an unhandled
        /// exception.
        /// </summary>
        static void ApplicationErrorHandler_UnhandledExceptionOccured(object sender, EventArgs e)
        {
            ApplicationErrorHandler.ForcedShutdown = false;
        }

     
    }
}
