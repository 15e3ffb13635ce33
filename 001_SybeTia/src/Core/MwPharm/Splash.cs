using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Timers;


namespace SybeTia.Core.MwPharm
{   
    /// <summary>
    /// Summary description for Splash.
    /// </summary>
    public class Splash : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Borderless, centered splash form; with White as the transparency key, white pixels of
        /// its image show through.
        /// </summary>
        public Splash()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Replaces the designer-set image with a Bitmap copy that the form then holds as its
            // background.
            Bitmap bmp = new Bitmap(this.BackgroundImage);
            this.BackgroundImage = bmp;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Splash
            // 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackgroundImage = SybeTia.WinForms.MwPharm.Properties.Resources.mwpharm;
            this.ClientSize = new System.Drawing.Size(525, 104);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.TransparencyKey = Color.White;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
