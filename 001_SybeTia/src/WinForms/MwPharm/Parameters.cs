/*
 * Shows a modal dialog for editing numeric parameters for one patient and drug, each stored as a
 * row in MwPharm.dcx's ParameterValues keyed by parameter number, drug id and patient id. ShowForm
 * sets DrugId and PaciId before showing the dialog, because the form's Load event runs
 * tabPage1_Enter, which fills each box through GetValueOfParameter. If the patient has no row for
 * a parameter, the value stored for the same drug under any patient is shown instead. The Save
 * button runs button1_Click, which writes each box back through SaveParameters, then closes the
 * dialog with OK because of its DialogResult. Cancel closes it without writing anything.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SybeTia.WinForms.MwPharm
{
    public class Parameters : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbC0;
        private System.Windows.Forms.TextBox tbC0;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btCancel;

        public Parameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both ids are copied into the form before ShowDialog because the Load handler reads them.
        /// The form is disposed once the dialog closes, and only its result is returned; the ref
        /// arguments are left as they were passed.
        /// </summary>
        public static DialogResult ShowForm(ref int drugId, ref int paciId)
        {
            var TextLogView = new Parameters();
            
            TextLogView.DrugId = drugId;
            TextLogView.PaciId = paciId;
            DialogResult res = TextLogView.ShowDialog();
            TextLogView.Dispose();
            return res;
        }

        /// <summary>
        /// Backing fields for PaciId and DrugId. Both stay 0 until ShowForm or another caller sets
        /// them, and every query and command in this form filters on them.
        /// </summary>
        int paciIdValue;
        int drugIdValue;

        public int PaciId
        {
            get
            {
                return (paciIdValue);
            }
            set
            {
                paciIdValue = value;
            }
        }

           public int DrugId
        {
            get
            {
                return (drugIdValue);
            }
            set
            {
                drugIdValue = value;
            }
        }

        private System.Windows.Forms.Label lbPatientId;
        private System.Windows.Forms.Label lbDrugId;
        private System.Windows.Forms.Label lbKm;
        private System.Windows.Forms.Label lbEec;
        private System.Windows.Forms.Label lbke0;
        private System.Windows.Forms.TextBox tb_Km;
        private System.Windows.Forms.TextBox tbEec;
        private System.Windows.Forms.TextBox tbke0;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lbCLm;
        private System.Windows.Forms.Label lbVmax;
        private System.Windows.Forms.TextBox tbVmax;
        private System.Windows.Forms.TextBox tbCLm;
        private System.Windows.Forms.Label lbfr;
        private System.Windows.Forms.TextBox tbfr;
        private System.Windows.Forms.Label lbV1;
        private System.Windows.Forms.TextBox tbV1;
        private System.Windows.Forms.TextBox tbCL13;
        private System.Windows.Forms.TextBox tbV2;
        private System.Windows.Forms.TextBox tbCL12;
        private System.Windows.Forms.Label lbCL13;
        private System.Windows.Forms.Label lbV2;
        private System.Windows.Forms.Label lbCL12;
        private System.Windows.Forms.Label lbt0_im;
        private System.Windows.Forms.Label lbF_im;
        private System.Windows.Forms.Label lbka_im;
        private System.Windows.Forms.Label tbt0_po;
        private System.Windows.Forms.Label lbF_po;
        private System.Windows.Forms.Label lbka_po;
        private System.Windows.Forms.Label lbV3;
        private System.Windows.Forms.TextBox tbt_im;
        private System.Windows.Forms.TextBox tbF_im;
        private System.Windows.Forms.TextBox tbka_im;
        private System.Windows.Forms.TextBox tbt_po;
        private System.Windows.Forms.TextBox tbF_po;
        private System.Windows.Forms.TextBox tbka_po;
        private System.Windows.Forms.TextBox tbV3;
        private System.Windows.Forms.TextBox tb_fu;
        private System.Windows.Forms.Label lb_fm;
        private System.Windows.Forms.Label lb_fd;
        private System.Windows.Forms.Label lbfu;
        private System.Windows.Forms.TextBox tb_fm;
        private System.Windows.Forms.TextBox tb_fd;
        private System.Windows.Forms.Label lbParam;

        /// <summary>
        /// Runs after tabPage1_Enter, since both handlers are attached to Load and that one is
        /// attached first.
        /// </summary>
        private void Parameters_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Returns the stored value for parameter ParNO as text, preferring rows for the current
        /// patient and drug. Values are converted to double and sorted ascending, so when several
        /// rows match, the smallest wins: rows "0.5" and "0.3" sort to [0.3, 0.5] and the method
        /// returns "0.3".
        /// </summary>
        public string GetValueOfParameter (int ParNO)
        {
            var del_i = from ParameterValues in MwPharm.dcx.ParameterValues
                    where ParameterValues.ParNO == ParNO & ParameterValues.PatientId == this.PaciId & ParameterValues.DrugId == this.DrugId
                    select Convert.ToDouble(ParameterValues.Value);
             List<double> l1 = del_i.ToList();
             l1.Sort();
             // The patient has no row for this parameter, so fall back to rows for the same drug
             // and parameter under any patient, again taking the smallest value.
             if (l1.Count < 1)
             {
                 // get defaults
                 var del_i2 = from ParameterValues in MwPharm.dcx.ParameterValues
                              where ParameterValues.ParNO == ParNO & ParameterValues.DrugId == this.DrugId
                              select Convert.ToDouble(ParameterValues.Value);
                 List<double> l2 = del_i2.ToList();
                 l2.Sort();
                 if (l2.Count < 1)
                 {
                     // No value exists anywhere. SaveParameters treats empty text as a delete of a
                     // row that does not exist, so saving an untouched empty box writes nothing.
                     return ("");
                 }
                 else
                 {
                     return (Convert.ToString(l2.First()));                   
                 }

             }
             else
             {
                 return (Convert.ToString(l1.First()));                 
             }           

        }
        /// <summary>
        /// Writes one parameter for the current drug and patient. Non-empty text updates the
        /// existing row or inserts a new one with fixed values for the other columns. Empty text
        /// deletes the patient's row, so the next load shows the fallback value from
        /// GetValueOfParameter instead.
        /// </summary>
        public void SaveParameters(int parameter_id, string parameter_value)
        {
         
            try
            {
                if (parameter_value.Length > 0)
                {
                    //if exists then update else insert
                    MwPharm.dcx.ExecuteCommand("IF EXISTS (SELECT * FROM ParameterValues WHERE ParNO={0} AND DrugId={1} AND PatientId={2}) BEGIN UPDATE ParameterValues SET Value={3} WHERE ParNO={0} AND DrugId={1} AND PatientId={2} END ELSE BEGIN INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES ({0},0,{1},{2},{3},0,'0','','false') END;", parameter_id, this.DrugId, this.PaciId, parameter_value);
                }
                else
                {
                    MwPharm.dcx.ExecuteCommand("IF EXISTS (SELECT * FROM ParameterValues WHERE ParNO=" + parameter_id + " AND DrugId=" + Convert.ToString(this.DrugId) + " AND PatientId="+ Convert.ToString(this.PaciId)  +") BEGIN DELETE FROM ParameterValues WHERE ParNO=" + parameter_id + " AND DrugId=" + Convert.ToString(this.DrugId)+ " AND PatientId="+ Convert.ToString(this.PaciId)+" END;");
                }
            }
             catch (Exception e)
                              {
                                 // Any failure is shown in a message box and swallowed, so
                                 // button1_Click goes on to the next parameter and the dialog
                                 // still closes with OK.
                                 MessageBox.Show("ERROR: "+e);
                             }

          
        }
        /// <summary>
        /// Each parameter number here must match the one tabPage1_Enter reads for the same box, or
        /// a box would load one parameter and save into another. The saves run in order and each
        /// one is separate, so a failure partway through leaves the earlier saves in place.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {   
            
            // The id labels are hidden and no save reads them.
            this.lbDrugId.Text = Convert.ToString(this.DrugId);
            this.lbPatientId.Text = Convert.ToString(this.PaciId);
            this.SaveParameters(1, this.tbCLm.Text);
            this.SaveParameters(3, this.tbVmax.Text);
            this.SaveParameters(4, this.tbfr.Text);
            this.SaveParameters(5, this.tbV1.Text);
          
            this.SaveParameters(10, this.tbka_po.Text);
            this.SaveParameters(11, this.tbF_po.Text);
            this.SaveParameters(12, this.tbt_po.Text);

            this.SaveParameters(13, this.tbka_im.Text);
            this.SaveParameters(14, this.tbF_im.Text);
            this.SaveParameters(15, this.tbt_im.Text);

            this.SaveParameters(101, this.tb_fu.Text);
            this.SaveParameters(102, this.tb_fd.Text);
            
                          
            this.SaveParameters(104, this.tbEec.Text);
            this.SaveParameters(203, this.tbke0.Text);
            this.SaveParameters(301, this.tbC0.Text);
        }

        private void Parameters_Enter(object sender, EventArgs e)
        {
           
        }

   

        /// <summary>
        /// Loads every visible box once, when the dialog loads. DrugId
        /// and PaciId must be set before this runs.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            // Boxes pair with parameter numbers exactly as in button1_Click. The hidden boxes
            // tb_Km, tb_fm, tbV3, tbCL12 and tbCL13 are neither loaded nor saved.
            this.tbCLm.Text = GetValueOfParameter(1);
            this.tbVmax.Text = GetValueOfParameter(3);
            this.tbfr.Text = GetValueOfParameter(4);
            this.tbV1.Text = GetValueOfParameter(5);

            
            this.tbka_po.Text = GetValueOfParameter(10);
            this.tbF_po.Text = GetValueOfParameter(11);
            this.tbt_po.Text = GetValueOfParameter(12);

            
            this.tbka_im.Text = GetValueOfParameter(13);
            this.tbF_im.Text = GetValueOfParameter(14);
            this.tbt_im.Text = GetValueOfParameter(15);

            this.tb_fu.Text = GetValueOfParameter(101);
            this.tb_fd.Text = GetValueOfParameter(102);
            
                     
            this.tbEec.Text = GetValueOfParameter(104);
            this.tbke0.Text = GetValueOfParameter(203);
            this.tbC0.Text = GetValueOfParameter(301);

        }

      

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
     

      

        /// <summary>
        /// Closing and returning Cancel come from the button's DialogResult alone, so no parameter
        /// is written.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            
        }

       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here, and
            // base.Dispose is what releases the form's controls.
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
            this.lbC0 = new System.Windows.Forms.Label();
            this.tbC0 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbPatientId = new System.Windows.Forms.Label();
            this.lbDrugId = new System.Windows.Forms.Label();
            this.lbKm = new System.Windows.Forms.Label();
            this.lbEec = new System.Windows.Forms.Label();
            this.lbke0 = new System.Windows.Forms.Label();
            this.tb_Km = new System.Windows.Forms.TextBox();
            this.tbEec = new System.Windows.Forms.TextBox();
            this.tbke0 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbParam = new System.Windows.Forms.Label();
            this.tb_fm = new System.Windows.Forms.TextBox();
            this.tb_fd = new System.Windows.Forms.TextBox();
            this.tb_fu = new System.Windows.Forms.TextBox();
            this.lb_fm = new System.Windows.Forms.Label();
            this.lb_fd = new System.Windows.Forms.Label();
            this.lbfu = new System.Windows.Forms.Label();
            this.tbt_im = new System.Windows.Forms.TextBox();
            this.tbF_im = new System.Windows.Forms.TextBox();
            this.tbka_im = new System.Windows.Forms.TextBox();
            this.tbt_po = new System.Windows.Forms.TextBox();
            this.tbF_po = new System.Windows.Forms.TextBox();
            this.tbka_po = new System.Windows.Forms.TextBox();
            this.tbV3 = new System.Windows.Forms.TextBox();
            this.lbt0_im = new System.Windows.Forms.Label();
            this.lbF_im = new System.Windows.Forms.Label();
            this.lbka_im = new System.Windows.Forms.Label();
            this.tbt0_po = new System.Windows.Forms.Label();
            this.lbF_po = new System.Windows.Forms.Label();
            this.lbka_po = new System.Windows.Forms.Label();
            this.lbV3 = new System.Windows.Forms.Label();
            this.tbCL13 = new System.Windows.Forms.TextBox();
            this.tbV2 = new System.Windows.Forms.TextBox();
            this.tbCL12 = new System.Windows.Forms.TextBox();
            this.lbCL13 = new System.Windows.Forms.Label();
            this.lbV2 = new System.Windows.Forms.Label();
            this.lbCL12 = new System.Windows.Forms.Label();
            this.tbV1 = new System.Windows.Forms.TextBox();
            this.lbV1 = new System.Windows.Forms.Label();
            this.tbfr = new System.Windows.Forms.TextBox();
            this.lbfr = new System.Windows.Forms.Label();
            this.tbVmax = new System.Windows.Forms.TextBox();
            this.tbCLm = new System.Windows.Forms.TextBox();
            this.lbVmax = new System.Windows.Forms.Label();
            this.lbCLm = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbC0
            // 
            this.lbC0.AutoSize = true;
            this.lbC0.Location = new System.Drawing.Point(153, 13);
            this.lbC0.Name = "lbC0";
            this.lbC0.Size = new System.Drawing.Size(29, 13);
            this.lbC0.TabIndex = 0;
            this.lbC0.Text = " C0: ";
            // 
            // tbC0
            // 
            this.tbC0.Location = new System.Drawing.Point(193, 10);
            this.tbC0.Name = "tbC0";
            this.tbC0.Size = new System.Drawing.Size(54, 20);
            this.tbC0.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(61, 353);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 22);
            this.button1.TabIndex = 2;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(202, 352);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbPatientId
            // 
            this.lbPatientId.AutoSize = true;
            this.lbPatientId.Location = new System.Drawing.Point(6, 3);
            this.lbPatientId.Name = "lbPatientId";
            this.lbPatientId.Size = new System.Drawing.Size(55, 13);
            this.lbPatientId.TabIndex = 4;
            this.lbPatientId.Text = "PatientId: ";
            this.lbPatientId.Visible = false;
            // 
            // lbDrugId
            // 
            this.lbDrugId.AutoSize = true;
            this.lbDrugId.Location = new System.Drawing.Point(125, 3);
            this.lbDrugId.Name = "lbDrugId";
            this.lbDrugId.Size = new System.Drawing.Size(42, 13);
            this.lbDrugId.TabIndex = 5;
            this.lbDrugId.Text = "DrugId:";
            this.lbDrugId.Visible = false;
            // 
            // lbKm
            // 
            this.lbKm.AutoSize = true;
            this.lbKm.Location = new System.Drawing.Point(154, 263);
            this.lbKm.Name = "lbKm";
            this.lbKm.Size = new System.Drawing.Size(28, 13);
            this.lbKm.TabIndex = 6;
            this.lbKm.Text = "Km: ";
            this.lbKm.Visible = false;
            // 
            // lbEec
            // 
            this.lbEec.AutoSize = true;
            this.lbEec.Location = new System.Drawing.Point(153, 38);
            this.lbEec.Name = "lbEec";
            this.lbEec.Size = new System.Drawing.Size(29, 13);
            this.lbEec.TabIndex = 8;
            this.lbEec.Text = "Eec:";
            // 
            // lbke0
            // 
            this.lbke0.AutoSize = true;
            this.lbke0.Location = new System.Drawing.Point(154, 64);
            this.lbke0.Name = "lbke0";
            this.lbke0.Size = new System.Drawing.Size(28, 13);
            this.lbke0.TabIndex = 9;
            this.lbke0.Text = "ke0:";
            // 
            // tb_Km
            // 
            this.tb_Km.Location = new System.Drawing.Point(171, 260);
            this.tb_Km.Name = "tb_Km";
            this.tb_Km.Size = new System.Drawing.Size(20, 20);
            this.tb_Km.TabIndex = 10;
            this.tb_Km.Visible = false;
            // 
            // tbEec
            // 
            this.tbEec.Location = new System.Drawing.Point(193, 36);
            this.tbEec.Name = "tbEec";
            this.tbEec.Size = new System.Drawing.Size(54, 20);
            this.tbEec.TabIndex = 12;
            // 
            // tbke0
            // 
            this.tbke0.Location = new System.Drawing.Point(193, 61);
            this.tbke0.Name = "tbke0";
            this.tbke0.Size = new System.Drawing.Size(54, 20);
            this.tbke0.TabIndex = 13;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(1, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(388, 423);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.lbParam);
            this.tabPage1.Controls.Add(this.tb_fm);
            this.tabPage1.Controls.Add(this.tb_fd);
            this.tabPage1.Controls.Add(this.tb_fu);
            this.tabPage1.Controls.Add(this.lb_fm);
            this.tabPage1.Controls.Add(this.lb_fd);
            this.tabPage1.Controls.Add(this.lbfu);
            this.tabPage1.Controls.Add(this.tbt_im);
            this.tabPage1.Controls.Add(this.tbF_im);
            this.tabPage1.Controls.Add(this.tbka_im);
            this.tabPage1.Controls.Add(this.tbt_po);
            this.tabPage1.Controls.Add(this.tbF_po);
            this.tabPage1.Controls.Add(this.tbka_po);
            this.tabPage1.Controls.Add(this.tbV3);
            this.tabPage1.Controls.Add(this.lbt0_im);
            this.tabPage1.Controls.Add(this.lbF_im);
            this.tabPage1.Controls.Add(this.lbka_im);
            this.tabPage1.Controls.Add(this.tbt0_po);
            this.tabPage1.Controls.Add(this.lbF_po);
            this.tabPage1.Controls.Add(this.lbka_po);
            this.tabPage1.Controls.Add(this.lbV3);
            this.tabPage1.Controls.Add(this.tbCL13);
            this.tabPage1.Controls.Add(this.tbV2);
            this.tabPage1.Controls.Add(this.tbCL12);
            this.tabPage1.Controls.Add(this.lbCL13);
            this.tabPage1.Controls.Add(this.lbV2);
            this.tabPage1.Controls.Add(this.lbCL12);
            this.tabPage1.Controls.Add(this.tbV1);
            this.tabPage1.Controls.Add(this.lbV1);
            this.tabPage1.Controls.Add(this.tbfr);
            this.tabPage1.Controls.Add(this.lbfr);
            this.tabPage1.Controls.Add(this.tbVmax);
            this.tabPage1.Controls.Add(this.tbCLm);
            this.tabPage1.Controls.Add(this.lbVmax);
            this.tabPage1.Controls.Add(this.lbCLm);
            this.tabPage1.Controls.Add(this.lbPatientId);
            this.tabPage1.Controls.Add(this.tbke0);
            this.tabPage1.Controls.Add(this.lbC0);
            this.tabPage1.Controls.Add(this.tbEec);
            this.tabPage1.Controls.Add(this.tbC0);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.tb_Km);
            this.tabPage1.Controls.Add(this.btCancel);
            this.tabPage1.Controls.Add(this.lbke0);
            this.tabPage1.Controls.Add(this.lbDrugId);
            this.tabPage1.Controls.Add(this.lbEec);
            this.tabPage1.Controls.Add(this.lbKm);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(380, 397);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            this.Load += new System.EventHandler(this.tabPage1_Enter);
            // 
            // lbParam
            // 
            this.lbParam.AutoSize = true;
            this.lbParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbParam.Location = new System.Drawing.Point(42, 324);
            this.lbParam.Name = "lbParam";
            this.lbParam.Size = new System.Drawing.Size(240, 13);
            this.lbParam.TabIndex = 48;
            this.lbParam.Text = "CLm, V1 and fr are necessary parameters";
            // 
            // tb_fm
            // 
            this.tb_fm.Location = new System.Drawing.Point(171, 286);
            this.tb_fm.Name = "tb_fm";
            this.tb_fm.Size = new System.Drawing.Size(20, 20);
            this.tb_fm.TabIndex = 47;
            this.tb_fm.Visible = false;
            // 
            // tb_fd
            // 
            this.tb_fd.Location = new System.Drawing.Point(45, 289);
            this.tb_fd.Name = "tb_fd";
            this.tb_fd.Size = new System.Drawing.Size(74, 20);
            this.tb_fd.TabIndex = 46;
            // 
            // tb_fu
            // 
            this.tb_fu.Location = new System.Drawing.Point(45, 263);
            this.tb_fu.Name = "tb_fu";
            this.tb_fu.Size = new System.Drawing.Size(74, 20);
            this.tb_fu.TabIndex = 45;
            // 
            // lb_fm
            // 
            this.lb_fm.AutoSize = true;
            this.lb_fm.Location = new System.Drawing.Point(154, 288);
            this.lb_fm.Name = "lb_fm";
            this.lb_fm.Size = new System.Drawing.Size(21, 13);
            this.lb_fm.TabIndex = 44;
            this.lb_fm.Text = "fm:";
            this.lb_fm.Visible = false;
            // 
            // lb_fd
            // 
            this.lb_fd.AutoSize = true;
            this.lb_fd.Location = new System.Drawing.Point(21, 292);
            this.lb_fd.Name = "lb_fd";
            this.lb_fd.Size = new System.Drawing.Size(19, 13);
            this.lb_fd.TabIndex = 43;
            this.lb_fd.Text = "fd:";
            // 
            // lbfu
            // 
            this.lbfu.AutoSize = true;
            this.lbfu.Location = new System.Drawing.Point(21, 266);
            this.lbfu.Name = "lbfu";
            this.lbfu.Size = new System.Drawing.Size(19, 13);
            this.lbfu.TabIndex = 42;
            this.lbfu.Text = "fu:";
            // 
            // tbt_im
            // 
            this.tbt_im.Location = new System.Drawing.Point(46, 236);
            this.tbt_im.Name = "tbt_im";
            this.tbt_im.Size = new System.Drawing.Size(73, 20);
            this.tbt_im.TabIndex = 41;
            // 
            // tbF_im
            // 
            this.tbF_im.Location = new System.Drawing.Point(46, 208);
            this.tbF_im.Name = "tbF_im";
            this.tbF_im.Size = new System.Drawing.Size(73, 20);
            this.tbF_im.TabIndex = 40;
            // 
            // tbka_im
            // 
            this.tbka_im.Location = new System.Drawing.Point(46, 179);
            this.tbka_im.Name = "tbka_im";
            this.tbka_im.Size = new System.Drawing.Size(73, 20);
            this.tbka_im.TabIndex = 39;
            // 
            // tbt_po
            // 
            this.tbt_po.Location = new System.Drawing.Point(45, 154);
            this.tbt_po.Name = "tbt_po";
            this.tbt_po.Size = new System.Drawing.Size(74, 20);
            this.tbt_po.TabIndex = 38;
            // 
            // tbF_po
            // 
            this.tbF_po.Location = new System.Drawing.Point(45, 126);
            this.tbF_po.Name = "tbF_po";
            this.tbF_po.Size = new System.Drawing.Size(74, 20);
            this.tbF_po.TabIndex = 37;
            // 
            // tbka_po
            // 
            this.tbka_po.Location = new System.Drawing.Point(45, 98);
            this.tbka_po.Name = "tbka_po";
            this.tbka_po.Size = new System.Drawing.Size(74, 20);
            this.tbka_po.TabIndex = 36;
            // 
            // tbV3
            // 
            this.tbV3.Location = new System.Drawing.Point(193, 231);
            this.tbV3.Name = "tbV3";
            this.tbV3.Size = new System.Drawing.Size(55, 20);
            this.tbV3.TabIndex = 35;
            this.tbV3.Visible = false;
            // 
            // lbt0_im
            // 
            this.lbt0_im.AutoSize = true;
            this.lbt0_im.Location = new System.Drawing.Point(7, 239);
            this.lbt0_im.Name = "lbt0_im";
            this.lbt0_im.Size = new System.Drawing.Size(35, 13);
            this.lbt0_im.TabIndex = 34;
            this.lbt0_im.Text = "t0_im:";
            // 
            // lbF_im
            // 
            this.lbF_im.AutoSize = true;
            this.lbF_im.Location = new System.Drawing.Point(9, 211);
            this.lbF_im.Name = "lbF_im";
            this.lbF_im.Size = new System.Drawing.Size(32, 13);
            this.lbF_im.TabIndex = 33;
            this.lbF_im.Text = "F_im:";
            // 
            // lbka_im
            // 
            this.lbka_im.AutoSize = true;
            this.lbka_im.Location = new System.Drawing.Point(5, 182);
            this.lbka_im.Name = "lbka_im";
            this.lbka_im.Size = new System.Drawing.Size(38, 13);
            this.lbka_im.TabIndex = 32;
            this.lbka_im.Text = "ka_im:";
            // 
            // tbt0_po
            // 
            this.tbt0_po.AutoSize = true;
            this.tbt0_po.Location = new System.Drawing.Point(6, 157);
            this.tbt0_po.Name = "tbt0_po";
            this.tbt0_po.Size = new System.Drawing.Size(37, 13);
            this.tbt0_po.TabIndex = 31;
            this.tbt0_po.Text = "t0_po:";
            // 
            // lbF_po
            // 
            this.lbF_po.AutoSize = true;
            this.lbF_po.Location = new System.Drawing.Point(9, 129);
            this.lbF_po.Name = "lbF_po";
            this.lbF_po.Size = new System.Drawing.Size(34, 13);
            this.lbF_po.TabIndex = 30;
            this.lbF_po.Text = "F_po:";
            // 
            // lbka_po
            // 
            this.lbka_po.AutoSize = true;
            this.lbka_po.Location = new System.Drawing.Point(6, 101);
            this.lbka_po.Name = "lbka_po";
            this.lbka_po.Size = new System.Drawing.Size(40, 13);
            this.lbka_po.TabIndex = 29;
            this.lbka_po.Text = "ka_po:";
            // 
            // lbV3
            // 
            this.lbV3.AutoSize = true;
            this.lbV3.Location = new System.Drawing.Point(154, 234);
            this.lbV3.Name = "lbV3";
            this.lbV3.Size = new System.Drawing.Size(23, 13);
            this.lbV3.TabIndex = 28;
            this.lbV3.Text = "V3:";
            this.lbV3.Visible = false;
            // 
            // tbCL13
            // 
            this.tbCL13.Location = new System.Drawing.Point(193, 203);
            this.tbCL13.Name = "tbCL13";
            this.tbCL13.Size = new System.Drawing.Size(55, 20);
            this.tbCL13.TabIndex = 27;
            this.tbCL13.Visible = false;
            // 
            // tbV2
            // 
            this.tbV2.Location = new System.Drawing.Point(193, 177);
            this.tbV2.Name = "tbV2";
            this.tbV2.Size = new System.Drawing.Size(55, 20);
            this.tbV2.TabIndex = 26;
            this.tbV2.Visible = false;
            // 
            // tbCL12
            // 
            this.tbCL12.Location = new System.Drawing.Point(193, 151);
            this.tbCL12.Name = "tbCL12";
            this.tbCL12.Size = new System.Drawing.Size(55, 20);
            this.tbCL12.TabIndex = 25;
            this.tbCL12.Visible = false;
            // 
            // lbCL13
            // 
            this.lbCL13.AutoSize = true;
            this.lbCL13.Location = new System.Drawing.Point(153, 206);
            this.lbCL13.Name = "lbCL13";
            this.lbCL13.Size = new System.Drawing.Size(35, 13);
            this.lbCL13.TabIndex = 24;
            this.lbCL13.Text = "CL13:";
            this.lbCL13.Visible = false;
            // 
            // lbV2
            // 
            this.lbV2.AutoSize = true;
            this.lbV2.Location = new System.Drawing.Point(153, 180);
            this.lbV2.Name = "lbV2";
            this.lbV2.Size = new System.Drawing.Size(23, 13);
            this.lbV2.TabIndex = 23;
            this.lbV2.Text = "V2:";
            this.lbV2.Visible = false;
            // 
            // lbCL12
            // 
            this.lbCL12.AutoSize = true;
            this.lbCL12.Location = new System.Drawing.Point(153, 154);
            this.lbCL12.Name = "lbCL12";
            this.lbCL12.Size = new System.Drawing.Size(35, 13);
            this.lbCL12.TabIndex = 22;
            this.lbCL12.Text = "CL12:";
            this.lbCL12.Visible = false;
            // 
            // tbV1
            // 
            this.tbV1.Location = new System.Drawing.Point(46, 39);
            this.tbV1.Name = "tbV1";
            this.tbV1.Size = new System.Drawing.Size(73, 20);
            this.tbV1.TabIndex = 21;
            // 
            // lbV1
            // 
            this.lbV1.AutoSize = true;
            this.lbV1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbV1.Location = new System.Drawing.Point(17, 42);
            this.lbV1.Name = "lbV1";
            this.lbV1.Size = new System.Drawing.Size(23, 13);
            this.lbV1.TabIndex = 20;
            this.lbV1.Text = "V1:";
            // 
            // tbfr
            // 
            this.tbfr.Location = new System.Drawing.Point(46, 71);
            this.tbfr.Name = "tbfr";
            this.tbfr.Size = new System.Drawing.Size(73, 20);
            this.tbfr.TabIndex = 19;
            // 
            // lbfr
            // 
            this.lbfr.AutoSize = true;
            this.lbfr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbfr.Location = new System.Drawing.Point(26, 74);
            this.lbfr.Name = "lbfr";
            this.lbfr.Size = new System.Drawing.Size(16, 13);
            this.lbfr.TabIndex = 18;
            this.lbfr.Text = "fr:";
            // 
            // tbVmax
            // 
            this.tbVmax.Location = new System.Drawing.Point(193, 101);
            this.tbVmax.Name = "tbVmax";
            this.tbVmax.Size = new System.Drawing.Size(55, 20);
            this.tbVmax.TabIndex = 17;
            // 
            // tbCLm
            // 
            this.tbCLm.Location = new System.Drawing.Point(46, 13);
            this.tbCLm.Name = "tbCLm";
            this.tbCLm.Size = new System.Drawing.Size(73, 20);
            this.tbCLm.TabIndex = 16;
            // 
            // lbVmax
            // 
            this.lbVmax.AutoSize = true;
            this.lbVmax.Location = new System.Drawing.Point(154, 105);
            this.lbVmax.Name = "lbVmax";
            this.lbVmax.Size = new System.Drawing.Size(39, 13);
            this.lbVmax.TabIndex = 15;
            this.lbVmax.Text = "Vmax: ";
            // 
            // lbCLm
            // 
            this.lbCLm.AutoSize = true;
            this.lbCLm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbCLm.Location = new System.Drawing.Point(9, 16);
            this.lbCLm.Name = "lbCLm";
            this.lbCLm.Size = new System.Drawing.Size(34, 13);
            this.lbCLm.TabIndex = 14;
            this.lbCLm.Text = "CLm: ";
            // 
            // Parameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 419);
            this.Controls.Add(this.tabControl1);
            this.Name = "Parameters";
            this.Text = "Parameters - Individual for current Patient&Drug";
            this.Load += new System.EventHandler(this.Parameters_Load);
            this.Enter += new System.EventHandler(this.Parameters_Enter);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
