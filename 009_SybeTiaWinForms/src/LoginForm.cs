/*
 * Dialog that collects SQL Server connection details, tests them by opening a connection, and
 * stores them with the chosen language in the application settings. The constructor loads saved
 * settings, and the host then sets Languages, Profiles, DisplayProductName and AdminMode. OK saves
 * the language and tests; only on success does it save the settings, call LoadSqlUserInfo and
 * close with OK. Skipping login sets a process-wide flag that IsSkipLogin reports along with
 * command-line switches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using SybeTia.Core;
using SybeTia.WinForms.Properties;
using System.Drawing;

namespace SybeTia.WinForms
{
    public partial class LoginForm : Form
    {
        #region Display
        private string displayProductName = "";
        private bool adminMode;

        public EventHandler SettingsSaved;
        public EventHandler SkippingLogin;

        /// <summary>
        /// Outside admin mode a field stays editable only while it is empty, so a saved value can
        /// be filled in but not changed; e.g. a saved server of db01 disables the server box, its
        /// label and the port. The port follows the server box's text.
        /// </summary>
        public bool AdminMode
        {
            get { return adminMode; }
            set
            {
                adminMode = value;
                edDatabase.Enabled = adminMode || edDatabase.Text == "";
                edServer.Enabled = adminMode || edServer.Text == "";
                nudSqlTcpPort.Enabled = adminMode || edServer.Text == "";
                lbDatabase.Enabled = edDatabase.Enabled;
                lbServer.Enabled = edServer.Enabled;
            }
        }

        public string DisplayProductName
        {
            get
            {
                return displayProductName;
            }
            set
            {
                displayProductName = value;
                Text = displayProductName;
                lbProduct.Text = string.Format(GetString("msgProductLogin"), displayProductName);
            }
        }

        private CultureInfo[] languages = new CultureInfo[0];
        public Image LogoImage
        {
            get
            {
                return pbLogo.Image;
            }
            set
            {
                pbLogo.Image = value;
            }
        }

        /// <summary>
        /// Rebuilds the combo from the cultures' display names; an empty array disables it and
        /// shows the default text. It then selects the culture whose LCID matches the saved
        /// language, else the first: with [en-US 1033, de-DE 1031] and a saved 1031, index 1 is
        /// chosen; with a saved 1036, index 0.
        /// </summary>
        public CultureInfo[] Languages
        {
            get { return languages; }
            set
            {
                languages = value;
                string[] displayNames = Array.ConvertAll(languages, c => c.DisplayName);
                cbLanguage.Items.Clear();
                cbLanguage.Items.AddRange(displayNames);
                cbLanguage.Enabled = cbLanguage.Items.Count > 0;
                if (!cbLanguage.Enabled)
                {
                    cbLanguage.Text = GetString("msgDefault");
                }
                foreach (CultureInfo ci in languages)
                {
                    if (ci.LCID == Settings.Default.Language)
                    {
                        cbLanguage.SelectedIndex = Array.IndexOf(languages, ci);
                        break;
                    }
                }
                if (cbLanguage.SelectedIndex < 0 && cbLanguage.Items.Count > 0)
                {
                    cbLanguage.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region Ctor
        public LoginForm()
        {
            InitializeComponent();
            // A stored language of 0 counts as unset and is replaced by the current UI culture's
            // LCID, which then drives the selection in Languages.
            if (Settings.Default.Language == 0)
            {
                Settings.Default.Language = Thread.CurrentThread.CurrentUICulture.LCID;
            }
            LoadSettings();
            // Applies the empty list, so the combo starts disabled until Languages is set.
            Languages = languages;
        }
        
        protected string GetString(string resource)
        {
            return LocalizedText.GetString(resource);
        }
        #endregion

        #region Settings
        /// <summary>
        /// Both radio buttons route here; the credential group is usable only with SQL login, and
        /// LoginForm_Load calls it once to apply the initial state.
        /// </summary>
        private void rbWindowsSecurity_CheckedChanged(object sender, EventArgs e)
        {
            grbSqlLogin.Enabled = rbSqlLogin.Checked;
        }

        /// <summary>
        /// Handles RadioButtons checkBoxesUpdate.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void rbSqlLogin_CheckedChanged(object sender, EventArgs e)
        {
            rbWindowsSecurity_CheckedChanged(null, null);
        }

        /// <summary>
        /// Saves culture of the form and selected language.
        /// </summary>
        protected void SaveLanguage()
        {
            // A disabled combo means no languages were supplied, so thread cultures and the saved
            // LCID stay unchanged; when enabled, the Languages setter has already selected an
            // index.
            if (cbLanguage.Enabled)
            {
                Thread.CurrentThread.CurrentCulture = Languages[cbLanguage.SelectedIndex];
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                Settings.Default.Language = Languages[cbLanguage.SelectedIndex].LCID;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Handles OK confirmation.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btOk_Click(object sender, EventArgs e)
        {
            // The language is saved before the test, so it is kept even when the connection fails.
            // btOk carries no DialogResult: only a successful test sets OK and closes the dialog,
            // so it stays open on failure. Settings are stored only after a successful test.
            SaveLanguage();
            if (TestConnection())
            {
                SaveSettings();
                LoadSqlUserInfo();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Handles btTestConnection click.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void btTestConnection_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Testing of connection started");
            if (TestConnection())
            {
                MessageBox.Show(GetString("msgTestSuccessful"), GetString("msgInternetConnectionTest"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MessageBox.Show(GetString("msgTestInternetConnectionQuestion"), GetString("msgInternetConnectionTest"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Reached only after a failed test when the user agrees to check the network: an
                // active connection points to a firewall, none to a missing internet connection.
                if (NetworkHandler.SafeNativeMethods.HasActiveConnection())
                {
                    MessageBox.Show(GetString("msgCheckFirewall"), GetString("msgInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(GetString("msgNoInternetConnection"), GetString("msgWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Tests database connection by opening SqlConnection.
        /// </summary>
        protected bool TestConnection()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The connection is opened and disposed at once; any exception, such as a bad
                // server name or login, is shown with its message and turned into false, and
                // finally restores the cursor in both cases.
                using (SqlConnection oConnection = new SqlConnection(ConnectionString()))
                    oConnection.Open();
                return true;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message.ToString(), GetString("msgConnectionFailed"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates connection string from Sql login credentials.
        /// </summary>
        /// <returns>Formatted connection string.</returns>
        protected string ConnectionString()
        {
            // Placeholders: {0} server, {1} port, {2} database, {3} the Windows security flag, {4}
            // login, {5} password. The Windows template puts the port after a comma, e.g. db01,
            // 1433 and Main give Data Source=db01,1433;Initial Catalog=Main;Integrated
            // Security=SSPI; the SQL login template uses only server, database, login and
            // password.
            string connectionString;

            if (rbWindowsSecurity.Checked)
            {
                connectionString = "Data Source={0},{1};Initial Catalog={2};Integrated Security=SSPI";
            }
            else
            {
                connectionString = "Server={0};Database={2};User ID={4};Password={5};Trusted_Connection=False;";
            }

            // The password is shown masked, as in its box.
            MessageBox.Show("ConnectionString= " + string.Format(
                    connectionString, edServer.Text, nudSqlTcpPort.Text, edDatabase.Text,
                    rbWindowsSecurity.Checked, edLogin.Text, new string(edPassword.PasswordChar, edPassword.Text.Length)));

            return String.Format(
                  connectionString, edServer.Text, nudSqlTcpPort.Text, edDatabase.Text,
                  rbWindowsSecurity.Checked, edLogin.Text, edPassword.Text);
        }

        /// <summary>
        /// Loads last entered login info.
        /// </summary>
        private void LoadSettings()
        {
            // Setting both radio buttons keeps exactly one checked; the password is neither loaded
            // here nor saved in SaveSettings, so it is entered each time.
            edServer.Text = Settings.Default.SqlServer;
            nudSqlTcpPort.Value = Settings.Default.SqlTcpPort;
            rbWindowsSecurity.Checked = Settings.Default.WindowsSecurity;
            rbSqlLogin.Checked = !Settings.Default.WindowsSecurity;
            edLogin.Text = Settings.Default.Login;
            edDatabase.Text = Settings.Default.Database;
        }

        /// <summary>
        /// Saves connection infos.
        /// </summary>
        private void SaveSettings()
        {
            Settings.Default.SqlServer = edServer.Text;
            Settings.Default.SqlTcpPort = (int)nudSqlTcpPort.Value;
            Settings.Default.Database = edDatabase.Text;
            Settings.Default.Login = edLogin.Text;
            Settings.Default.WindowsSecurity = rbWindowsSecurity.Checked;
            Settings.Default.Save();

            if (SettingsSaved != null) SettingsSaved(this, null);
        }

        /// <summary>
        /// Called after a successful login or a skipped one; a product's dialog loads its user data here.
        /// </summary>
        protected virtual void LoadSqlUserInfo()
        {
        }
        #endregion

        #region Login
        #region Form events
        private void LoginForm_Load(object sender, EventArgs e)
        {
            rbSqlLogin_CheckedChanged(null, null);
        }

        private void edServer_Leave(object sender, EventArgs e)
        {
            // Only warns; the text is kept, so a name with a slash still reaches the connection
            // string.
            if (edServer.Text.Contains("/"))
            {
                MessageBox.Show(GetString("msgSlashesInConnection"), GetString("msgSlashInServerName"), MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void LoginForm_Activated(object sender, EventArgs e)
        {
            //Set the focus on the appropriate control, depending on
            if (edServer.Enabled && edServer.Text == "")
                edServer.Focus();
            else if (edLogin.Text == "")
                edLogin.Focus();
            else
                edPassword.Focus();
        }
        #endregion

        #region SkipLogin
        /// <summary>
        /// Matching is case-insensitive against three spellings, e.g. /SkipLogin becomes /skiplogin
        /// and matches; once the skip button was clicked in this process the result is true for any
        /// arguments, including none.
        /// </summary>
        public static bool IsSkipLogin(string[] args)
        {
            foreach (string arg in args)
            {
                string s = arg.ToLower();
                if (skipLoginByButton || s == "skiplogin" || s == "-skiplogin" || s == "/skiplogin")
                    return true;
            }
            return skipLoginByButton;
        }
        /// <summary>
        /// Static, so it is shared by every LoginForm and lasts for the process; nothing shown
        /// resets it.
        /// </summary>
        private static bool skipLoginByButton;

        private void btSkipLogin_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of OK closes the dialog after this handler, so the caller
            // sees OK for both login and skip and can tell them apart with IsSkipLogin.
            skipLoginByButton = true;
            SaveLanguage();
            if (SkippingLogin != null) SkippingLogin(this, null);
            LoadSqlUserInfo();
        }

        public void ShortCut_Skip()
        {
            // Runs the skip steps without the button, so this call does not set the dialog's
            // DialogResult.
            btSkipLogin_Click(null, null);
        }
        #endregion

        #region Profiles
        private List<Profile> profiles;
        public List<Profile> Profiles
        {
            get { return profiles; }

            set
            {
                profiles = value;
                // Re-running the Shown handler after binding enables the combo for a list, or for
                // null disables it and shows the default text.
                cbProfile.DataSource = profiles;
                cbProfile.ValueMember = "Id";
                cbProfile.DisplayMember = "Name";
                LoginForm_Shown(null, null);
            }
        }

        public int SelectedProfileId
        {
            get
            {
                // -1 means no profile: the combo is disabled because Profiles is null, or nothing
                // is selected.
                return cbProfile.Enabled
                    && cbProfile.SelectedItem != null
                    ? ((Profile)cbProfile.SelectedItem).Id : -1;
            }
            set
            {
                // Every profile is checked, so with duplicate ids the last match is selected; an
                // id with no match leaves the selection as it was.
                foreach (Profile p in profiles)
                {
                    if (p.Id == value)
                        cbProfile.SelectedItem = p;
                }
            }
        }

        private void LoginForm_Shown(object sender, EventArgs e)
        {
            cbProfile.Enabled = Profiles != null;
            if (!cbProfile.Enabled)
            {
                cbProfile.Text = GetString("msgDefault");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TEST");
        }

        /// <summary>
        /// Closing is left to the button's DialogResult of Cancel; as the form's CancelButton it
        /// also answers Esc.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion
    }
}
