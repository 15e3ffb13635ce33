/*
 * Renders controls from the WinForms library into bitmaps and checks the colours of chosen pixels.
 * It also drives the login form through a subclass that reaches its controls. Message boxes and
 * clicks are handled by Windows Forms timers. These only tick while a message loop runs, such as
 * the one ShowDialog starts or the one Pump keeps going with DoEvents. The login tests connect to
 * the SQL Server that TestDatabase.Start provides.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SybeTia.WinForms;
using Xunit;

namespace MwPharm.Tests
{
    public class LibraryWinFormsTests
    {
        /// <summary>
        /// Gives the tests access to the login form's controls and helpers from within a subclass.
        /// </summary>
        class TestLoginForm : LoginForm
        {
            public char PasswordChar { get { return edPassword.PasswordChar; } }
            public string Text(string key) { return GetString(key); }
            /// <summary>
            /// Fills in the server, with sa as database, login and password, picks SQL login and
            /// presses the accept button, as a user clicking OK would.
            /// </summary>
            public void Ok(string server)
            {
                edServer.Text = server;
                edDatabase.Text = edLogin.Text = edPassword.Text = "sa";
                rbSqlLogin.Checked = true;
                ((Button)AcceptButton).PerformClick();
            }
            /// <summary>
            /// Fills the same fields but with a chosen password, and calls TestConnection directly
            /// instead of going through OK.
            /// </summary>
            public bool Test(string server, string password)
            {
                edServer.Text = server;
                edDatabase.Text = edLogin.Text = "sa";
                edPassword.Text = password;
                rbSqlLogin.Checked = true;
                return TestConnection();
            }
            public string Connection() { return ConnectionString(); }
        }

        static Bitmap Draw(Control control, int width, int height)
        {
            control.Size = new Size(width, height);
            Bitmap bitmap = new Bitmap(width, height);
            // Draws offscreen at the given size, so pixels can be read without showing a window.
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, width, height));
            return bitmap;
        }

        /// <summary>
        /// Lets queued events and timers run until done is true, for at most 100 rounds of 50 ms,
        /// about five seconds; it returns either way, so callers assert afterwards.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void ColorMapCreateJet()
        {
            Color[] colors = ColorMap.Create(ColorMapType.Jet, 4, 255);
            Assert.Equal(new[] { Color.FromArgb(0, 0, 127), Color.FromArgb(0, 127, 255), Color.FromArgb(127, 255, 127), Color.FromArgb(255, 127, 0) }, colors);
        }

        [Fact]
        public void ColorMixerHslRoundTrip()
        {
            double h, s, l;
            ColorMixer.RGB2HSL(Color.FromArgb(64, 128, 192), out h, out s, out l);
            // For (64, 128, 192): max 192/255 = 0.753 and min 64/255 = 0.251, so L = 0.502. With L
            // above one half, S = 0.502 / (2 - 1.004) = 0.504. Blue is largest, so H = 60 × ((64 -
            // 128) / 128 + 4) = 210.
            Assert.Equal(210, h, 6);
            Assert.Equal(0.504, s, 3);
            Assert.Equal(Color.FromArgb(64, 128, 192), ColorMixer.HSL2RGB(h, s, l));
        }

        [Fact]
        public void ColorMapPanelDrawsItsColors()
        {
            Color[] colors = ColorMap.Create(ColorMapType.Hot, 4, 0, 1, 255);
            Bitmap bitmap = Draw(new ColorMapPanel { ColorMapType = ColorMapType.Hot, ColorCount = 4 }, 40, 10);
            // Four colours across 40 pixels give 10 pixels each, so x = 5 lies in the first band
            // and x = 35 in the last; the vertical panel does the same along y.
            Assert.Equal(colors[0].ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
            Assert.Equal(colors[3].ToArgb(), bitmap.GetPixel(35, 5).ToArgb());
            bitmap = Draw(new ColorMapPanel { ColorMapType = ColorMapType.Hot, ColorCount = 4, IsHorizontal = false }, 10, 40);
            Assert.Equal(colors[0].ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
            Assert.Equal(colors[3].ToArgb(), bitmap.GetPixel(5, 35).ToArgb());
        }

        [Fact]
        public void ColorProgressBarFillsUpToValue()
        {
            ColorProgressBar bar = new ColorProgressBar { ForeColor = Color.Blue };
            bar.RangeColors.Add(new RangeColor { Minimum = 0, Maximum = 100, BarColor = Color.Red });
            bar.Value = 50;
            Bitmap bitmap = Draw(bar, 100, 20);
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(25, 8).ToArgb());
            // Value 50 of 0 to 100 fills the left half, so x = 25 is red and x = 75 is not.
            Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(75, 8).ToArgb());
            // A maximum equal to the minimum would leave no range; the bar keeps its own.
            bar.Maximum = bar.Minimum;
            bitmap = Draw(bar, 100, 20);
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(25, 8).ToArgb());
        }

        [Fact]
        public void HistoryBarColorsWarnings()
        {
            HistoryBar bar = new HistoryBar { History = new double[] { 100, 180 }, LastValueIsFirst = false, BarColor = Color.Blue, UpperWarningColor = Color.Lime };
            Bitmap bitmap = Draw(bar, 20, 100);
            // Two 10-pixel columns: the 100 column at x = 5 is filled at y = 80 but not at y = 20,
            // while the 180 column at x = 15 is lime near the top and blue lower down.
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(5, 80).ToArgb());
            Assert.Equal(bar.BackColor.ToArgb(), bitmap.GetPixel(5, 20).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), bitmap.GetPixel(15, 15).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(15, 80).ToArgb());
        }

        [Fact]
        public void LoaderPanelReloadsAfterAFailureAndHidesWhenAborted()
        {
            int loads = 0;
            using (BackgroundDataLoaderPanel panel = new BackgroundDataLoaderPanel { PopupDelay = 10 })
            {
                // The first load fails, the second runs until it is aborted and then takes a moment
                // to stop, within the second that the loader waits for it.
                panel.DataNeeded += delegate
                {
                    if (++loads == 1) throw new InvalidOperationException("down");
                    try { System.Threading.Thread.Sleep(10000); }
                    finally { System.Threading.Thread.Sleep(300); }
                };
                Button button = (Button)panel.Controls["btAbort"];
                panel.LoadDataAsync();
                // Waits until the failed first load leaves the panel showing, with its button
                // turned to Reload.
                Pump(() => panel.LastLoadingFailed && panel.Visible);
                Assert.Equal("Reload", button.Text);
                button.PerformClick();
                Assert.Equal("Abort", button.Text);
                Pump(() => panel.LoadingInProgress);
                button.PerformClick();
                Pump(() => !panel.Visible);
                Assert.False(panel.Visible);
                // Two loads mean Reload started one more load and aborting started none; the error
                // button stays hidden after an abort.
                Assert.Equal(2, loads);
                Assert.False(panel.Controls["btShowError"].Visible);
            }
        }

        [Fact]
        public void StandardFaceSetup()
        {
            DataGridView grid = new DataGridView { ReadOnly = true };
            StandardFace.Setup(grid);
            Assert.False(grid.RowHeadersVisible);
            Assert.Equal(DataGridViewSelectionMode.FullRowSelect, grid.SelectionMode);
            Assert.Equal(18, grid.RowTemplate.Height);
        }

        [Fact]
        public void LoginFormIsSkipLogin()
        {
            // The switch is found among other arguments.
            Assert.True(LoginForm.IsSkipLogin(new[] { "-en", "/SkipLogin" }));
            Assert.False(LoginForm.IsSkipLogin(new[] { "-en" }));
            using (TestLoginForm form = new TestLoginForm())
                form.ShortCut_Skip();
            try
            {
                Assert.True(LoginForm.IsSkipLogin(new string[0]));
            }
            finally
            {
                // Resets the static flag so later tests in the same process do not skip the login.
                typeof(LoginForm).GetField("skipLoginByButton", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            }
        }

        [Fact]
        public void LoginFormTexts()
        {
            using (TestLoginForm form = new TestLoginForm())
            {
                Assert.Equal('*', form.PasswordChar);
                Assert.Equal("Warning", form.Text("msgWarning"));
                // A key without a text gives the empty string.
                Assert.Equal("", form.Text("msgMissing"));
            }
        }

        [Fact]
        public void LoginOkKeepsTheDialogOpenUntilTheConnectionWorks()
        {
            // The first server is a local port on which no SQL Server should answer, so the first
            // OK fails; the second is the test server.
            var servers = new Queue<string>(new[] { "127.0.0.1,1", new SqlConnectionStringBuilder(TestDatabase.Start()).DataSource });
            using (TestLoginForm form = new TestLoginForm { Languages = new[] { CultureInfo.CurrentCulture } })
            using (Timer click = new Timer { Interval = 100, Enabled = true }, close = new Timer { Interval = 100, Enabled = true })
            {
                // One clicks OK with the next server, the other closes the message boxes the click opens.
                click.Tick += delegate { if (servers.Count > 0) { click.Stop(); form.Ok(servers.Dequeue()); click.Start(); } };
                // Closes whichever form opened last, unless it is the login form itself.
                close.Tick += delegate { Form box = Application.OpenForms.Cast<Form>().Last(); if (box != form) box.Close(); };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                // ShowDialog returns OK only after the dialog stayed open past the failed server
                // and both servers were used.
                Assert.Empty(servers);
            }
        }

        [Fact]
        public void LoginTestHidesThePasswordAndReleasesItsConnection()
        {
            string server = new SqlConnectionStringBuilder(TestDatabase.Start()).DataSource;
            var texts = new List<string>();
            using (TestLoginForm form = new TestLoginForm())
            using (Timer close = new Timer { Interval = 100, Enabled = true })
            {
                // Closes each message box and keeps its text.
                close.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (box == null || box == form) return;
                    // msgbox_text is the message box's private field holding its text.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                };
                Assert.True(form.Test(server, "Secret1"));
                // The pooled connection that a test used is free again for the next one.
                System.Guid id;
                using (SqlConnection first = new SqlConnection(form.Connection()))
                {
                    first.Open();
                    id = first.ClientConnectionId;
                }
                Assert.True(form.Test(server, "Secret1"));
                using (SqlConnection next = new SqlConnection(form.Connection()))
                {
                    next.Open();
                    // Equal connection ids mean the pool handed out the same physical connection
                    // again, so the second login test had given its connection back instead of
                    // keeping it.
                    Assert.Equal(id, next.ClientConnectionId);
                }
            }
            Assert.NotEmpty(texts);
            // No message box shown during the tests may contain the password.
            Assert.DoesNotContain(texts, t => t.Contains("Secret1"));
        }
    }
}
