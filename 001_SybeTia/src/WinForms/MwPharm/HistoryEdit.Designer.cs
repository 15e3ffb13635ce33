namespace SybeTia.WinForms.MwPharm
{
    partial class HistoryEdit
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lbFullName;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryEdit));
            System.Windows.Forms.Label lbDrugName;
            System.Windows.Forms.Label lbDateTime;
            System.Windows.Forms.Label lbDose;
            System.Windows.Forms.Label lbROA;
            System.Windows.Forms.Label lbNdos;
            System.Windows.Forms.Label lbTinf;
            System.Windows.Forms.Label lbTint;
            System.Windows.Forms.Label lbConc;
            System.Windows.Forms.Label lbBw;
            System.Windows.Forms.Label lbCcr;
            System.Windows.Forms.Label lbQec;
            System.Windows.Forms.Label lbNec;
            System.Windows.Forms.Label lbTec;
            System.Windows.Forms.Label lbNote;
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.comboBoxPatientName = new System.Windows.Forms.ComboBox();
            this.patientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.historyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.doseTextBox = new System.Windows.Forms.TextBox();
            this.roaTextBox = new System.Windows.Forms.TextBox();
            this.ndosTextBox = new System.Windows.Forms.TextBox();
            this.tinfTextBox = new System.Windows.Forms.TextBox();
            this.tinfTextBox1 = new System.Windows.Forms.TextBox();
            this.concTextBox = new System.Windows.Forms.TextBox();
            this.bwTextBox = new System.Windows.Forms.TextBox();
            this.ccrTextBox = new System.Windows.Forms.TextBox();
            this.qecTextBox = new System.Windows.Forms.TextBox();
            this.necTextBox = new System.Windows.Forms.TextBox();
            this.tecTextBox = new System.Windows.Forms.TextBox();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.DrugNameComboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btDelete = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.ROAcomboBox1 = new System.Windows.Forms.ComboBox();
            this.btRestore = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbDec = new System.Windows.Forms.Label();
            this.tbDec = new System.Windows.Forms.TextBox();
            lbFullName = new System.Windows.Forms.Label();
            lbDrugName = new System.Windows.Forms.Label();
            lbDateTime = new System.Windows.Forms.Label();
            lbDose = new System.Windows.Forms.Label();
            lbROA = new System.Windows.Forms.Label();
            lbNdos = new System.Windows.Forms.Label();
            lbTinf = new System.Windows.Forms.Label();
            lbTint = new System.Windows.Forms.Label();
            lbConc = new System.Windows.Forms.Label();
            lbBw = new System.Windows.Forms.Label();
            lbCcr = new System.Windows.Forms.Label();
            lbQec = new System.Windows.Forms.Label();
            lbNec = new System.Windows.Forms.Label();
            lbTec = new System.Windows.Forms.Label();
            lbNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drugBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFullName
            // 
            resources.ApplyResources(lbFullName, "lbFullName");
            lbFullName.Name = "lbFullName";
            // 
            // lbDrugName
            // 
            resources.ApplyResources(lbDrugName, "lbDrugName");
            lbDrugName.Name = "lbDrugName";
            // 
            // lbDateTime
            // 
            resources.ApplyResources(lbDateTime, "lbDateTime");
            lbDateTime.Name = "lbDateTime";
            // 
            // lbDose
            // 
            resources.ApplyResources(lbDose, "lbDose");
            lbDose.Name = "lbDose";
            // 
            // lbROA
            // 
            resources.ApplyResources(lbROA, "lbROA");
            lbROA.Name = "lbROA";
            this.toolTip1.SetToolTip(lbROA, resources.GetString("lbROA.ToolTip"));
            // 
            // lbNdos
            // 
            resources.ApplyResources(lbNdos, "lbNdos");
            lbNdos.Name = "lbNdos";
            this.toolTip1.SetToolTip(lbNdos, resources.GetString("lbNdos.ToolTip"));
            // 
            // lbTinf
            // 
            resources.ApplyResources(lbTinf, "lbTinf");
            lbTinf.Name = "lbTinf";
            // 
            // lbTint
            // 
            resources.ApplyResources(lbTint, "lbTint");
            lbTint.Name = "lbTint";
            // 
            // lbConc
            // 
            resources.ApplyResources(lbConc, "lbConc");
            lbConc.Name = "lbConc";
            // 
            // lbBw
            // 
            resources.ApplyResources(lbBw, "lbBw");
            lbBw.Name = "lbBw";
            this.toolTip1.SetToolTip(lbBw, resources.GetString("lbBw.ToolTip"));
            // 
            // lbCcr
            // 
            resources.ApplyResources(lbCcr, "lbCcr");
            lbCcr.Name = "lbCcr";
            // 
            // lbQec
            // 
            resources.ApplyResources(lbQec, "lbQec");
            lbQec.Name = "lbQec";
            // 
            // lbNec
            // 
            resources.ApplyResources(lbNec, "lbNec");
            lbNec.Name = "lbNec";
            // 
            // lbTec
            // 
            resources.ApplyResources(lbTec, "lbTec");
            lbTec.Name = "lbTec";
            // 
            // lbNote
            // 
            resources.ApplyResources(lbNote, "lbNote");
            lbNote.Name = "lbNote";
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // comboBoxPatientName
            // 
            this.comboBoxPatientName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxPatientName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPatientName.DataSource = this.patientBindingSource;
            this.comboBoxPatientName.DisplayMember = "FullName";
            this.comboBoxPatientName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPatientName.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPatientName, "comboBoxPatientName");
            this.comboBoxPatientName.Name = "comboBoxPatientName";
            this.comboBoxPatientName.ValueMember = "PatientId";
            // 
            // patientBindingSource
            // 
            this.patientBindingSource.DataSource = typeof(SybeTia.Data.MwPharm.Patient);
            // 
            // dateTimeDateTimePicker
            // 
            resources.ApplyResources(this.dateTimeDateTimePicker, "dateTimeDateTimePicker");
            this.dateTimeDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.historyBindingSource, "DateTime", true));
            this.dateTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeDateTimePicker.Name = "dateTimeDateTimePicker";
            // 
            // historyBindingSource
            // 
            this.historyBindingSource.DataSource = typeof(SybeTia.Data.MwPharm.History);
            this.historyBindingSource.DataError += new System.Windows.Forms.BindingManagerDataErrorEventHandler(this.historyBindingSource_DataError);
            // 
            // doseTextBox
            // 
            this.doseTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Dose", true));
            resources.ApplyResources(this.doseTextBox, "doseTextBox");
            this.doseTextBox.Name = "doseTextBox";
            // 
            // roaTextBox
            // 
            this.roaTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Roa", true));
            resources.ApplyResources(this.roaTextBox, "roaTextBox");
            this.roaTextBox.Name = "roaTextBox";
            this.roaTextBox.TextChanged += new System.EventHandler(this.roaTextBox_TextChanged);
            // 
            // ndosTextBox
            // 
            this.ndosTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Ndos", true));
            resources.ApplyResources(this.ndosTextBox, "ndosTextBox");
            this.ndosTextBox.Name = "ndosTextBox";
            this.toolTip1.SetToolTip(this.ndosTextBox, resources.GetString("ndosTextBox.ToolTip"));
            // 
            // tinfTextBox
            // 
            this.tinfTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Tinf", true));
            resources.ApplyResources(this.tinfTextBox, "tinfTextBox");
            this.tinfTextBox.Name = "tinfTextBox";
            // 
            // tinfTextBox1
            // 
            this.tinfTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Tint", true));
            resources.ApplyResources(this.tinfTextBox1, "tinfTextBox1");
            this.tinfTextBox1.Name = "tinfTextBox1";
            // 
            // concTextBox
            // 
            this.concTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Conc", true));
            resources.ApplyResources(this.concTextBox, "concTextBox");
            this.concTextBox.Name = "concTextBox";
            // 
            // bwTextBox
            // 
            this.bwTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Bw", true));
            resources.ApplyResources(this.bwTextBox, "bwTextBox");
            this.bwTextBox.Name = "bwTextBox";
            this.toolTip1.SetToolTip(this.bwTextBox, resources.GetString("bwTextBox.ToolTip"));
            // 
            // ccrTextBox
            // 
            this.ccrTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Ccr", true));
            resources.ApplyResources(this.ccrTextBox, "ccrTextBox");
            this.ccrTextBox.Name = "ccrTextBox";
            // 
            // qecTextBox
            // 
            this.qecTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Qec", true));
            resources.ApplyResources(this.qecTextBox, "qecTextBox");
            this.qecTextBox.Name = "qecTextBox";
            // 
            // necTextBox
            // 
            this.necTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Nec", true));
            resources.ApplyResources(this.necTextBox, "necTextBox");
            this.necTextBox.Name = "necTextBox";
            // 
            // tecTextBox
            // 
            this.tecTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Tec", true));
            resources.ApplyResources(this.tecTextBox, "tecTextBox");
            this.tecTextBox.Name = "tecTextBox";
            // 
            // noteTextBox
            // 
            this.noteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Note", true));
            resources.ApplyResources(this.noteTextBox, "noteTextBox");
            this.noteTextBox.Name = "noteTextBox";
            // 
            // DrugNameComboBox1
            // 
            this.DrugNameComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DrugNameComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DrugNameComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DrugNameComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.DrugNameComboBox1, "DrugNameComboBox1");
            this.DrugNameComboBox1.Name = "DrugNameComboBox1";
            this.DrugNameComboBox1.SelectedValueChanged += new System.EventHandler(this.DrugNameComboBox1_SelectedValueChanged);
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "DrugId", true));
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "DrugNameLOC", true));
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // drugBindingSource
            // 
            this.drugBindingSource.DataSource = typeof(SybeTia.Data.MwPharm.Drug);
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Name = "btDelete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox3
            // 
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "PatientId", true));
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // ROAcomboBox1
            // 
            this.ROAcomboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.ROAcomboBox1, "ROAcomboBox1");
            this.ROAcomboBox1.Name = "ROAcomboBox1";
            this.toolTip1.SetToolTip(this.ROAcomboBox1, resources.GetString("ROAcomboBox1.ToolTip"));
            this.ROAcomboBox1.SelectedValueChanged += new System.EventHandler(this.ROAcomboBox1_SelectedValueChanged);
            // 
            // btRestore
            // 
            resources.ApplyResources(this.btRestore, "btRestore");
            this.btRestore.Name = "btRestore";
            this.btRestore.UseVisualStyleBackColor = true;
            this.btRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // lbDec
            // 
            resources.ApplyResources(this.lbDec, "lbDec");
            this.lbDec.Name = "lbDec";
            // 
            // tbDec
            // 
            this.tbDec.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.historyBindingSource, "Dec", true));
            resources.ApplyResources(this.tbDec, "tbDec");
            this.tbDec.Name = "tbDec";
            // 
            // HistoryEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbDec);
            this.Controls.Add(this.lbDec);
            this.Controls.Add(this.btRestore);
            this.Controls.Add(this.ROAcomboBox1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.DrugNameComboBox1);
            this.Controls.Add(lbNote);
            this.Controls.Add(this.noteTextBox);
            this.Controls.Add(lbTec);
            this.Controls.Add(this.tecTextBox);
            this.Controls.Add(lbNec);
            this.Controls.Add(this.necTextBox);
            this.Controls.Add(lbQec);
            this.Controls.Add(this.qecTextBox);
            this.Controls.Add(lbCcr);
            this.Controls.Add(this.ccrTextBox);
            this.Controls.Add(lbBw);
            this.Controls.Add(this.bwTextBox);
            this.Controls.Add(lbConc);
            this.Controls.Add(this.concTextBox);
            this.Controls.Add(lbTint);
            this.Controls.Add(this.tinfTextBox1);
            this.Controls.Add(lbTinf);
            this.Controls.Add(this.tinfTextBox);
            this.Controls.Add(lbNdos);
            this.Controls.Add(this.ndosTextBox);
            this.Controls.Add(lbROA);
            this.Controls.Add(this.roaTextBox);
            this.Controls.Add(lbDose);
            this.Controls.Add(this.doseTextBox);
            this.Controls.Add(lbDateTime);
            this.Controls.Add(this.dateTimeDateTimePicker);
            this.Controls.Add(lbDrugName);
            this.Controls.Add(lbFullName);
            this.Controls.Add(this.comboBoxPatientName);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Name = "HistoryEdit";
            this.Load += new System.EventHandler(this.HistoryEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drugBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.ComboBox comboBoxPatientName;
        private System.Windows.Forms.BindingSource historyBindingSource;
        private System.Windows.Forms.BindingSource patientBindingSource;
		private System.Windows.Forms.BindingSource drugBindingSource;
        private System.Windows.Forms.DateTimePicker dateTimeDateTimePicker;
        private System.Windows.Forms.TextBox doseTextBox;
        private System.Windows.Forms.TextBox roaTextBox;
        private System.Windows.Forms.TextBox ndosTextBox;
        private System.Windows.Forms.TextBox tinfTextBox;
        private System.Windows.Forms.TextBox tinfTextBox1;
        private System.Windows.Forms.TextBox concTextBox;
        private System.Windows.Forms.TextBox bwTextBox;
        private System.Windows.Forms.TextBox ccrTextBox;
        private System.Windows.Forms.TextBox qecTextBox;
        private System.Windows.Forms.TextBox necTextBox;
        private System.Windows.Forms.TextBox tecTextBox;
        private System.Windows.Forms.TextBox noteTextBox;
        private System.Windows.Forms.ComboBox DrugNameComboBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ComboBox ROAcomboBox1;
        private System.Windows.Forms.Button btRestore;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbDec;
        private System.Windows.Forms.TextBox tbDec;
    }
}
