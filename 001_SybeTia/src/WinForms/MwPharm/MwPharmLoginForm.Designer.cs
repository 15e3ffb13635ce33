using System;
using System.Windows.Forms;

namespace SybeTia.WinForms.MwPharm
{
	public partial class MwPharmLoginForm 
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)this.nudSqlTcpPort).BeginInit();
			this.SuspendLayout();
			// 
			// nudSqlTcpPort
			// 
			this.nudSqlTcpPort.Visible = true;
			// 
			// btSkipLogin
			// 
			this.btSkipLogin.Click += new System.EventHandler(this.btSkipLogin_Click);
			// 
			// MwPharmLoginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(731, 355);
			this.Name = "MwPharmLoginForm";
			this.Text = "MwPharm Login";
			((System.ComponentModel.ISupportInitialize)(this.nudSqlTcpPort)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
