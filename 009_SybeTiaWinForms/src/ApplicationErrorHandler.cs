/*
 * Routes uncaught exceptions to an error dialog and then to shutdown. RegisterUnhandledExceptions
 * hooks two sources: exceptions escaping any thread of the AppDomain, and exceptions on the
 * Windows Forms UI thread. Each handler shows SendErrorDialog, then raises
 * UnhandledExceptionOccured with null sender and arguments.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SybeTia.WinForms
{
    public static class ApplicationErrorHandler
    {
        public static bool ForcedShutdown = false;

        public static event EventHandler UnhandledExceptionOccured;

        public static void RegisterUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = (Exception)e.ExceptionObject;
                SendErrorDialog.ShowForm("Unhandled Exception", ex, true);
                if (UnhandledExceptionOccured != null)
                    UnhandledExceptionOccured(null, null);
            }
            finally
            {
                // In finally, so the application exits even if the dialog or a subscriber throws;
                // this handler exits whatever the dialog returned.
                Application.Exit();
            }
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Starts as Abort so the application still exits if the dialog itself throws; any
            // result other than Abort keeps the message loop running.
            DialogResult dr = DialogResult.Abort;
            try
            {
                dr = SendErrorDialog.ShowForm("Unhandled Thread Exception", e.Exception, true);
                if (UnhandledExceptionOccured != null)
                    UnhandledExceptionOccured(null, null);
            }
            finally
            {
                if (dr == DialogResult.Abort)
                    Application.Exit();
            }
        }
    }
}
