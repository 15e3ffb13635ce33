/*
 * A modal dialog edits the concentration constants and the molar weight stored for one drug in the
 * ConstantValues table, reached through MwPharm.dcx. ShowForm builds the dialog with a DrugId and
 * shows it. The Load event, wired to tabPage1_Enter, fills each text box from the table, and the
 * Save button writes every box back. Each box maps to one ConNO: Cmax 1, Cmin 2, Cavg 3, Ctox 4,
 * molar weight 10. DrugId must be set before the form loads, because every read and write filters
 * on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SybeTia.Data.MwPharm;
using System.Linq;

namespace SybeTia.WinForms.MwPharm
{
    public class Concentration : Form
    {
        private System.Windows.Forms.Label labelCmin;
        private System.Windows.Forms.Label labelCmax;
        private System.Windows.Forms.Label labelCavg;
        private System.Windows.Forms.Label labelCtox;
        private System.Windows.Forms.TextBox tbCmin;
        private System.Windows.Forms.TextBox tbCmax;
        private System.Windows.Forms.TextBox tbCavg;
        private System.Windows.Forms.TextBox tbCtox;
        private System.Windows.Forms.Label lbMW;
        private System.Windows.Forms.Label lbConc;
        private System.Windows.Forms.TextBox tbMW;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Concentration()
        {
            InitializeComponent();
        }

        public int DrugId { get; set; }

        public static DialogResult ShowForm(ref int drugId)
        {
            // The form is disposed once ShowDialog returns. The result is OK from Save or Cancel
            // from Cancel, as set on the buttons.
            using (var frm = new Concentration() { DrugId = drugId })
                return frm.ShowDialog();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        public string GetValueOfParameter(int ConNO)
        {
            // Every matching row's Value is converted to double and the list is sorted, so when
            // several rows exist the smallest is shown: rows 5 and 2.5 give "2.5".
            List<double> conValues = MwPharm.dcx.ConstantValues.Where(ConstantValues => ConstantValues.ConNO == ConNO & ConstantValues.DrugId == this.DrugId).Select(ConstantValues => Convert.ToDouble(ConstantValues.Value)).ToList();
            conValues.Sort();
            // With no matching row the method returns an empty string, which leaves the box blank.
            if (conValues.Count < 1)
            {
                return "";
            }
            else
            {
                return Convert.ToString(conValues.First());
            }
        }

        public void SaveParameters(int parameter_id, string parameter_value)
        {
            try
            {
                // A non-empty box updates the existing row, or inserts one with an empty Note and
                // Canceled false. An empty box deletes the row, so clearing a field removes the
                // stored value. The value goes in through the {0} placeholder, while ConNO and
                // DrugId are joined into the SQL text.
                if (parameter_value.Length > 0)
                {
                    MwPharm.dcx.ExecuteCommand("IF EXISTS (SELECT * FROM ConstantValues WHERE ConNO=" + parameter_id + " AND DrugId=" + Convert.ToString(this.DrugId) + ") BEGIN UPDATE ConstantValues SET Value={0}" 
                        + 
                        " WHERE ConNO=" + parameter_id + " AND DrugId=" + Convert.ToString(this.DrugId) + " END ELSE BEGIN INSERT INTO ConstantValues (ConNO,DrugId,Value,Note,Canceled) VALUES (" 
                        + parameter_id + "," + Convert.ToString(this.DrugId) + ",{0},'','false') END;", parameter_value);
                }
                else
                {
                    MwPharm.dcx.ExecuteCommand("IF EXISTS (SELECT * FROM ConstantValues WHERE ConNO=" + parameter_id + " AND DrugId=" + Convert.ToString(this.DrugId) + ") BEGIN DELETE FROM ConstantValues WHERE ConNO=" + parameter_id + " AND DrugId=" + Convert.ToString(this.DrugId) + " END;");
                }
            }
            catch (Exception ex)
            {
                // A failure shows the exception text and returns normally, so the remaining saves
                // still run.
                MessageBox.Show("ERROR: " + ex);
            }
        }

        private void Concentration_Enter(object sender, EventArgs e)
        {
            
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Each box is saved on its own, with the same ConNO used when loading. The dialog then
            // closes, because the button's DialogResult is OK.
            SaveParameters(2, tbCmin.Text);
            SaveParameters(3, tbCavg.Text);
            SaveParameters(1, tbCmax.Text);
            SaveParameters(4, tbCtox.Text);
            SaveParameters(10, tbMW.Text);
        }

        /// <summary>
        /// The fields are filled once, when the dialog loads.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            tbCmin.Text = GetValueOfParameter(2);
            tbCavg.Text = GetValueOfParameter(3);
            tbCmax.Text = GetValueOfParameter(1);
            tbCtox.Text = GetValueOfParameter(4);
            tbMW.Text = GetValueOfParameter(10);
        }

        private void labelCavg_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.labelCmin = new System.Windows.Forms.Label();
            this.labelCmax = new System.Windows.Forms.Label();
            this.labelCavg = new System.Windows.Forms.Label();
            this.labelCtox = new System.Windows.Forms.Label();
            this.tbCmin = new System.Windows.Forms.TextBox();
            this.tbCmax = new System.Windows.Forms.TextBox();
            this.tbCavg = new System.Windows.Forms.TextBox();
            this.tbCtox = new System.Windows.Forms.TextBox();
            this.lbMW = new System.Windows.Forms.Label();
            this.lbConc = new System.Windows.Forms.Label();
            this.tbMW = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCmin
            // 
            this.labelCmin.AutoSize = true;
            this.labelCmin.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.labelCmin.Location = new System.Drawing.Point(36, 18);
            this.labelCmin.Name = "labelCmin";
            this.labelCmin.Size = new System.Drawing.Size(30, 13);
            this.labelCmin.TabIndex = 0;
            this.labelCmin.Text = "Cmin";
            // 
            // labelCmax
            // 
            this.labelCmax.AutoSize = true;
            this.labelCmax.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.labelCmax.Location = new System.Drawing.Point(36, 52);
            this.labelCmax.Name = "labelCmax";
            this.labelCmax.Size = new System.Drawing.Size(33, 13);
            this.labelCmax.TabIndex = 1;
            this.labelCmax.Text = "Cmax";
            // 
            // labelCavg
            // 
            this.labelCavg.AutoSize = true;
            this.labelCavg.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.labelCavg.Location = new System.Drawing.Point(36, 82);
            this.labelCavg.Name = "labelCavg";
            this.labelCavg.Size = new System.Drawing.Size(32, 13);
            this.labelCavg.TabIndex = 2;
            this.labelCavg.Text = "Cavg";
            this.labelCavg.Click += new System.EventHandler(this.labelCavg_Click);
            // 
            // labelCtox
            // 
            this.labelCtox.AutoSize = true;
            this.labelCtox.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.labelCtox.Location = new System.Drawing.Point(38, 113);
            this.labelCtox.Name = "labelCtox";
            this.labelCtox.Size = new System.Drawing.Size(28, 13);
            this.labelCtox.TabIndex = 3;
            this.labelCtox.Text = "Ctox";
            // 
            // tbCmin
            // 
            this.tbCmin.Location = new System.Drawing.Point(72, 15);
            this.tbCmin.Name = "tbCmin";
            this.tbCmin.Size = new System.Drawing.Size(108, 20);
            this.tbCmin.TabIndex = 4;
            // 
            // tbCmax
            // 
            this.tbCmax.Location = new System.Drawing.Point(72, 45);
            this.tbCmax.Name = "tbCmax";
            this.tbCmax.Size = new System.Drawing.Size(108, 20);
            this.tbCmax.TabIndex = 5;
            // 
            // tbCavg
            // 
            this.tbCavg.Location = new System.Drawing.Point(72, 79);
            this.tbCavg.Name = "tbCavg";
            this.tbCavg.Size = new System.Drawing.Size(108, 20);
            this.tbCavg.TabIndex = 6;
            // 
            // tbCtox
            // 
            this.tbCtox.Location = new System.Drawing.Point(72, 110);
            this.tbCtox.Name = "tbCtox";
            this.tbCtox.Size = new System.Drawing.Size(108, 20);
            this.tbCtox.TabIndex = 7;
            // 
            // lbMW
            // 
            this.lbMW.AutoSize = true;
            this.lbMW.Location = new System.Drawing.Point(38, 153);
            this.lbMW.Name = "lbMW";
            this.lbMW.Size = new System.Drawing.Size(67, 13);
            this.lbMW.TabIndex = 8;
            this.lbMW.Text = "Molar weight";
            // 
            // lbConc
            // 
            this.lbConc.AutoSize = true;
            this.lbConc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConc.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lbConc.Location = new System.Drawing.Point(9, 197);
            this.lbConc.Name = "lbConc";
            this.lbConc.Size = new System.Drawing.Size(279, 13);
            this.lbConc.TabIndex = 49;
            this.lbConc.Text = "Cmin,Cavg,Cmax,Ctox are necessary parameters";
            // 
            // tbMW
            // 
            this.tbMW.Location = new System.Drawing.Point(111, 150);
            this.tbMW.Name = "tbMW";
            this.tbMW.Size = new System.Drawing.Size(69, 20);
            this.tbMW.TabIndex = 50;
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.Location = new System.Drawing.Point(41, 226);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 51;
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(151, 226);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(73, 23);
            this.btCancel.TabIndex = 52;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(311, 306);
            this.tabControl1.TabIndex = 53;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelCmin);
            this.tabPage1.Controls.Add(this.btCancel);
            this.tabPage1.Controls.Add(this.labelCmax);
            this.tabPage1.Controls.Add(this.btSave);
            this.tabPage1.Controls.Add(this.labelCavg);
            this.tabPage1.Controls.Add(this.tbMW);
            this.tabPage1.Controls.Add(this.labelCtox);
            this.tabPage1.Controls.Add(this.lbConc);
            this.tabPage1.Controls.Add(this.tbCmin);
            this.tabPage1.Controls.Add(this.lbMW);
            this.tabPage1.Controls.Add(this.tbCmax);
            this.tabPage1.Controls.Add(this.tbCtox);
            this.tabPage1.Controls.Add(this.tbCavg);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(303, 280);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            this.Load += new System.EventHandler(this.tabPage1_Enter);
            // 
            // Concentration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 302);
            this.Controls.Add(this.tabControl1);
            this.Name = "Concentration";
            this.Text = "Concentration";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Enter += new System.EventHandler(this.Concentration_Enter);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
