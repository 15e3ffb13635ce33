namespace SybeTia.WinForms
{
    partial class BackgroundDataLoaderPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.btAbort = new System.Windows.Forms.Button();
            this.btShowError = new System.Windows.Forms.Button();
            this.tmPopupDelay = new System.Windows.Forms.Timer( this.components );
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point( 57, 1 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size( 153, 18 );
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 3, 4 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 54, 13 );
            this.label2.TabIndex = 4;
            this.label2.Text = "Loading...";
            // 
            // btAbort
            // 
            this.btAbort.Location = new System.Drawing.Point( 216, 0 );
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size( 75, 20 );
            this.btAbort.TabIndex = 3;
            this.btAbort.Text = "Abort";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler( this.btAbort_Click );
            // 
            // btShowError
            // 
            this.btShowError.Location = new System.Drawing.Point( 297, 0 );
            this.btShowError.Name = "btShowError";
            this.btShowError.Size = new System.Drawing.Size( 75, 20 );
            this.btShowError.TabIndex = 6;
            this.btShowError.Text = "Show Error";
            this.btShowError.UseVisualStyleBackColor = true;
            this.btShowError.Visible = false;
            this.btShowError.Click += new System.EventHandler( this.btShowError_Click );
            // 
            // tmPopupDelay
            // 
            this.tmPopupDelay.Interval = 300;
            this.tmPopupDelay.Tick += new System.EventHandler( this.tmPopupDelay_Tick );
            // 
            // BackgroundDataLoaderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.btShowError );
            this.Controls.Add( this.progressBar1 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.btAbort );
            this.Name = "BackgroundDataLoaderPanel";
            this.Size = new System.Drawing.Size( 502, 22 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btAbort;
        private System.Windows.Forms.Button btShowError;
        private System.Windows.Forms.Timer tmPopupDelay;
    }
}
