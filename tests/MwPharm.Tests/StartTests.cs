/*
 * Tests drive the application's start-up, language selection, login dialog and main window against
 * real WinForms controls and a throwaway database from TestDatabase.Start. Because the program
 * keeps its connection strings and culture in statics, each test saves and restores what it
 * changes, or points the statics at its own fresh database. The dialog test reaches private
 * controls through reflection and uses timers to act inside the modal message loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SybeTia.Core.MwPharm;
using SybeTia.Data.MwPharm;
using SybeTia.WinForms.MwPharm;
using Xunit;

// The program keeps its connection string and data context in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MwPharm.Tests
{
    public class StartTests
    {
        class ClosingForm : Form
        {
            /// <summary>
            /// Closes itself as soon as it loads, so a start call that shows this form returns
            /// instead of waiting for a user.
            /// </summary>
            public ClosingForm() { Load += (s, e) => Close(); }
        }

        [Fact]
        public void ConnectionConfigSetsEveryConnectionString()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The asserts below expect every connection string to equal the text after the first
            // line, including its trailing newline.
            File.WriteAllText(Path.Combine(folder, "connection.config"), "2\nData Source=127.0.0.1,9;User ID=a;Password=b;\n");
            string current = Environment.CurrentDirectory;
            // AppStarter runs with the temp folder as the current directory, and the finally block
            // restores the old one so later tests are unaffected.
            Environment.CurrentDirectory = folder;
            try
            {
                AppStarter.LoginAndStart("MwPharm", typeof(ClosingForm), new[] { "skiplogin" }, null);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            string expected = "Data Source=127.0.0.1,9;User ID=a;Password=b;\n";
            Assert.Equal(expected, DataClasses1DataContext.DynamicConnectionString);
            Assert.Equal(expected, TModelReader.ConString);
            Assert.Equal(expected, SybeTia.WinForms.MwPharm.Properties.Settings.Default.DynamicConnection);
        }

        [Fact]
        public void SetLanguageFollowsTheSwitches()
        {
            // SetLanguage changes the thread cultures, so both are saved here and put back in the
            // finally block.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
            try
            {
                MwPharmLoginForm.SetLanguage(new[] { "-CZ" });
                Assert.Equal("cs-CZ", Thread.CurrentThread.CurrentUICulture.Name);
                MwPharmLoginForm.SetLanguage(new[] { "-cz", "/en" });
                Assert.Equal("en-US", Thread.CurrentThread.CurrentCulture.Name);
                // With no language switch in the arguments, the culture comes from this static
                // field.
                MwPharmLoginForm.language = "cs-CZ";
                MwPharmLoginForm.SetLanguage(new[] { "skip" });
                Assert.Equal("cs-CZ", Thread.CurrentThread.CurrentCulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Fact]
        public void LoginOkShowsNoPassword()
        {
            // Only the host and port from the test connection string are typed into the form.
            string server = new SqlConnectionStringBuilder(TestDatabase.Start()).DataSource;
            var texts = new List<string>();
            using (var form = new MwPharmLoginForm())
            using (System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 100, Enabled = true }, close = new System.Windows.Forms.Timer { Interval = 100, Enabled = true })
            {
                // The controls are private fields declared on the base LoginForm, so they are
                // looked up on that type rather than on the derived form.
                Func<string, Control> field = name => (Control)typeof(SybeTia.WinForms.LoginForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                click.Tick += delegate
                {
                    // Stopping the timer first makes sure the fields are filled and OK is clicked
                    // only once.
                    click.Stop();
                    field("edServer").Text = server;
                    field("edDatabase").Text = field("edLogin").Text = "sa";
                    field("edPassword").Text = "Secret1";
                    ((RadioButton)field("rbSqlLogin")).Checked = true;
                    ((Button)form.AcceptButton).PerformClick();
                };
                // Closes each message box the OK opens and keeps its text.
                close.Tick += delegate
                {
                    // The newest open form is the message box. When it is the login form itself,
                    // no box is showing yet.
                    Form box = Application.OpenForms.Cast<Form>().Last();
                    if (box == form) return;
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                };
                // Both timers only tick while this modal loop pumps messages.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            // Saving the settings must report success without echoing the password back in any
            // message box.
            Assert.Contains(texts, t => t.StartsWith("Settings Saved"));
            Assert.DoesNotContain(texts, t => t.Contains("Secret1"));
        }

        [Fact]
        public void MainWindowRunsSqlAndListsPatients()
        {
            // This is set before the window is built, so the window works against a fresh, empty
            // database.
            DataClasses1DataContext.DynamicConnectionString = TestDatabase.Start();
            using (var window = new SybeTia.WinForms.MwPharm.MwPharm())
            {
                SybeTia.WinForms.MwPharm.MwPharm.ExecuteSQLcommand("INSERT INTO Patients (Number,FullName,Dob,Sex,Canceled) VALUES ('7','Ann Smith','01/02/1950 12:00:00 AM',1,'false')");
                // A failing statement must reach the caller as a SqlException.
                Assert.Throws<SqlException>(() => SybeTia.WinForms.MwPharm.MwPharm.ExecuteSQLcommand("INSERT INTO NoSuchTable VALUES (1)"));
                window.RefreshLists();
                var patients = (IList)((DataGridView)typeof(SybeTia.WinForms.MwPharm.MwPharm).GetField("gridPatients",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window)).DataSource;
                // The database starts empty, so the single inserted patient is the only row.
                Assert.Equal(1, patients.Count);
                Assert.Contains("Ann Smith", patients[0].ToString());
            }
        }
    }
}
