namespace SybeTia.WinForms
{
    partial class LoginForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.lbProfile = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.btSkipLogin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nudSqlTcpPort = new System.Windows.Forms.NumericUpDown();
            this.lbDatabase = new System.Windows.Forms.Label();
            this.lbProduct = new System.Windows.Forms.Label();
            this.edDatabase = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btTestConnection = new System.Windows.Forms.Button();
            this.lbServer = new System.Windows.Forms.Label();
            this.rbSqlLogin = new System.Windows.Forms.RadioButton();
            this.rbWindowsSecurity = new System.Windows.Forms.RadioButton();
            this.grbSqlLogin = new System.Windows.Forms.GroupBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbLogin = new System.Windows.Forms.Label();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.edLogin = new System.Windows.Forms.TextBox();
            this.edServer = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSqlTcpPort)).BeginInit();
            this.grbSqlLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pbLogo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.btSkipLogin);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.nudSqlTcpPort);
            this.splitContainer1.Panel2.Controls.Add(this.lbDatabase);
            this.splitContainer1.Panel2.Controls.Add(this.lbProduct);
            this.splitContainer1.Panel2.Controls.Add(this.edDatabase);
            this.splitContainer1.Panel2.Controls.Add(this.btOk);
            this.splitContainer1.Panel2.Controls.Add(this.btCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btTestConnection);
            this.splitContainer1.Panel2.Controls.Add(this.lbServer);
            this.splitContainer1.Panel2.Controls.Add(this.rbSqlLogin);
            this.splitContainer1.Panel2.Controls.Add(this.rbWindowsSecurity);
            this.splitContainer1.Panel2.Controls.Add(this.grbSqlLogin);
            this.splitContainer1.Panel2.Controls.Add(this.edServer);
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cbProfile);
            this.splitContainer2.Panel1.Controls.Add(this.lbProfile);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.cbLanguage);
            this.splitContainer2.Panel2.Controls.Add(this.lbLanguage);
            // 
            // cbProfile
            // 
            resources.ApplyResources(this.cbProfile, "cbProfile");
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.DropDownWidth = 200;
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Name = "cbProfile";
            // 
            // lbProfile
            // 
            resources.ApplyResources(this.lbProfile, "lbProfile");
            this.lbProfile.Name = "lbProfile";
            // 
            // cbLanguage
            // 
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.DropDownWidth = 200;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Name = "cbLanguage";
            // 
            // lbLanguage
            // 
            resources.ApplyResources(this.lbLanguage, "lbLanguage");
            this.lbLanguage.Name = "lbLanguage";
            // 
            // btSkipLogin
            // 
            resources.ApplyResources(this.btSkipLogin, "btSkipLogin");
            this.btSkipLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSkipLogin.Name = "btSkipLogin";
            this.btSkipLogin.UseVisualStyleBackColor = true;
            this.btSkipLogin.Click += new System.EventHandler(this.btSkipLogin_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudSqlTcpPort
            // 
            resources.ApplyResources(this.nudSqlTcpPort, "nudSqlTcpPort");
            this.nudSqlTcpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudSqlTcpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSqlTcpPort.Name = "nudSqlTcpPort";
            this.nudSqlTcpPort.Value = new decimal(new int[] {
            1433,
            0,
            0,
            0});
            // 
            // lbDatabase
            // 
            resources.ApplyResources(this.lbDatabase, "lbDatabase");
            this.lbDatabase.Name = "lbDatabase";
            // 
            // lbProduct
            // 
            resources.ApplyResources(this.lbProduct, "lbProduct");
            this.lbProduct.Name = "lbProduct";
            // 
            // edDatabase
            // 
            resources.ApplyResources(this.edDatabase, "edDatabase");
            this.edDatabase.Name = "edDatabase";
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btTestConnection
            // 
            resources.ApplyResources(this.btTestConnection, "btTestConnection");
            this.btTestConnection.Name = "btTestConnection";
            this.btTestConnection.UseVisualStyleBackColor = true;
            this.btTestConnection.Click += new System.EventHandler(this.btTestConnection_Click);
            // 
            // lbServer
            // 
            resources.ApplyResources(this.lbServer, "lbServer");
            this.lbServer.Name = "lbServer";
            // 
            // rbSqlLogin
            // 
            resources.ApplyResources(this.rbSqlLogin, "rbSqlLogin");
            this.rbSqlLogin.Checked = true;
            this.rbSqlLogin.Name = "rbSqlLogin";
            this.rbSqlLogin.TabStop = true;
            this.rbSqlLogin.UseVisualStyleBackColor = true;
            this.rbSqlLogin.CheckedChanged += new System.EventHandler(this.rbSqlLogin_CheckedChanged);
            // 
            // rbWindowsSecurity
            // 
            resources.ApplyResources(this.rbWindowsSecurity, "rbWindowsSecurity");
            this.rbWindowsSecurity.Name = "rbWindowsSecurity";
            this.rbWindowsSecurity.UseVisualStyleBackColor = true;
            this.rbWindowsSecurity.CheckedChanged += new System.EventHandler(this.rbWindowsSecurity_CheckedChanged);
            // 
            // grbSqlLogin
            // 
            resources.ApplyResources(this.grbSqlLogin, "grbSqlLogin");
            this.grbSqlLogin.Controls.Add(this.lbPassword);
            this.grbSqlLogin.Controls.Add(this.lbLogin);
            this.grbSqlLogin.Controls.Add(this.edPassword);
            this.grbSqlLogin.Controls.Add(this.edLogin);
            this.grbSqlLogin.Name = "grbSqlLogin";
            this.grbSqlLogin.TabStop = false;
            // 
            // lbPassword
            // 
            resources.ApplyResources(this.lbPassword, "lbPassword");
            this.lbPassword.Name = "lbPassword";
            // 
            // lbLogin
            // 
            resources.ApplyResources(this.lbLogin, "lbLogin");
            this.lbLogin.Name = "lbLogin";
            // 
            // edPassword
            // 
            resources.ApplyResources(this.edPassword, "edPassword");
            this.edPassword.Name = "edPassword";
            // 
            // edLogin
            // 
            resources.ApplyResources(this.edLogin, "edLogin");
            this.edLogin.Name = "edLogin";
            // 
            // edServer
            // 
            resources.ApplyResources(this.edServer, "edServer");
            this.edServer.Name = "edServer";
            this.edServer.Leave += new System.EventHandler(this.edServer_Leave);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LoginForm";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            this.Activated += new System.EventHandler(this.LoginForm_Activated);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSqlTcpPort)).EndInit();
            this.grbSqlLogin.ResumeLayout(false);
            this.grbSqlLogin.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grbSqlLogin;
        private System.Windows.Forms.Label lbServer;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btTestConnection;
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbLogin;
        private System.Windows.Forms.Label lbDatabase;
        protected System.Windows.Forms.RadioButton rbSqlLogin;
        protected System.Windows.Forms.RadioButton rbWindowsSecurity;
        protected System.Windows.Forms.TextBox edServer;
        protected System.Windows.Forms.TextBox edPassword;
        protected System.Windows.Forms.TextBox edLogin;
        protected System.Windows.Forms.TextBox edDatabase;
        protected System.Windows.Forms.NumericUpDown nudSqlTcpPort;
        private System.Windows.Forms.Label lbProfile;
        protected System.Windows.Forms.ComboBox cbProfile;
        protected System.Windows.Forms.Button btSkipLogin;
        protected System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lbLanguage;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label1;
    }
}
