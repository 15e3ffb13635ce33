/*
 * Hosts an HTML map page from resources in a WebBrowser control and centres it on a GeoLocation
 * once the page's script is ready. LookAt stores the location and starts polling. Every 200 ms the
 * schedule timer asks the page's IsMapLoaded function, and a result of 1 hands over to a one-shot
 * 500 ms delay timer. That timer calls the page's LookAt function with latitude, longitude,
 * accuracy and ZoomLevel, while DocumentCompleted repeats a request stored before loading.
 */
using System.Windows.Forms;
using SybeTia.WinForms.Properties;
using SybeTia.Core;

namespace SybeTia.WinForms
{
    public class GoogleMap : WebBrowser
    {
        /// <summary>
        /// Zoom level used when the map looks at a location.
        /// </summary>
        public static int ZoomLevel = 15;
        /// <summary>
        /// Set only by DocumentCompleted; until then the polling tick skips the script call.
        /// </summary>
        private bool mapLoaded;
        private GeoLocation loc;
        private Timer tmSchedule = new Timer();
        private Timer tmDelay = new Timer();

        public GoogleMap()
        {
            tmSchedule.Enabled = false;
            tmSchedule.Interval = 200;
            tmSchedule.Tick += tmSchedule_Tick;
            tmDelay.Enabled = false;
            tmDelay.Interval = 500;
            tmDelay.Tick += tmDelay_Tick;
            DocumentCompleted += GoogleMap_DocumentCompleted;
            InitializeMap();
        }

        private void tmDelay_Tick(object sender, System.EventArgs e)
        {
            tmDelay.Enabled = false;
            LookAtInternal();
        }

        private void tmSchedule_Tick(object sender, System.EventArgs e)
        {
            // Re-enabling here starts polling when LookAt calls this directly; a script error, a
            // non-int result or a value other than 1 leaves it running for another try.
            tmSchedule.Enabled = true;
            if (mapLoaded)
            {
                try
                {
                    if ((int)Document.InvokeScript("IsMapLoaded") == 1)
                    {
                        tmDelay.Enabled = true;
                        tmSchedule.Enabled = false;
                    }
                }
                catch
                {
                }
            }
        }

        public void LookAt(GeoLocation loc)
        {
            this.loc = loc;
            tmSchedule_Tick(null, System.EventArgs.Empty);
        }

        public void InitializeMap()
        {
            DocumentText = Resources.googlemap;
        }

        private void LookAtInternal()
        {
            Document.InvokeScript("LookAt", new object[] { loc.Latitude, loc.Longitude, loc.Accuracy, ZoomLevel });
        }

        /// <summary>
        /// The timers belong to no container, so they are stopped and released with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tmSchedule.Dispose();
                tmDelay.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GoogleMap_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            mapLoaded = true;
            if (loc != null)
            {
                LookAt(loc);
            }
        }
    }
}
