/*
 * Sets up the base login form with Czech and English cultures, a logo and an enabled skip button,
 * and handles two of its events. Skipping sets DataClasses1DataContext.SkipLogin. Saving settings
 * copies the built connection string to the data context and to TModelReader, then shows that
 * string. SetLanguage is a static step that reads an array of switches, sets the thread cultures
 * from any language switch, and falls back to the static language field when only skip is given.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using SybeTia.Core.MwPharm;
using SybeTia.Data.MwPharm;


namespace SybeTia.WinForms.MwPharm
{
	public partial class MwPharmLoginForm :LoginForm
	{
		public MwPharmLoginForm() {
			InitializeComponent();
			
			Languages = new[]{
				new CultureInfo("cs-CZ"),
				new CultureInfo("en-US")
			};
			
			btSkipLogin.Enabled=true;
			LogoImage = Properties.Resources.MwPharmLogo;

			SettingsSaved+= SeniorInspectLoginForm_SettingsSaved;
			SkippingLogin += SeniorInspectLoginForm_SkippingLogin;
		}


		/// <summary>
		/// Nothing in this class assigns it; SetLanguage reads it for the skip-only fallback and
		/// for the message dump.
		/// </summary>
		public static string language;
		
		protected void SeniorInspectLoginForm_SkippingLogin(object sender, System.EventArgs e) {
			DataClasses1DataContext.SkipLogin=true;
		}

		protected void SeniorInspectLoginForm_SettingsSaved(object sender, System.EventArgs e) {
			// Both the data context and TModelReader receive the same string, so later connections
			// from either use the saved settings.
			DataClasses1DataContext.DynamicConnectionString = ConnectionString();
			TModelReader.ConString = DataClasses1DataContext.DynamicConnectionString;
			// The password is shown masked, as in its box.
			MessageBox.Show("Settings Saved \n\n"+DataClasses1DataContext.DynamicConnectionString.Replace("Password=" + edPassword.Text + ";", "Password=" + new string(edPassword.PasswordChar, edPassword.Text.Length) + ";"));
		}
		
		/// <summary>
		/// Overriding with an empty body and no base call means the base form's version of this
		/// step does not run here.
		/// </summary>
		protected override void LoadSqlUserInfo()
		{
			
		}

		private void btSkipLogin_Click(object sender, EventArgs e)
		{
		    
		}

        public static void SetLanguage(string[] args)
        {
            bool cs = false;
            bool en = false;
            bool skip = false;
            foreach (string key1 in args)
            {
                // Switches are compared in lower case, so "-CZ" and "/Cz" match as well.
                var lpcKey = key1.ToLower();
                if (lpcKey == "czech" || lpcKey == "-czech" || lpcKey == "-cz" || lpcKey == "/cz")
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("cs-CZ");
                    // The UI culture is copied from the culture just set, so resource lookups
                    // follow the same language as formatting.
                    Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                    cs = true;
                }

                // When both a Czech and an English switch appear, the later one in args wins,
                // because each sets the cultures again.
                if (lpcKey == "english" || lpcKey == "-english" || lpcKey == "-en" || lpcKey == "/en")
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
                    Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                    en = true;
                }

                if (lpcKey == "skiplogin" || lpcKey == "-skiplogin" || lpcKey == "-skip" || lpcKey == "skip")
				{
					skip = true;
				}

				// The message switch shows the flags and cultures as they stand at that point;
				// switches that come after it in args are not yet reflected.
				if(lpcKey=="message" || lpcKey=="-message"){
					MessageBox.Show(
                    (" Is set CZECH argument: " + Convert.ToString(cs) + ",\n  " +
					"Is set ENGLISH argument: " + Convert.ToString(en) + ",\n  " +
					"Is set SKIPLOGIN argument: " + Convert.ToString(skip) + "\n "));
					// Inicialni nastaveni
                MessageBox.Show("I. Thread.CurrentThread.CurrentCulture= " + Thread.CurrentThread.CurrentCulture);
                MessageBox.Show("I. Thread.CurrentThread.CurrentUICulture= " + Thread.CurrentThread.CurrentUICulture);
                MessageBox.Show("I. System.Threading.Thread.CurrentThread.CurrentCulture= " +
                                Thread.CurrentThread.CurrentCulture);
                MessageBox.Show("I. System.Threading.Thread.CurrentThread.CurrentUICulture= " +
                                Thread.CurrentThread.CurrentUICulture);
                MessageBox.Show("I. System.Globalization.CultureInfo.CurrentCulture= " +
                                CultureInfo.CurrentCulture);
                MessageBox.Show("I. System.Globalization.CultureInfo.CurrentUICulture= " +
                                CultureInfo.CurrentUICulture);
                    
                    
                    
                    MessageBox.Show("SELECTED LANGUAGE: " + language);
                }

            }

            // The fallback runs only when skip was seen and no language switch was. For example,
            // args {"skip"} with language "en-EN" gives en-US, while "cs-CZ" is used as it is.
            if (!(cs || en) && skip)
            {
                if (language=="cs-CZ" || language=="en-US" || language=="en-EN")
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(language == "en-EN" ? "en-US" : language);
                    Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                }
                else
                {
                    // Any other language value, null included, leaves the UI culture unchanged and
                    // sets the formatting culture to match it.
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
                }
            }
	    }
	}
}
