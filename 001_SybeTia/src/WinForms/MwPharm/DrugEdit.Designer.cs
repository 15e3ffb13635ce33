namespace SybeTia.WinForms.MwPharm
{
    partial class DrugEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public int DrugId
		{
			get{ return this.drugId; }
			set{ this.drugId = value;}
		}
		
		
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
        	System.Windows.Forms.Label drugNameLabel;
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugEdit));
        	System.Windows.Forms.Label referenceLabel;
        	System.Windows.Forms.Label lastModifiedLabel;
        	System.Windows.Forms.Label drugNameLOCLabel;
        	System.Windows.Forms.Label calc_IFLabel;
        	System.Windows.Forms.Label calc_IFSLabel;
        	System.Windows.Forms.Label calc_IMLabel;
        	System.Windows.Forms.Label calc_INLabel;
        	System.Windows.Forms.Label calc_POLabel;
        	System.Windows.Forms.Label cUnitLabel;
        	System.Windows.Forms.Label dUnitLabel;
        	System.Windows.Forms.Label doscavLabel;
        	System.Windows.Forms.Label kclmethodeLabel;
        	System.Windows.Forms.Label kclmethode2Label;
        	System.Windows.Forms.Label linkcompLabel;
        	System.Windows.Forms.Label logconcLabel;
        	System.Windows.Forms.Label logparmLabel;
        	System.Windows.Forms.Label metaNameLabel;
        	System.Windows.Forms.Label ncLabel;
        	System.Windows.Forms.Label noteLabel;
        	System.Windows.Forms.Label pdmodelLabel;
        	System.Windows.Forms.Label canceledLabel;
        	this.buttonOK = new System.Windows.Forms.Button();
        	this.button1 = new System.Windows.Forms.Button();
        	this.drugNameTextBox1 = new System.Windows.Forms.TextBox();
        	this.referenceTextBox = new System.Windows.Forms.TextBox();
        	this.lastModifiedDateTimePicker = new System.Windows.Forms.DateTimePicker();
        	this.drugNameLOCTextBox = new System.Windows.Forms.TextBox();
        	this.calc_IFTextBox = new System.Windows.Forms.TextBox();
        	this.calc_IFSTextBox = new System.Windows.Forms.TextBox();
        	this.calc_IMTextBox = new System.Windows.Forms.TextBox();
        	this.calc_INTextBox = new System.Windows.Forms.TextBox();
        	this.calc_POTextBox = new System.Windows.Forms.TextBox();
        	this.cUnitTextBox = new System.Windows.Forms.TextBox();
        	this.dUnitTextBox = new System.Windows.Forms.TextBox();
        	this.doscavTextBox = new System.Windows.Forms.TextBox();
        	this.kclmethodeTextBox = new System.Windows.Forms.TextBox();
        	this.kclmethode2TextBox = new System.Windows.Forms.TextBox();
        	this.linkcompTextBox = new System.Windows.Forms.TextBox();
        	this.logconcTextBox = new System.Windows.Forms.TextBox();
        	this.logparmTextBox = new System.Windows.Forms.TextBox();
        	this.metaNameTextBox = new System.Windows.Forms.TextBox();
        	this.ncTextBox = new System.Windows.Forms.TextBox();
        	this.noteTextBox = new System.Windows.Forms.TextBox();
        	this.pdmodelTextBox = new System.Windows.Forms.TextBox();
        	this.canceledCheckBox = new System.Windows.Forms.CheckBox();
        	this.grbDrug = new System.Windows.Forms.GroupBox();
        	this.drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
        	drugNameLabel = new System.Windows.Forms.Label();
        	referenceLabel = new System.Windows.Forms.Label();
        	lastModifiedLabel = new System.Windows.Forms.Label();
        	drugNameLOCLabel = new System.Windows.Forms.Label();
        	calc_IFLabel = new System.Windows.Forms.Label();
        	calc_IFSLabel = new System.Windows.Forms.Label();
        	calc_IMLabel = new System.Windows.Forms.Label();
        	calc_INLabel = new System.Windows.Forms.Label();
        	calc_POLabel = new System.Windows.Forms.Label();
        	cUnitLabel = new System.Windows.Forms.Label();
        	dUnitLabel = new System.Windows.Forms.Label();
        	doscavLabel = new System.Windows.Forms.Label();
        	kclmethodeLabel = new System.Windows.Forms.Label();
        	kclmethode2Label = new System.Windows.Forms.Label();
        	linkcompLabel = new System.Windows.Forms.Label();
        	logconcLabel = new System.Windows.Forms.Label();
        	logparmLabel = new System.Windows.Forms.Label();
        	metaNameLabel = new System.Windows.Forms.Label();
        	ncLabel = new System.Windows.Forms.Label();
        	noteLabel = new System.Windows.Forms.Label();
        	pdmodelLabel = new System.Windows.Forms.Label();
        	canceledLabel = new System.Windows.Forms.Label();
        	this.grbDrug.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.drugBindingSource)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// drugNameLabel
        	// 
        	resources.ApplyResources(drugNameLabel, "drugNameLabel");
        	drugNameLabel.Name = "drugNameLabel";
        	// 
        	// referenceLabel
        	// 
        	resources.ApplyResources(referenceLabel, "referenceLabel");
        	referenceLabel.Name = "referenceLabel";
        	// 
        	// lastModifiedLabel
        	// 
        	resources.ApplyResources(lastModifiedLabel, "lastModifiedLabel");
        	lastModifiedLabel.Name = "lastModifiedLabel";
        	// 
        	// drugNameLOCLabel
        	// 
        	resources.ApplyResources(drugNameLOCLabel, "drugNameLOCLabel");
        	drugNameLOCLabel.Name = "drugNameLOCLabel";
        	// 
        	// calc_IFLabel
        	// 
        	resources.ApplyResources(calc_IFLabel, "calc_IFLabel");
        	calc_IFLabel.Name = "calc_IFLabel";
        	// 
        	// calc_IFSLabel
        	// 
        	resources.ApplyResources(calc_IFSLabel, "calc_IFSLabel");
        	calc_IFSLabel.Name = "calc_IFSLabel";
        	// 
        	// calc_IMLabel
        	// 
        	resources.ApplyResources(calc_IMLabel, "calc_IMLabel");
        	calc_IMLabel.Name = "calc_IMLabel";
        	// 
        	// calc_INLabel
        	// 
        	resources.ApplyResources(calc_INLabel, "calc_INLabel");
        	calc_INLabel.Name = "calc_INLabel";
        	// 
        	// calc_POLabel
        	// 
        	resources.ApplyResources(calc_POLabel, "calc_POLabel");
        	calc_POLabel.Name = "calc_POLabel";
        	// 
        	// cUnitLabel
        	// 
        	resources.ApplyResources(cUnitLabel, "cUnitLabel");
        	cUnitLabel.Name = "cUnitLabel";
        	// 
        	// dUnitLabel
        	// 
        	resources.ApplyResources(dUnitLabel, "dUnitLabel");
        	dUnitLabel.Name = "dUnitLabel";
        	// 
        	// doscavLabel
        	// 
        	resources.ApplyResources(doscavLabel, "doscavLabel");
        	doscavLabel.Name = "doscavLabel";
        	// 
        	// kclmethodeLabel
        	// 
        	resources.ApplyResources(kclmethodeLabel, "kclmethodeLabel");
        	kclmethodeLabel.Name = "kclmethodeLabel";
        	// 
        	// kclmethode2Label
        	// 
        	resources.ApplyResources(kclmethode2Label, "kclmethode2Label");
        	kclmethode2Label.Name = "kclmethode2Label";
        	// 
        	// linkcompLabel
        	// 
        	resources.ApplyResources(linkcompLabel, "linkcompLabel");
        	linkcompLabel.Name = "linkcompLabel";
        	// 
        	// logconcLabel
        	// 
        	resources.ApplyResources(logconcLabel, "logconcLabel");
        	logconcLabel.Name = "logconcLabel";
        	// 
        	// logparmLabel
        	// 
        	resources.ApplyResources(logparmLabel, "logparmLabel");
        	logparmLabel.Name = "logparmLabel";
        	// 
        	// metaNameLabel
        	// 
        	resources.ApplyResources(metaNameLabel, "metaNameLabel");
        	metaNameLabel.Name = "metaNameLabel";
        	// 
        	// ncLabel
        	// 
        	resources.ApplyResources(ncLabel, "ncLabel");
        	ncLabel.Name = "ncLabel";
        	// 
        	// noteLabel
        	// 
        	resources.ApplyResources(noteLabel, "noteLabel");
        	noteLabel.Name = "noteLabel";
        	// 
        	// pdmodelLabel
        	// 
        	resources.ApplyResources(pdmodelLabel, "pdmodelLabel");
        	pdmodelLabel.Name = "pdmodelLabel";
        	// 
        	// canceledLabel
        	// 
        	resources.ApplyResources(canceledLabel, "canceledLabel");
        	canceledLabel.Name = "canceledLabel";
        	// 
        	// buttonOK
        	// 
        	resources.ApplyResources(this.buttonOK, "buttonOK");
        	this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.buttonOK.Name = "buttonOK";
        	this.buttonOK.UseVisualStyleBackColor = true;
        	this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        	// 
        	// button1
        	// 
        	resources.ApplyResources(this.button1, "button1");
        	this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.button1.Name = "button1";
        	this.button1.UseVisualStyleBackColor = true;
        	// 
        	// drugNameTextBox1
        	// 
        	this.drugNameTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "DrugName", true));
        	resources.ApplyResources(this.drugNameTextBox1, "drugNameTextBox1");
        	this.drugNameTextBox1.Name = "drugNameTextBox1";
        	// 
        	// referenceTextBox
        	// 
        	this.referenceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Reference", true));
        	resources.ApplyResources(this.referenceTextBox, "referenceTextBox");
        	this.referenceTextBox.Name = "referenceTextBox";
        	// 
        	// lastModifiedDateTimePicker
        	// 
        	this.lastModifiedDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.drugBindingSource, "LastModified", true));
        	this.lastModifiedDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        	resources.ApplyResources(this.lastModifiedDateTimePicker, "lastModifiedDateTimePicker");
        	this.lastModifiedDateTimePicker.Name = "lastModifiedDateTimePicker";
        	// 
        	// drugNameLOCTextBox
        	// 
        	this.drugNameLOCTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "DrugNameLOC", true));
        	resources.ApplyResources(this.drugNameLOCTextBox, "drugNameLOCTextBox");
        	this.drugNameLOCTextBox.Name = "drugNameLOCTextBox";
        	// 
        	// calc_IFTextBox
        	// 
        	this.calc_IFTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Calc_IF", true));
        	resources.ApplyResources(this.calc_IFTextBox, "calc_IFTextBox");
        	this.calc_IFTextBox.Name = "calc_IFTextBox";
        	// 
        	// calc_IFSTextBox
        	// 
        	this.calc_IFSTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Calc_IFS", true));
        	resources.ApplyResources(this.calc_IFSTextBox, "calc_IFSTextBox");
        	this.calc_IFSTextBox.Name = "calc_IFSTextBox";
        	// 
        	// calc_IMTextBox
        	// 
        	this.calc_IMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Calc_IM", true));
        	resources.ApplyResources(this.calc_IMTextBox, "calc_IMTextBox");
        	this.calc_IMTextBox.Name = "calc_IMTextBox";
        	// 
        	// calc_INTextBox
        	// 
        	this.calc_INTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Calc_IN", true));
        	resources.ApplyResources(this.calc_INTextBox, "calc_INTextBox");
        	this.calc_INTextBox.Name = "calc_INTextBox";
        	// 
        	// calc_POTextBox
        	// 
        	this.calc_POTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Calc_PO", true));
        	resources.ApplyResources(this.calc_POTextBox, "calc_POTextBox");
        	this.calc_POTextBox.Name = "calc_POTextBox";
        	// 
        	// cUnitTextBox
        	// 
        	this.cUnitTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "CUnit", true));
        	resources.ApplyResources(this.cUnitTextBox, "cUnitTextBox");
        	this.cUnitTextBox.Name = "cUnitTextBox";
        	// 
        	// dUnitTextBox
        	// 
        	this.dUnitTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "DUnit", true));
        	resources.ApplyResources(this.dUnitTextBox, "dUnitTextBox");
        	this.dUnitTextBox.Name = "dUnitTextBox";
        	// 
        	// doscavTextBox
        	// 
        	this.doscavTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "doscav", true));
        	resources.ApplyResources(this.doscavTextBox, "doscavTextBox");
        	this.doscavTextBox.Name = "doscavTextBox";
        	// 
        	// kclmethodeTextBox
        	// 
        	this.kclmethodeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "kclmethode", true));
        	resources.ApplyResources(this.kclmethodeTextBox, "kclmethodeTextBox");
        	this.kclmethodeTextBox.Name = "kclmethodeTextBox";
        	// 
        	// kclmethode2TextBox
        	// 
        	this.kclmethode2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "kclmethode2", true));
        	resources.ApplyResources(this.kclmethode2TextBox, "kclmethode2TextBox");
        	this.kclmethode2TextBox.Name = "kclmethode2TextBox";
        	// 
        	// linkcompTextBox
        	// 
        	this.linkcompTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "linkcomp", true));
        	resources.ApplyResources(this.linkcompTextBox, "linkcompTextBox");
        	this.linkcompTextBox.Name = "linkcompTextBox";
        	// 
        	// logconcTextBox
        	// 
        	this.logconcTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "logconc", true));
        	resources.ApplyResources(this.logconcTextBox, "logconcTextBox");
        	this.logconcTextBox.Name = "logconcTextBox";
        	// 
        	// logparmTextBox
        	// 
        	this.logparmTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "logparm", true));
        	resources.ApplyResources(this.logparmTextBox, "logparmTextBox");
        	this.logparmTextBox.Name = "logparmTextBox";
        	// 
        	// metaNameTextBox
        	// 
        	this.metaNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "MetaName", true));
        	resources.ApplyResources(this.metaNameTextBox, "metaNameTextBox");
        	this.metaNameTextBox.Name = "metaNameTextBox";
        	// 
        	// ncTextBox
        	// 
        	this.ncTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Nc", true));
        	resources.ApplyResources(this.ncTextBox, "ncTextBox");
        	this.ncTextBox.Name = "ncTextBox";
        	// 
        	// noteTextBox
        	// 
        	this.noteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "Note", true));
        	resources.ApplyResources(this.noteTextBox, "noteTextBox");
        	this.noteTextBox.Name = "noteTextBox";
        	// 
        	// pdmodelTextBox
        	// 
        	this.pdmodelTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.drugBindingSource, "pdmodel", true));
        	resources.ApplyResources(this.pdmodelTextBox, "pdmodelTextBox");
        	this.pdmodelTextBox.Name = "pdmodelTextBox";
        	// 
        	// canceledCheckBox
        	// 
        	this.canceledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.drugBindingSource, "Canceled", true));
        	resources.ApplyResources(this.canceledCheckBox, "canceledCheckBox");
        	this.canceledCheckBox.Name = "canceledCheckBox";
        	this.canceledCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// grbDrug
        	// 
        	this.grbDrug.Controls.Add(linkcompLabel);
        	this.grbDrug.Controls.Add(calc_IFLabel);
        	this.grbDrug.Controls.Add(canceledLabel);
        	this.grbDrug.Controls.Add(this.calc_IFSTextBox);
        	this.grbDrug.Controls.Add(logconcLabel);
        	this.grbDrug.Controls.Add(drugNameLabel);
        	this.grbDrug.Controls.Add(this.logconcTextBox);
        	this.grbDrug.Controls.Add(calc_IFSLabel);
        	this.grbDrug.Controls.Add(this.canceledCheckBox);
        	this.grbDrug.Controls.Add(this.logparmTextBox);
        	this.grbDrug.Controls.Add(this.calc_IMTextBox);
        	this.grbDrug.Controls.Add(this.drugNameTextBox1);
        	this.grbDrug.Controls.Add(this.calc_IFTextBox);
        	this.grbDrug.Controls.Add(this.linkcompTextBox);
        	this.grbDrug.Controls.Add(pdmodelLabel);
        	this.grbDrug.Controls.Add(logparmLabel);
        	this.grbDrug.Controls.Add(calc_IMLabel);
        	this.grbDrug.Controls.Add(drugNameLOCLabel);
        	this.grbDrug.Controls.Add(this.dUnitTextBox);
        	this.grbDrug.Controls.Add(kclmethode2Label);
        	this.grbDrug.Controls.Add(this.pdmodelTextBox);
        	this.grbDrug.Controls.Add(this.metaNameTextBox);
        	this.grbDrug.Controls.Add(dUnitLabel);
        	this.grbDrug.Controls.Add(this.calc_INTextBox);
        	this.grbDrug.Controls.Add(this.drugNameLOCTextBox);
        	this.grbDrug.Controls.Add(cUnitLabel);
        	this.grbDrug.Controls.Add(this.kclmethode2TextBox);
        	this.grbDrug.Controls.Add(noteLabel);
        	this.grbDrug.Controls.Add(metaNameLabel);
        	this.grbDrug.Controls.Add(this.doscavTextBox);
        	this.grbDrug.Controls.Add(calc_INLabel);
        	this.grbDrug.Controls.Add(this.referenceTextBox);
        	this.grbDrug.Controls.Add(lastModifiedLabel);
        	this.grbDrug.Controls.Add(this.cUnitTextBox);
        	this.grbDrug.Controls.Add(kclmethodeLabel);
        	this.grbDrug.Controls.Add(this.noteTextBox);
        	this.grbDrug.Controls.Add(this.ncTextBox);
        	this.grbDrug.Controls.Add(doscavLabel);
        	this.grbDrug.Controls.Add(this.calc_POTextBox);
        	this.grbDrug.Controls.Add(referenceLabel);
        	this.grbDrug.Controls.Add(this.lastModifiedDateTimePicker);
        	this.grbDrug.Controls.Add(calc_POLabel);
        	this.grbDrug.Controls.Add(this.kclmethodeTextBox);
        	this.grbDrug.Controls.Add(ncLabel);
        	resources.ApplyResources(this.grbDrug, "grbDrug");
        	this.grbDrug.Name = "grbDrug";
        	this.grbDrug.TabStop = false;
        	this.grbDrug.Enter += new System.EventHandler(this.groupBox1_Enter);
        	// 
        	// drugBindingSource
        	// 
        	this.drugBindingSource.DataSource = typeof(SybeTia.Data.MwPharm.Drug);
        	// 
        	// DrugEdit
        	// 
        	resources.ApplyResources(this, "$this");
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.grbDrug);
        	this.Controls.Add(this.button1);
        	this.Controls.Add(this.buttonOK);
        	this.Name = "DrugEdit";
        	this.Load += new System.EventHandler(this.DrugEdit_Load);
        	this.grbDrug.ResumeLayout(false);
        	this.grbDrug.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.drugBindingSource)).EndInit();
        	this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.BindingSource drugBindingSource;
        private System.Windows.Forms.TextBox drugNameTextBox1;
        private System.Windows.Forms.TextBox referenceTextBox;
        private System.Windows.Forms.DateTimePicker lastModifiedDateTimePicker;
        private System.Windows.Forms.TextBox drugNameLOCTextBox;
        private System.Windows.Forms.TextBox calc_IFTextBox;
        private System.Windows.Forms.TextBox calc_IFSTextBox;
        private System.Windows.Forms.TextBox calc_IMTextBox;
        private System.Windows.Forms.TextBox calc_INTextBox;
        private System.Windows.Forms.TextBox calc_POTextBox;
        private System.Windows.Forms.TextBox cUnitTextBox;
        private System.Windows.Forms.TextBox dUnitTextBox;
        private System.Windows.Forms.TextBox doscavTextBox;
        private System.Windows.Forms.TextBox kclmethodeTextBox;
        private System.Windows.Forms.TextBox kclmethode2TextBox;
        private System.Windows.Forms.TextBox linkcompTextBox;
        private System.Windows.Forms.TextBox logconcTextBox;
        private System.Windows.Forms.TextBox logparmTextBox;
        private System.Windows.Forms.TextBox metaNameTextBox;
        private System.Windows.Forms.TextBox ncTextBox;
        private System.Windows.Forms.TextBox noteTextBox;
        private System.Windows.Forms.TextBox pdmodelTextBox;
        private System.Windows.Forms.CheckBox canceledCheckBox;
        private System.Windows.Forms.GroupBox grbDrug;

		private SybeTia.Data.MwPharm.Drug currentDrug;
		SybeTia.Data.MwPharm.DataClasses1DataContext dcx =
							SybeTia.Data.MwPharm.DataClasses1DataContext.DynamicConnection();
		int drugId;
    }
}
