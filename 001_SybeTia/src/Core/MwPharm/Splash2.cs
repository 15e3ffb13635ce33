/*
 * Shows a borderless splash form, centred on screen, with an embedded resource image as its
 * background and white pixels made transparent by TransparencyKey. The constructor runs
 * InitializeComponent and then replaces that image with its own Bitmap copy.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SybeTia.Core.MwPharm
{
    public class Splash2 : System.Windows.Forms.Form
    {
        public Splash2()
        {
            InitializeComponent();

            // This has to come after InitializeComponent, because that call is what first sets
            // BackgroundImage from the resource.
            Bitmap iimm=new Bitmap(this.BackgroundImage);
            this.BackgroundImage=iimm;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Splash2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackgroundImage = SybeTia.WinForms.MwPharm.Properties.Resources.mwpharmcalculating;
            this.ClientSize = new System.Drawing.Size(303, 125);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.TransparencyKey = System.Drawing.Color.White;
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
 
    }
}
