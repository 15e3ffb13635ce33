/*
 * Edits one patient record in a modal dialog. ShowForm passes the id in, and the Load handler
 * fetches the matching row or builds a new patient from default settings. A BindingSource then
 * ties the controls to that object. OK, delete, restore and many field changes call Validation and
 * then save, which inserts a new record and reads back its id, or submits the changes to an
 * existing one. On the status tab, edits run ChangeCalculaterValues to refresh body-size and
 * clearance figures and show the inputs for the chosen renal method. Two 800 ms timers delay the
 * nudBw and nudBh updates.
 */
using System;
using System.Threading;
using SybeTia.Data.MwPharm;
using SybeTia.Core.MwPharm;
using SybeTia.WinForms.MwPharm.Properties;
using System.Windows.Forms;
using SybeTia.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using renneRen;
namespace SybeTia.WinForms.MwPharm
{
	/// <summary>
	/// currentPatient is the one object that the bindings, calculations and saves share. dcx is the
	/// context that both queries it and submits it.
	/// </summary>
	public class PatientSelection : CleverForm
	{
		/// <summary>
		/// Static, so shared by every instance of the dialog. Validation sets a flag after showing
		/// its warning, so each warning appears once, and OK_Click clears all three before
		/// validating.
		/// </summary>
		public static bool PatientMessage1WarningWasShown = false;
		public static bool PatientMessage2WarningWasShown = false;
		public static bool PatientMessage3WarningWasShown = false;
		private static bool PatientDobSet = false;
		/// <summary>
		/// Set in PatientSelection_Load, either to the queried row or to a freshly built patient,
		/// and then given to patientBindingSource as its data source.
		/// </summary>
		Data.MwPharm.Patient currentPatient;
		/// <summary>
		/// One context per form instance. The Load query and every SubmitChanges in save go through
		/// it, so the record it returns is the one whose tracked changes it submits.
		/// </summary>
		DataClasses1DataContext dcx = DataClasses1DataContext.DynamicConnection(); 
		/// <summary>
		/// Zero means no stored record. Load then builds a new patient, save inserts it and writes
		/// the generated id back here, and ShowForm hands that id to the caller.
		/// </summary>
		public int PatientId
		{
			set { patientId = value; }
			get { return patientId; }
		}

		int patientId;
		
		public PatientSelection()
		{
			InitializeComponent();
			// Hooks ParseNullable onto the controls bound to nullable patient fields.
			// DataBindings[0] is correct because InitializeComponent adds exactly one binding to
			// each of them.
			foreach (Control box in new Control[] { rbRaceYes, nudHydration, nudLiverf, nudCcr2, nudCcr, nudBh, nudBw })
				box.DataBindings[0].Parse += ParseNullable;
		}

		/// <summary>
		/// Mono's Binding can't turn a decimal or bool into the patient's nullable fields, so these
		/// bindings hand it a value of the field's own type.
		/// </summary>
		void ParseNullable(object sender, ConvertEventArgs e)
		{
			// GetUnderlyingType gives T for a Nullable<T> target and null otherwise, so
			// non-nullable targets keep the default conversion. For example, a NumericUpDown
			// decimal 70 bound to a double? becomes the double 70, and a null value stays null.
			Type type = Nullable.GetUnderlyingType(e.DesiredType);
			if (type != null && e.Value != null) e.Value = Convert.ChangeType(e.Value, type);
		}

		/// <summary>
		/// The id goes in by ref and comes back updated, so a caller that passed 0 receives the id
		/// that save assigned. The result is OK only when save closed the form, and Cancel when
		/// btCancel was used.
		/// </summary>
		public static DialogResult ShowForm(ref int patientId)
		{
			PatientSelection box = new PatientSelection();
			box.PatientId = patientId;
			DialogResult result = box.ShowDialog();
			patientId = box.PatientId;
			return result;
		}

		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, binds each one to patientBindingSource by patient property name
		/// and wires the handlers below. The ResumeLayout and EndInit calls at the end must pair
		/// with the SuspendLayout and BeginInit calls at the start.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label lbCcr;
			System.Windows.Forms.Label lbZIP;
			System.Windows.Forms.Label lbGender;
			System.Windows.Forms.Label lbCity;
			System.Windows.Forms.Label lbAddress;
			System.Windows.Forms.Label lbDob;
			System.Windows.Forms.Label lbFullName;
			System.Windows.Forms.Label lbNumber;
			System.Windows.Forms.Label lbRoomNumber;
			System.Windows.Forms.Label lbWard;
			System.Windows.Forms.Label lbPhysician;
			System.Windows.Forms.Label bwLabel;
			System.Windows.Forms.Label bhLabel;
			System.Windows.Forms.Label lbPathology;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientSelection));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.grbPersonalData = new System.Windows.Forms.GroupBox();
			this.lbNumber2 = new System.Windows.Forms.Label();
			this.tbNumber2 = new System.Windows.Forms.TextBox();
			this.patientBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.comboBoxSex = new System.Windows.Forms.ComboBox();
			this.zipCodeTextBox = new System.Windows.Forms.TextBox();
			this.sexTextBox = new System.Windows.Forms.TextBox();
			this.cityTextBox = new System.Windows.Forms.TextBox();
			this.addressTextBox = new System.Windows.Forms.TextBox();
			this.dobDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.fullNameTextBox = new System.Windows.Forms.TextBox();
			this.numberTextBox = new System.Windows.Forms.TextBox();
			this.lbYears = new System.Windows.Forms.Label();
			this.textBoxPatientAge = new System.Windows.Forms.TextBox();
			this.lbAge = new System.Windows.Forms.Label();
			this.btnRestore = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.tcPatient = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grbAdministration = new System.Windows.Forms.GroupBox();
			this.physicianTextBox1 = new System.Windows.Forms.TextBox();
			this.wardTextBox1 = new System.Windows.Forms.TextBox();
			this.roomNumberTextBox1 = new System.Windows.Forms.TextBox();
			this.tbStatus = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.btOK2 = new System.Windows.Forms.Button();
			this.btCancel2 = new System.Windows.Forms.Button();
			this.grbPathology = new System.Windows.Forms.GroupBox();
			this.pathologyTextBox = new System.Windows.Forms.TextBox();
			this.grbOtherFunction = new System.Windows.Forms.GroupBox();
			this.rbRaceNo = new System.Windows.Forms.RadioButton();
			this.rbRaceYes = new System.Windows.Forms.RadioButton();
			this.nudTimeInterv = new System.Windows.Forms.NumericUpDown();
			this.nudHydration = new System.Windows.Forms.NumericUpDown();
			this.nudLiverf = new System.Windows.Forms.NumericUpDown();
			this.nudCcr2 = new System.Windows.Forms.NumericUpDown();
			this.nudCcr = new System.Windows.Forms.NumericUpDown();
			this.clcrTextBox = new System.Windows.Forms.Label();
			this.lbCountingWarning = new System.Windows.Forms.Label();
			this.nudUserClrEdit = new System.Windows.Forms.NumericUpDown();
			this.RecalculateButton = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3clcr3 = new System.Windows.Forms.Label();
			this.label3clcr2value2 = new System.Windows.Forms.Label();
			this.label3clcr2value = new System.Windows.Forms.Label();
			this.label3clcr2 = new System.Windows.Forms.Label();
			this.raceComboBox = new System.Windows.Forms.ComboBox();
			this.lbRace = new System.Windows.Forms.Label();
			this.label51clcr1 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.lbClcr = new System.Windows.Forms.Label();
			this.lbHydration = new System.Windows.Forms.Label();
			this.lbLiverFunction = new System.Windows.Forms.Label();
			this.lbTimeIntervalUnit = new System.Windows.Forms.Label();
			this.lbCcr2Unit = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.lbTimeInterval = new System.Windows.Forms.Label();
			this.lbCcr2 = new System.Windows.Forms.Label();
			this.renalfunctioncomboBox = new System.Windows.Forms.ComboBox();
			this.lbRenalFunction = new System.Windows.Forms.Label();
			this.grbGeneral = new System.Windows.Forms.GroupBox();
			this.lbBMI = new System.Windows.Forms.Label();
			this.lbBSA = new System.Windows.Forms.Label();
			this.lbLBM = new System.Windows.Forms.Label();
			this.nudBh = new System.Windows.Forms.NumericUpDown();
			this.nudBw = new System.Windows.Forms.NumericUpDown();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			lbCcr = new System.Windows.Forms.Label();
			lbZIP = new System.Windows.Forms.Label();
			lbGender = new System.Windows.Forms.Label();
			lbCity = new System.Windows.Forms.Label();
			lbAddress = new System.Windows.Forms.Label();
			lbDob = new System.Windows.Forms.Label();
			lbFullName = new System.Windows.Forms.Label();
			lbNumber = new System.Windows.Forms.Label();
			lbRoomNumber = new System.Windows.Forms.Label();
			lbWard = new System.Windows.Forms.Label();
			lbPhysician = new System.Windows.Forms.Label();
			bwLabel = new System.Windows.Forms.Label();
			bhLabel = new System.Windows.Forms.Label();
			lbPathology = new System.Windows.Forms.Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.grbPersonalData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).BeginInit();
			this.tcPatient.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grbAdministration.SuspendLayout();
			this.tbStatus.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.grbPathology.SuspendLayout();
			this.grbOtherFunction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeInterv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHydration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLiverf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCcr2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCcr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUserClrEdit)).BeginInit();
			this.grbGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBw)).BeginInit();
			this.SuspendLayout();
			// 
			// lbCcr
			// 
			resources.ApplyResources(lbCcr, "lbCcr");
			lbCcr.Name = "lbCcr";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.Controls.Add(this.grbPersonalData);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.btnRestore);
			this.splitContainer1.Panel2.Controls.Add(this.btDelete);
			this.splitContainer1.Panel2.Controls.Add(this.btCancel);
			this.splitContainer1.Panel2.Controls.Add(this.btOK);
			// 
			// grbPersonalData
			// 
			resources.ApplyResources(this.grbPersonalData, "grbPersonalData");
			this.grbPersonalData.BackColor = System.Drawing.Color.Transparent;
			this.grbPersonalData.Controls.Add(this.lbNumber2);
			this.grbPersonalData.Controls.Add(this.tbNumber2);
			this.grbPersonalData.Controls.Add(this.comboBoxSex);
			this.grbPersonalData.Controls.Add(lbZIP);
			this.grbPersonalData.Controls.Add(this.zipCodeTextBox);
			this.grbPersonalData.Controls.Add(lbGender);
			this.grbPersonalData.Controls.Add(this.sexTextBox);
			this.grbPersonalData.Controls.Add(lbCity);
			this.grbPersonalData.Controls.Add(this.cityTextBox);
			this.grbPersonalData.Controls.Add(lbAddress);
			this.grbPersonalData.Controls.Add(this.addressTextBox);
			this.grbPersonalData.Controls.Add(lbDob);
			this.grbPersonalData.Controls.Add(this.dobDateTimePicker);
			this.grbPersonalData.Controls.Add(lbFullName);
			this.grbPersonalData.Controls.Add(this.fullNameTextBox);
			this.grbPersonalData.Controls.Add(lbNumber);
			this.grbPersonalData.Controls.Add(this.numberTextBox);
			this.grbPersonalData.Controls.Add(this.lbYears);
			this.grbPersonalData.Controls.Add(this.textBoxPatientAge);
			this.grbPersonalData.Controls.Add(this.lbAge);
			this.grbPersonalData.Name = "grbPersonalData";
			this.grbPersonalData.TabStop = false;
			this.grbPersonalData.Enter += new System.EventHandler(this.grbPersonalData_Enter);
			// 
			// lbNumber2
			// 
			resources.ApplyResources(this.lbNumber2, "lbNumber2");
			this.lbNumber2.Name = "lbNumber2";
			// 
			// tbNumber2
			// 
			this.tbNumber2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Number2", true));
			resources.ApplyResources(this.tbNumber2, "tbNumber2");
			this.tbNumber2.Name = "tbNumber2";
			this.tbNumber2.Click += new System.EventHandler(this.tbNumber2_Click);
			// 
			// patientBindingSource
			// 
			this.patientBindingSource.DataSource = typeof(SybeTia.Data.MwPharm.Patient);
			// 
			// comboBoxSex
			// 
			this.comboBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSex.FormattingEnabled = true;
			this.comboBoxSex.Items.AddRange(new object[] {
				resources.GetString("comboBoxSex.Items"),
				resources.GetString("comboBoxSex.Items1")});
			resources.ApplyResources(this.comboBoxSex, "comboBoxSex");
			this.comboBoxSex.Name = "comboBoxSex";
			this.comboBoxSex.SelectedIndexChanged += new System.EventHandler(this.comboBoxSex_SelectedIndexChanged);
			this.comboBoxSex.TextChanged += new System.EventHandler(this.comboBoxSex_TextChanged);
			// 
			// lbZIP
			// 
			resources.ApplyResources(lbZIP, "lbZIP");
			lbZIP.Name = "lbZIP";
			// 
			// zipCodeTextBox
			// 
			this.zipCodeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "ZipCode", true));
			resources.ApplyResources(this.zipCodeTextBox, "zipCodeTextBox");
			this.zipCodeTextBox.Name = "zipCodeTextBox";
			// 
			// lbGender
			// 
			resources.ApplyResources(lbGender, "lbGender");
			lbGender.Name = "lbGender";
			// 
			// sexTextBox
			// 
			this.sexTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Sex", true));
			resources.ApplyResources(this.sexTextBox, "sexTextBox");
			this.sexTextBox.Name = "sexTextBox";
			// 
			// lbCity
			// 
			resources.ApplyResources(lbCity, "lbCity");
			lbCity.Name = "lbCity";
			// 
			// cityTextBox
			// 
			this.cityTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "City", true));
			resources.ApplyResources(this.cityTextBox, "cityTextBox");
			this.cityTextBox.Name = "cityTextBox";
			// 
			// lbAddress
			// 
			resources.ApplyResources(lbAddress, "lbAddress");
			lbAddress.Name = "lbAddress";
			// 
			// addressTextBox
			// 
			this.addressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Address", true));
			resources.ApplyResources(this.addressTextBox, "addressTextBox");
			this.addressTextBox.Name = "addressTextBox";
			// 
			// lbDob
			// 
			resources.ApplyResources(lbDob, "lbDob");
			lbDob.Name = "lbDob";
			// 
			// dobDateTimePicker
			// 
			this.dobDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Dob", true));
			this.dobDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.dobDateTimePicker, "dobDateTimePicker");
			this.dobDateTimePicker.Name = "dobDateTimePicker";
			this.dobDateTimePicker.Value = new System.DateTime(2009, 3, 4, 17, 29, 0, 0);
			this.dobDateTimePicker.ValueChanged += new System.EventHandler(this.dobDateTimePicker_ValueChanged);
			// 
			// lbFullName
			// 
			resources.ApplyResources(lbFullName, "lbFullName");
			lbFullName.Name = "lbFullName";
			// 
			// fullNameTextBox
			// 
			this.fullNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "FullName", true));
			resources.ApplyResources(this.fullNameTextBox, "fullNameTextBox");
			this.fullNameTextBox.Name = "fullNameTextBox";
			this.fullNameTextBox.TextChanged += new System.EventHandler(this.fullNameTextBox_TextChanged);
			this.fullNameTextBox.Leave += new System.EventHandler(this.fullNameTextBox_Leave);
			this.fullNameTextBox.Enter += new System.EventHandler(this.fullNameTextBox_Enter);
			this.fullNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.fullNameTextBox_Validating);
			// 
			// lbNumber
			// 
			resources.ApplyResources(lbNumber, "lbNumber");
			lbNumber.Name = "lbNumber";
			// 
			// numberTextBox
			// 
			this.numberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Number", true));
			resources.ApplyResources(this.numberTextBox, "numberTextBox");
			this.numberTextBox.Name = "numberTextBox";
			this.numberTextBox.TextChanged += new System.EventHandler(this.numberTextBox_TextChanged);
			this.numberTextBox.Leave += new System.EventHandler(this.numberTextBox_Leave);
			this.numberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_Validating);
			// 
			// lbYears
			// 
			resources.ApplyResources(this.lbYears, "lbYears");
			this.lbYears.Name = "lbYears";
			// 
			// textBoxPatientAge
			// 
			resources.ApplyResources(this.textBoxPatientAge, "textBoxPatientAge");
			this.textBoxPatientAge.Name = "textBoxPatientAge";
			this.textBoxPatientAge.ReadOnly = true;
			this.textBoxPatientAge.TextChanged += new System.EventHandler(this.textBoxPatientAge_TextChanged);
			// 
			// lbAge
			// 
			resources.ApplyResources(this.lbAge, "lbAge");
			this.lbAge.Name = "lbAge";
			// 
			// btnRestore
			// 
			resources.ApplyResources(this.btnRestore, "btnRestore");
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.button3_Click);
			// 
			// btDelete
			// 
			resources.ApplyResources(this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.Name = "btCancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btOK
			// 
			this.btOK.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btOK, "btOK");
			this.btOK.Name = "btOK";
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.OK_Click);
			// 
			// lbRoomNumber
			// 
			resources.ApplyResources(lbRoomNumber, "lbRoomNumber");
			lbRoomNumber.Name = "lbRoomNumber";
			// 
			// lbWard
			// 
			resources.ApplyResources(lbWard, "lbWard");
			lbWard.Name = "lbWard";
			// 
			// lbPhysician
			// 
			resources.ApplyResources(lbPhysician, "lbPhysician");
			lbPhysician.Name = "lbPhysician";
			// 
			// bwLabel
			// 
			resources.ApplyResources(bwLabel, "bwLabel");
			bwLabel.Name = "bwLabel";
			// 
			// bhLabel
			// 
			resources.ApplyResources(bhLabel, "bhLabel");
			bhLabel.Name = "bhLabel";
			// 
			// lbPathology
			// 
			resources.ApplyResources(lbPathology, "lbPathology");
			lbPathology.Name = "lbPathology";
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Name = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// tcPatient
			// 
			this.tcPatient.Controls.Add(this.tabPage1);
			this.tcPatient.Controls.Add(this.tbStatus);
			resources.ApplyResources(this.tcPatient, "tcPatient");
			this.tcPatient.Name = "tcPatient";
			this.tcPatient.SelectedIndex = 0;
			this.tcPatient.Enter += new System.EventHandler(this.tcPatient_Enter);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.Transparent;
			this.tabPage1.Controls.Add(this.grbAdministration);
			this.tabPage1.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			// 
			// grbAdministration
			// 
			this.grbAdministration.BackColor = System.Drawing.Color.Transparent;
			this.grbAdministration.Controls.Add(lbPhysician);
			this.grbAdministration.Controls.Add(this.physicianTextBox1);
			this.grbAdministration.Controls.Add(lbWard);
			this.grbAdministration.Controls.Add(this.wardTextBox1);
			this.grbAdministration.Controls.Add(lbRoomNumber);
			this.grbAdministration.Controls.Add(this.roomNumberTextBox1);
			resources.ApplyResources(this.grbAdministration, "grbAdministration");
			this.grbAdministration.Name = "grbAdministration";
			this.grbAdministration.TabStop = false;
			// 
			// physicianTextBox1
			// 
			this.physicianTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Physician", true));
			resources.ApplyResources(this.physicianTextBox1, "physicianTextBox1");
			this.physicianTextBox1.Name = "physicianTextBox1";
			// 
			// wardTextBox1
			// 
			this.wardTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Ward", true));
			resources.ApplyResources(this.wardTextBox1, "wardTextBox1");
			this.wardTextBox1.Name = "wardTextBox1";
			// 
			// roomNumberTextBox1
			// 
			this.roomNumberTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "RoomNumber", true));
			resources.ApplyResources(this.roomNumberTextBox1, "roomNumberTextBox1");
			this.roomNumberTextBox1.Name = "roomNumberTextBox1";
			// 
			// tbStatus
			// 
			this.tbStatus.BackColor = System.Drawing.Color.Transparent;
			this.tbStatus.Controls.Add(this.tabControl1);
			this.tbStatus.Controls.Add(this.btOK2);
			this.tbStatus.Controls.Add(this.btCancel2);
			this.tbStatus.Controls.Add(this.grbPathology);
			this.tbStatus.Controls.Add(this.grbOtherFunction);
			this.tbStatus.Controls.Add(this.grbGeneral);
			resources.ApplyResources(this.tbStatus, "tbStatus");
			this.tbStatus.Name = "tbStatus";
			this.tbStatus.Click += new System.EventHandler(this.tabPage2_Click);
			this.tbStatus.Enter += new System.EventHandler(this.tbStatus_Enter);
			this.tbStatus.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbStatus_DragEnter);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// btOK2
			// 
			this.btOK2.DialogResult = System.Windows.Forms.DialogResult.None;
			resources.ApplyResources(this.btOK2, "btOK2");
			this.btOK2.Name = "btOK2";
			this.btOK2.UseVisualStyleBackColor = true;
			this.btOK2.Click += new System.EventHandler(this.button2_Click);
			// 
			// btCancel2
			// 
			this.btCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btCancel2, "btCancel2");
			this.btCancel2.Name = "btCancel2";
			this.btCancel2.UseVisualStyleBackColor = true;
			// 
			// grbPathology
			// 
			resources.ApplyResources(this.grbPathology, "grbPathology");
			this.grbPathology.Controls.Add(lbPathology);
			this.grbPathology.Controls.Add(this.pathologyTextBox);
			this.grbPathology.Name = "grbPathology";
			this.grbPathology.TabStop = false;
			// 
			// pathologyTextBox
			// 
			this.pathologyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "Pathology", true));
			resources.ApplyResources(this.pathologyTextBox, "pathologyTextBox");
			this.pathologyTextBox.Name = "pathologyTextBox";
			// 
			// grbOtherFunction
			// 
			resources.ApplyResources(this.grbOtherFunction, "grbOtherFunction");
			this.grbOtherFunction.Controls.Add(this.rbRaceNo);
			this.grbOtherFunction.Controls.Add(this.rbRaceYes);
			this.grbOtherFunction.Controls.Add(this.nudTimeInterv);
			this.grbOtherFunction.Controls.Add(this.nudHydration);
			this.grbOtherFunction.Controls.Add(this.nudLiverf);
			this.grbOtherFunction.Controls.Add(this.nudCcr2);
			this.grbOtherFunction.Controls.Add(this.nudCcr);
			this.grbOtherFunction.Controls.Add(this.clcrTextBox);
			this.grbOtherFunction.Controls.Add(this.lbCountingWarning);
			this.grbOtherFunction.Controls.Add(this.nudUserClrEdit);
			this.grbOtherFunction.Controls.Add(this.RecalculateButton);
			this.grbOtherFunction.Controls.Add(this.textBox1);
			this.grbOtherFunction.Controls.Add(this.label3clcr3);
			this.grbOtherFunction.Controls.Add(this.label3clcr2value2);
			this.grbOtherFunction.Controls.Add(this.label3clcr2value);
			this.grbOtherFunction.Controls.Add(this.label3clcr2);
			this.grbOtherFunction.Controls.Add(this.raceComboBox);
			this.grbOtherFunction.Controls.Add(this.lbRace);
			this.grbOtherFunction.Controls.Add(lbCcr);
			this.grbOtherFunction.Controls.Add(this.label51clcr1);
			this.grbOtherFunction.Controls.Add(this.label52);
			this.grbOtherFunction.Controls.Add(this.label53);
			this.grbOtherFunction.Controls.Add(this.lbClcr);
			this.grbOtherFunction.Controls.Add(this.lbHydration);
			this.grbOtherFunction.Controls.Add(this.lbLiverFunction);
			this.grbOtherFunction.Controls.Add(this.lbTimeIntervalUnit);
			this.grbOtherFunction.Controls.Add(this.lbCcr2Unit);
			this.grbOtherFunction.Controls.Add(this.label59);
			this.grbOtherFunction.Controls.Add(this.lbTimeInterval);
			this.grbOtherFunction.Controls.Add(this.lbCcr2);
			this.grbOtherFunction.Controls.Add(this.renalfunctioncomboBox);
			this.grbOtherFunction.Controls.Add(this.lbRenalFunction);
			this.grbOtherFunction.Name = "grbOtherFunction";
			this.grbOtherFunction.TabStop = false;
			this.grbOtherFunction.Enter += new System.EventHandler(this.groupBox8_Enter);
			// 
			// rbRaceNo
			// 
			resources.ApplyResources(this.rbRaceNo, "rbRaceNo");
			this.rbRaceNo.Checked = true;
			this.rbRaceNo.Name = "rbRaceNo";
			this.rbRaceNo.TabStop = true;
			this.rbRaceNo.UseVisualStyleBackColor = true;
			// 
			// rbRaceYes
			// 
			resources.ApplyResources(this.rbRaceYes, "rbRaceYes");
			this.rbRaceYes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.patientBindingSource, "Race", true));
			this.rbRaceYes.Name = "rbRaceYes";
			this.rbRaceYes.UseVisualStyleBackColor = true;
			this.rbRaceYes.CheckedChanged += new System.EventHandler(this.rbRaceYes_CheckedChanged);
			// 
			// nudTimeInterv
			// 
			resources.ApplyResources(this.nudTimeInterv, "nudTimeInterv");
			this.nudTimeInterv.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.nudTimeInterv.Name = "nudTimeInterv";
			this.nudTimeInterv.Value = new decimal(new int[] {
				24,
				0,
				0,
				0});
			this.nudTimeInterv.ValueChanged += new System.EventHandler(this.nudTimeInterv_ValueChanged);
			// 
			// nudHydration
			// 
			this.nudHydration.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Hydration", true));
			resources.ApplyResources(this.nudHydration, "nudHydration");
			this.nudHydration.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.nudHydration.Name = "nudHydration";
			this.nudHydration.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this.nudHydration.ValueChanged += new System.EventHandler(this.nudHydration_ValueChanged);
			// 
			// nudLiverf
			// 
			this.nudLiverf.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Liverfunction", true));
			resources.ApplyResources(this.nudLiverf, "nudLiverf");
			this.nudLiverf.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.nudLiverf.Name = "nudLiverf";
			this.nudLiverf.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this.nudLiverf.ValueChanged += new System.EventHandler(this.nudLiverf_ValueChanged);
			// 
			// nudCcr2
			// 
			this.nudCcr2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Ccr2", true));
			resources.ApplyResources(this.nudCcr2, "nudCcr2");
			this.nudCcr2.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.nudCcr2.Name = "nudCcr2";
			this.nudCcr2.ValueChanged += new System.EventHandler(this.nudCcr2_ValueChanged);
			this.nudCcr2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudCcr2_KeyUp);
			// 
			// nudCcr
			// 
			this.nudCcr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Ccr", true));
			resources.ApplyResources(this.nudCcr, "nudCcr");
			this.nudCcr.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.nudCcr.Name = "nudCcr";
			this.nudCcr.ValueChanged += new System.EventHandler(this.nudCcr_ValueChanged);
			this.nudCcr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudCcr_KeyUp);
			// 
			// clcrTextBox
			// 
			resources.ApplyResources(this.clcrTextBox, "clcrTextBox");
			this.clcrTextBox.Name = "clcrTextBox";
			// 
			// lbCountingWarning
			// 
			resources.ApplyResources(this.lbCountingWarning, "lbCountingWarning");
			this.lbCountingWarning.ForeColor = System.Drawing.Color.Red;
			this.lbCountingWarning.Name = "lbCountingWarning";
			this.lbCountingWarning.Click += new System.EventHandler(this.lbCountingWarning_Click);
			// 
			// nudUserClrEdit
			// 
			this.nudUserClrEdit.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.nudUserClrEdit, "nudUserClrEdit");
			this.nudUserClrEdit.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.nudUserClrEdit.Name = "nudUserClrEdit";
			this.nudUserClrEdit.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this.nudUserClrEdit.ValueChanged += new System.EventHandler(this.nudUserClrEdit_ValueChanged);
			// 
			// RecalculateButton
			// 
			resources.ApplyResources(this.RecalculateButton, "RecalculateButton");
			this.RecalculateButton.Name = "RecalculateButton";
			this.RecalculateButton.UseVisualStyleBackColor = true;
			this.RecalculateButton.Click += new System.EventHandler(this.RecalculateButton_Click);
			// 
			// textBox1
			// 
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patientBindingSource, "RenalFunction", true));
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// label3clcr3
			// 
			resources.ApplyResources(this.label3clcr3, "label3clcr3");
			this.label3clcr3.Name = "label3clcr3";
			// 
			// label3clcr2value2
			// 
			resources.ApplyResources(this.label3clcr2value2, "label3clcr2value2");
			this.label3clcr2value2.Name = "label3clcr2value2";
			// 
			// label3clcr2value
			// 
			resources.ApplyResources(this.label3clcr2value, "label3clcr2value");
			this.label3clcr2value.Name = "label3clcr2value";
			// 
			// label3clcr2
			// 
			resources.ApplyResources(this.label3clcr2, "label3clcr2");
			this.label3clcr2.Name = "label3clcr2";
			// 
			// raceComboBox
			// 
			this.raceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.raceComboBox, "raceComboBox");
			this.raceComboBox.FormattingEnabled = true;
			this.raceComboBox.Items.AddRange(new object[] {
				resources.GetString("raceComboBox.Items"),
				resources.GetString("raceComboBox.Items1"),
				resources.GetString("raceComboBox.Items2")});
			this.raceComboBox.Name = "raceComboBox";
			this.raceComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
			// 
			// lbRace
			// 
			resources.ApplyResources(this.lbRace, "lbRace");
			this.lbRace.Name = "lbRace";
			// 
			// label51clcr1
			// 
			resources.ApplyResources(this.label51clcr1, "label51clcr1");
			this.label51clcr1.Name = "label51clcr1";
			// 
			// label52
			// 
			resources.ApplyResources(this.label52, "label52");
			this.label52.Name = "label52";
			// 
			// label53
			// 
			resources.ApplyResources(this.label53, "label53");
			this.label53.Name = "label53";
			// 
			// lbClcr
			// 
			resources.ApplyResources(this.lbClcr, "lbClcr");
			this.lbClcr.Name = "lbClcr";
			// 
			// lbHydration
			// 
			resources.ApplyResources(this.lbHydration, "lbHydration");
			this.lbHydration.Name = "lbHydration";
			// 
			// lbLiverFunction
			// 
			resources.ApplyResources(this.lbLiverFunction, "lbLiverFunction");
			this.lbLiverFunction.Name = "lbLiverFunction";
			// 
			// lbTimeIntervalUnit
			// 
			resources.ApplyResources(this.lbTimeIntervalUnit, "lbTimeIntervalUnit");
			this.lbTimeIntervalUnit.Name = "lbTimeIntervalUnit";
			// 
			// lbCcr2Unit
			// 
			resources.ApplyResources(this.lbCcr2Unit, "lbCcr2Unit");
			this.lbCcr2Unit.Name = "lbCcr2Unit";
			// 
			// label59
			// 
			resources.ApplyResources(this.label59, "label59");
			this.label59.Name = "label59";
			// 
			// lbTimeInterval
			// 
			resources.ApplyResources(this.lbTimeInterval, "lbTimeInterval");
			this.lbTimeInterval.Name = "lbTimeInterval";
			// 
			// lbCcr2
			// 
			resources.ApplyResources(this.lbCcr2, "lbCcr2");
			this.lbCcr2.Name = "lbCcr2";
			// 
			// renalfunctioncomboBox
			// 
			this.renalfunctioncomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.renalfunctioncomboBox.FormattingEnabled = true;
			this.renalfunctioncomboBox.Items.AddRange(new object[] {
				resources.GetString("renalfunctioncomboBox.Items"),
				resources.GetString("renalfunctioncomboBox.Items1"),
				resources.GetString("renalfunctioncomboBox.Items2"),
				resources.GetString("renalfunctioncomboBox.Items3"),
				resources.GetString("renalfunctioncomboBox.Items4"),
				resources.GetString("renalfunctioncomboBox.Items5"),
				resources.GetString("renalfunctioncomboBox.Items6"),
				resources.GetString("renalfunctioncomboBox.Items7")});
			resources.ApplyResources(this.renalfunctioncomboBox, "renalfunctioncomboBox");
			this.renalfunctioncomboBox.Name = "renalfunctioncomboBox";
			this.renalfunctioncomboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
			this.renalfunctioncomboBox.TextChanged += new System.EventHandler(this.renalfunctioncomboBox_TextChanged);
			// 
			// lbRenalFunction
			// 
			resources.ApplyResources(this.lbRenalFunction, "lbRenalFunction");
			this.lbRenalFunction.Name = "lbRenalFunction";
			// 
			// grbGeneral
			// 
			resources.ApplyResources(this.grbGeneral, "grbGeneral");
			this.grbGeneral.Controls.Add(this.lbBMI);
			this.grbGeneral.Controls.Add(this.lbBSA);
			this.grbGeneral.Controls.Add(this.lbLBM);
			this.grbGeneral.Controls.Add(this.nudBh);
			this.grbGeneral.Controls.Add(this.nudBw);
			this.grbGeneral.Controls.Add(bhLabel);
			this.grbGeneral.Controls.Add(bwLabel);
			this.grbGeneral.Controls.Add(this.label64);
			this.grbGeneral.Controls.Add(this.label65);
			this.grbGeneral.Controls.Add(this.label66);
			this.grbGeneral.Controls.Add(this.label67);
			this.grbGeneral.Controls.Add(this.label68);
			this.grbGeneral.Controls.Add(this.label69);
			this.grbGeneral.Controls.Add(this.label70);
			this.grbGeneral.Controls.Add(this.label71);
			this.grbGeneral.Name = "grbGeneral";
			this.grbGeneral.TabStop = false;
			this.grbGeneral.Enter += new System.EventHandler(this.groupBox9_Enter);
			// 
			// lbBMI
			// 
			resources.ApplyResources(this.lbBMI, "lbBMI");
			this.lbBMI.Name = "lbBMI";
			// 
			// lbBSA
			// 
			resources.ApplyResources(this.lbBSA, "lbBSA");
			this.lbBSA.Name = "lbBSA";
			// 
			// lbLBM
			// 
			resources.ApplyResources(this.lbLBM, "lbLBM");
			this.lbLBM.ForeColor = System.Drawing.Color.Red;
			this.lbLBM.Name = "lbLBM";
			// 
			// nudBh
			// 
			this.nudBh.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Bh", true));
			resources.ApplyResources(this.nudBh, "nudBh");
			this.nudBh.Maximum = new decimal(new int[] {
				300,
				0,
				0,
				0});
			this.nudBh.Name = "nudBh";
			this.nudBh.Value = new decimal(new int[] {
				175,
				0,
				0,
				0});
			this.nudBh.ValueChanged += new System.EventHandler(this.nudBh_ValueChanged);
			this.nudBh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudBh_MouseClick);
			this.nudBh.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudBh_KeyUp);
			// 
			// nudBw
			// 
			this.nudBw.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.patientBindingSource, "Bw", true));
			this.nudBw.DecimalPlaces = 3;
			resources.ApplyResources(this.nudBw, "nudBw");
			this.nudBw.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0});
			this.nudBw.Name = "nudBw";
			this.nudBw.Value = new decimal(new int[] {
				70,
				0,
				0,
				0});
			this.nudBw.ValueChanged += new System.EventHandler(this.nudBw_ValueChanged);
			this.nudBw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudBw_MouseClick);
			this.nudBw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudBw_KeyUp);
			// 
			// label64
			// 
			resources.ApplyResources(this.label64, "label64");
			this.label64.Name = "label64";
			// 
			// label65
			// 
			resources.ApplyResources(this.label65, "label65");
			this.label65.Name = "label65";
			// 
			// label66
			// 
			resources.ApplyResources(this.label66, "label66");
			this.label66.Name = "label66";
			// 
			// label67
			// 
			resources.ApplyResources(this.label67, "label67");
			this.label67.Name = "label67";
			// 
			// label68
			// 
			resources.ApplyResources(this.label68, "label68");
			this.label68.Name = "label68";
			// 
			// label69
			// 
			resources.ApplyResources(this.label69, "label69");
			this.label69.Name = "label69";
			// 
			// label70
			// 
			resources.ApplyResources(this.label70, "label70");
			this.label70.Name = "label70";
			// 
			// label71
			// 
			resources.ApplyResources(this.label71, "label71");
			this.label71.Name = "label71";
			// 
			// timer1
			// 
			this.timer1.Interval = 800;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Interval = 800;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// PatientSelection
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcPatient);
			this.Controls.Add(this.Cancel);
			this.Name = "PatientSelection";
			this.Load += new System.EventHandler(this.PatientSelection_Load);
			this.Activated += new System.EventHandler(this.PatientSelection_Activated);
			this.Enter += new System.EventHandler(this.PatientSelection_Enter);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.grbPersonalData.ResumeLayout(false);
			this.grbPersonalData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.patientBindingSource)).EndInit();
			this.tcPatient.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grbAdministration.ResumeLayout(false);
			this.grbAdministration.PerformLayout();
			this.tbStatus.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.grbPathology.ResumeLayout(false);
			this.grbPathology.PerformLayout();
			this.grbOtherFunction.ResumeLayout(false);
			this.grbOtherFunction.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeInterv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHydration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLiverf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCcr2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCcr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUserClrEdit)).EndInit();
			this.grbGeneral.ResumeLayout(false);
			this.grbGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBw)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.TabControl tcPatient;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// While the number or full name is empty, this tab is removed from tcPatient, and it is
		/// added again otherwise. The text-changed and Activated handlers do this.
		/// </summary>
		private System.Windows.Forms.TabPage tbStatus;
		private System.Windows.Forms.GroupBox grbPathology;
		private System.Windows.Forms.GroupBox grbOtherFunction;
		private System.Windows.Forms.Label label51clcr1;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label lbClcr;
		private System.Windows.Forms.Label lbHydration;
		private System.Windows.Forms.Label lbLiverFunction;
		private System.Windows.Forms.Label lbTimeIntervalUnit;
		private System.Windows.Forms.Label lbCcr2Unit;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label lbTimeInterval;
		private System.Windows.Forms.Label lbCcr2;
		private System.Windows.Forms.ComboBox renalfunctioncomboBox;
		private System.Windows.Forms.Label lbRenalFunction;
		private System.Windows.Forms.GroupBox grbGeneral;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox grbPersonalData;
		private System.Windows.Forms.Label lbYears;
		private System.Windows.Forms.TextBox textBoxPatientAge;
		private System.Windows.Forms.Label lbAge;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.GroupBox grbAdministration;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK2;
		private System.Windows.Forms.Button btCancel2;
		private System.Windows.Forms.TextBox zipCodeTextBox;
		/// <summary>
		/// Typed to Patient at design time so the bindings can exist before any object does. Load
		/// replaces DataSource with currentPatient, and the bound controls then show its values.
		/// </summary>
		private System.Windows.Forms.BindingSource patientBindingSource;
		private System.Windows.Forms.TextBox sexTextBox;
		private System.Windows.Forms.TextBox cityTextBox;
		private System.Windows.Forms.TextBox addressTextBox;
		private System.Windows.Forms.DateTimePicker dobDateTimePicker;
		private System.Windows.Forms.TextBox fullNameTextBox;
		private System.Windows.Forms.TextBox numberTextBox;
		private System.Windows.Forms.TextBox physicianTextBox1;
		private System.Windows.Forms.TextBox wardTextBox1;
		private System.Windows.Forms.TextBox roomNumberTextBox1;
		private System.Windows.Forms.TextBox pathologyTextBox;
		private System.Windows.Forms.ComboBox comboBoxSex;
		private System.Windows.Forms.ComboBox raceComboBox;
		private System.Windows.Forms.Label lbRace;
		private System.Windows.Forms.Label label3clcr2;
		private System.Windows.Forms.Label label3clcr2value;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Label label3clcr3;
		private System.Windows.Forms.Label label3clcr2value2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button RecalculateButton;
		private System.Windows.Forms.NumericUpDown nudBw;
		private System.Windows.Forms.NumericUpDown nudBh;
		/// <summary>
		/// The target value for the search in nudUserClrEdit_ValueChanged. It is shown only when
		/// renal method index 6 is selected.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudUserClrEdit;
		private System.Windows.Forms.Label lbCountingWarning;
		private System.Windows.Forms.Label clcrTextBox;
		private System.Windows.Forms.NumericUpDown nudCcr;
		private System.Windows.Forms.NumericUpDown nudCcr2;
		private System.Windows.Forms.NumericUpDown nudHydration;
		private System.Windows.Forms.NumericUpDown nudLiverf;
		private System.Windows.Forms.NumericUpDown nudTimeInterv;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.TextBox tbNumber2;
		private System.Windows.Forms.Label lbNumber2;
		private System.Windows.Forms.Label lbLBM;
		private System.Windows.Forms.Label lbBSA;
		private System.Windows.Forms.Label lbBMI;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.RadioButton rbRaceNo;
		private System.Windows.Forms.RadioButton rbRaceYes;
		/// <summary>
		/// Delays applying nudBw. A value change or click starts it, and after 800 ms its Tick
		/// copies the value to currentPatient.Bw, recalculates and stops the timer.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// The same one-shot delay as timer1, but for nudBh and currentPatient.Bh.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		#endregion

		#region Patient form
		/// <summary>
		/// Patient dialog form operations
		/// </summary>



		void PatientSelection_Load(object sender, EventArgs e)
		{
			// Any exception in the set-up below lands in the outer catch, which shows a generic
			// message and leaves the form only partly filled.
			try {

				this.Text = "Patient Edit";
				// The query is deferred, so Count and First each run it against the database.
				var query = from Patients in dcx.Patients where Patients.PatientId == this.PatientId select Patients;
				// When no row matches PatientId, which includes 0, a new unsaved patient is built
				// from the default settings.
				if (query.Count() == 0) {

					Console.WriteLine("Pocet:" + query.Count());

					currentPatient = new Data.MwPharm.Patient ();
					currentPatient.Dob = Properties.Settings.Default.DefaultPatientDob;
					// The default number is the current local year, followed by the month, day,
					// hour, minute and second each padded to two digits. That makes 14 characters
					// for a four-digit year.
					currentPatient.Number = Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Month.ToString("00")) + Convert.ToString(DateTime.Now.Day.ToString("00")) + Convert.ToString(DateTime.Now.Hour.ToString("00")) + Convert.ToString(DateTime.Now.Minute.ToString("00")) + Convert.ToString(DateTime.Now.Second.ToString("00"));
					// Number2 is the date of birth written as year, month and day with two-digit
					// padding, the same form that tbNumber2_Click rebuilds.
					currentPatient.Number2 = currentPatient.Dob.Year.ToString() + currentPatient.Dob.Month.ToString("00") + currentPatient.Dob.Day.ToString("00");
					currentPatient.LastModified = DateTime.Now;
					currentPatient.Bh = Convert.ToDouble(Properties.Settings.Default.DefaultPatientBh);
					currentPatient.Bw = Convert.ToDouble(Properties.Settings.Default.DefaultPatientBw);
					currentPatient.Ccr = Convert.ToDouble(Properties.Settings.Default.DefaultPatientCcr1);
					// Ccr and Ccr2 both start from the same DefaultPatientCcr1 setting.
					currentPatient.Ccr2 = Convert.ToDouble(Properties.Settings.Default.DefaultPatientCcr1);
					// Sex is stored as 1 when the default setting reads FEMALE and as 0 for
					// anything else. Later in Load, these numbers are used directly as comboBoxSex
					// indexes.
					if (Properties.Settings.Default.DefaultPatientSex == "FEMALE") {
						currentPatient.Sex = 1;
					} else { currentPatient.Sex = 0; }
          
					// The object is handed to the binding only once it is complete, and the
					// binding then pushes its values into the controls.
					patientBindingSource.DataSource = currentPatient;
				} else {
					try {
						// If First throws, the error is shown and currentPatient keeps its earlier
						// value.
						currentPatient = query.First ();
					} catch (Exception exc) {
						Console.WriteLine (exc.Message);
						MessageBox.Show (String.Format (LocalizedText.GetStringMain ("132"), exc.Message.ToString ()));
					}
					patientBindingSource.DataSource = currentPatient;
					// Setting the age text raises textBoxPatientAge_TextChanged. When
					// AutomaticRenalF is on, that handler may switch the renal method according to
					// age.
					textBoxPatientAge.Text = WrapperClass.AgeCounting (currentPatient.Dob);
				}

				// Text other than "0" or "1" leaves the combo unselected. Setting SelectedIndex
				// raises comboBoxSex_SelectedIndexChanged, which writes Sex back, may save and
				// recalculates.
				if (sexTextBox.Text == "1" || sexTextBox.Text == "0") {
					comboBoxSex.SelectedIndex = Convert.ToInt16 (sexTextBox.Text);
				}
				// Setting renal method and race

				if (currentPatient.RenalFunction != null) {

					// A RenalFunction above 0 selects that combo index together with the stored
					// race. A value of 0 or below, or null, falls back to index 1 with the No race
					// button. An index beyond the eight items throws into the outer catch.
					if (Convert.ToInt16 (currentPatient.RenalFunction) > 0) {
						// Setting SelectedIndex raises comboBox7_SelectedIndexChanged, which can
						// save the record and recalculate while Load is still running.
						renalfunctioncomboBox.SelectedIndex = Convert.ToInt16 (currentPatient.RenalFunction);
						if (currentPatient.Race == 0) {
							rbRaceNo.Checked = true;
						} else { 
							rbRaceYes.Checked = true; 
						}
					} else {
						renalfunctioncomboBox.SelectedIndex = 1;
						rbRaceNo.Checked = true;
					}

				} else {
					renalfunctioncomboBox.SelectedIndex = 1;
					rbRaceNo.Checked = true;
				}

				// A canceled record offers Restore instead of Delete, so the two buttons are never
				// visible together.
				if(currentPatient.Canceled == true) 
				{
					btDelete.Visible = false;
					btDelete.Enabled = false;
					btnRestore.Visible = true;
					btnRestore.Enabled = true;

				}
				else{
					btDelete.Visible = true;
					btDelete.Enabled = true;
					btnRestore.Visible = false;
					btnRestore.Enabled = false;
				}
			} catch (Exception) {
     
				MessageBox.Show ("Error in imported data");
			}

		}


		/// <summary>
		/// Writes the edits to the database. A closewindow of 1 sets DialogResult.OK and closes the
		/// form on success, and 0 leaves the form open. It returns false when the insert or submit
		/// threw, after showing the error.
		/// </summary>
		bool save(int closewindow)
		{
			int enableClose=1;
			//UPDATE datetimestamp
			currentPatient.LastModified = DateTime.Now;
			if(rbRaceYes.Checked==true)
			{
				currentPatient.Race = 1;
			}
			else{
				currentPatient.Race = 0;
			}


			try {
			}
			catch (Exception exc) {
				Console.WriteLine (exc.Message);
				MessageBox.Show (exc.Message.ToString ());
			}  

			Console.WriteLine (PatientId);
			// PatientId 0 means the record is new. It is inserted, then its generated id is read
			// back by Number, FullName and Dob. When several rows match, the newest one is taken.
			if (PatientId == 0) { 
				try {
					Console.WriteLine (currentPatient.FullName);
					currentPatient.LastModified = DateTime.Now;
					if(rbRaceYes.Checked==true)
					{
						currentPatient.Race = 1;
					}
					else{
						currentPatient.Race = 0;
					}
					Console.WriteLine (currentPatient.LastModified);


					dcx.Patients.InsertOnSubmit (currentPatient);
						dcx.SubmitChanges (); 
						var query = from Patients in dcx.Patients where Patients.Number == currentPatient.Number && Patients.FullName == currentPatient.FullName && Patients.Dob == currentPatient.Dob select Patients.PatientId;

						List<int> idP = query.ToList ();
						if(idP.LongCount()>0)
						{

						try {
							PatientId = idP.Max();
	                    } catch (Exception exc) {
		                    Console.WriteLine (exc.Message);
		                    MessageBox.Show (String.Format (LocalizedText.GetStringMain ("132"), exc.Message.ToString ()));
	                 
	                    }
					}

				} catch (Exception exc) {
					Console.WriteLine (exc.Message);
					MessageBox.Show (exc.Message.ToString ());
					enableClose = 0;
				}  
			}
			// Runs for both new and existing records. For an existing record, this is the step
			// that writes the changes tracked on currentPatient.
			try {
					dcx.SubmitChanges ();
			}
			catch (Exception exc) {
					Console.WriteLine (exc.Message);
					MessageBox.Show (exc.Message.ToString ());
					enableClose = 0;
			}  
		
			if (enableClose == 1 && closewindow == 1) {
				DialogResult = DialogResult.OK;
				Close ();
			}
			return enableClose == 1;
		}

       


		/// <summary>
		/// Both checks always run, but each warning shows only while its flag is clear. Every call
		/// with an empty name or number returns false, whether or not the warning was shown.
		/// </summary>
		private bool Validation()
		{
			Boolean valid = true;
			Thread.Sleep(0);

			// The check fails if either the text box or the bound property is empty.
			if (fullNameTextBox.Text == "" || currentPatient.FullName.Length == 0) {
				if (PatientSelection.PatientMessage1WarningWasShown == false) {
					MessageBox.Show (LocalizedText.GetStringMain ("129"), LocalizedText.GetStringMain ("131"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					PatientMessage1WarningWasShown = true;
				}
				valid = false;

			}
			if (numberTextBox.Text == "" || currentPatient.Number.Length == 0) {

				if (PatientSelection.PatientMessage2WarningWasShown == false) {

					MessageBox.Show (LocalizedText.GetStringMain ("130"), LocalizedText.GetStringMain ("131"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					PatientMessage2WarningWasShown = true;
				}
				valid = false;
			}


			return valid;
		}
		void OK_Click(object sender, System.EventArgs e)
		{
			// Clearing the flags here means an explicit OK always shows the warnings again.
			PatientSelection.PatientMessage1WarningWasShown = false;
			PatientSelection.PatientMessage2WarningWasShown = false;
			PatientSelection.PatientMessage3WarningWasShown = false;
			if (Validation())
			{
				save (1);
			}
		}


		/// <summary>
		/// The status tab's OK does the same as OK_Click but leaves the warning flags set, so
		/// warnings already shown stay silent.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			if (Validation())
			{
				save (1);
			}
		}

		/// <summary>
		/// With 1, the results come from WrapperAutoreadPatient and only for a saved patient,
		/// meaning PatientId above 0. Any other value computes them from the control values through
		/// the WrappedPat functions. Both paths then choose the visible clearance inputs by renal
		/// method index.
		/// </summary>
		private void ChangeCalculaterValues(int UseAutoReader)
		{
			if (UseAutoReader == 1) { 


				try {
					if (PatientId > 0) {
						TXRFunc renalMethod = WrapperClass.getCurrentRenalMethodByNumber (Convert.ToInt16 (currentPatient.RenalFunction));
						// For this auto-read call Frc is replaced by Cg, while the combo and
						// RenalFunction keep the Frc method.
						if(renalMethod==TXRFunc.Frc)
						{
							renalMethod = TXRFunc.Cg;
						}
						WrapperClass.WrapperAutoreadPatient (PatientId, renalMethod, WrapperClass.getCurrentRaceByNumber (Convert.ToInt16 (currentPatient.Race)), Convert.ToDouble (currentPatient.Ccr), Convert.ToDouble (currentPatient.Ccr2));

						// These values are read from TActiveX.DosManX.Patient after the auto-read
						// call.
						lbBSA.Text = Convert.ToString (Math.Round (TActiveX.DosManX.Patient.Bsa, 2));
						lbBMI.Text = Convert.ToString (Math.Round (TActiveX.DosManX.Patient.Bmi, 1));
						lbLBM.Text = Convert.ToString (Math.Round (TActiveX.DosManX.Patient.Lbm, 1));
						// CLcr is scaled by 1000/60, so a CLcr of 6 shows as 100.0.
						clcrTextBox.Text = Convert.ToString (Math.Round (TActiveX.DosManX.Patient.CLcr * 1000d / 60d, 1));
						// LF and VF are multiplied by 100 for the controls, so 0.85 becomes 85. A
						// result outside the range 0 to 10000 makes the Value setter throw into
						// the catch.
						nudLiverf.Value =  Convert.ToInt32 (Math.Round (TActiveX.DosManX.Patient.LF * 100d, 0));
						nudHydration.Value =  Convert.ToInt32(Math.Round (TActiveX.DosManX.Patient.VF * 100d, 0));
						// label3clcr2value is the scaled CLcr times 1.73 (100 gives 173.0), and
						// label3clcr2value2 is the scaled CLcr times the BSA.
						label3clcr2value.Text = Convert.ToString (Math.Round (TActiveX.DosManX.Patient.CLcr * 1000d / 60d * 1.73, 1));
						label3clcr2value2.Text = Convert.ToString (Math.Round (TActiveX.DosManX.Patient.CLcr * 1000d / 60d * TActiveX.DosManX.Patient.Bsa, 1));
						// The BSA is parsed back from lbBSA's text, so it carries the two-decimal
						// rounding.
						label3clcr3.Text = "mL/min/" + Convert.ToString (Math.Round (Convert.ToDouble (lbBSA.Text), 2)) + " m2";
						textBoxPatientAge.Text = Convert.ToString (WrapperClass.AgeCounting (currentPatient.Dob));
					}
				} catch (Exception exc) {
					Console.WriteLine (exc.Message);
					MessageBox.Show (exc.Message.ToString ());
				}  
			} else {
				try {

					// nudBh is divided by 100 before every call, so 175 becomes 1.75.
					lbBSA.Text = Convert.ToString (Math.Round (WrapperClass.WrappedPatBsa (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0), 2));
					lbBMI.Text = Convert.ToString (Math.Round (WrapperClass.WrappedPatBmi (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0), 1));

					double paat = 0;
					double pccr = 0;
					double pcl = 0;
					// i is the renal method index, and j is 1 when rbRaceYes is checked, otherwise
					// 0.
					int i = Convert.ToInt32 (renalfunctioncomboBox.SelectedIndex);
					int j;
					if (rbRaceYes.Checked == true) {
						j = 1;
					} else {
						j = 0;
					}
					// Liver and hydration are passed as fractions, so 100 becomes 1.0.
					double rd = Convert.ToDouble (nudLiverf.Value) / 100.0;
					double vf = Convert.ToDouble (nudHydration.Value) / 100.0;
					// Only the text "0" passes false to the sex-dependent functions. Any other
					// text, including an empty one, passes true.
					if (Convert.ToString (sexTextBox.Text) == "0") {
						lbLBM.Text = Convert.ToString (Math.Round (WrapperClass.WrappedPatLbm (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0, false), 1));
						paat = WrapperClass.WrappedPatAge (Convert.ToDouble (nudBh.Value) / 100.0);
						pccr = WrapperClass.WrappedPatPcr (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0, paat, false, Convert.ToDouble (nudCcr.Value), Convert.ToDouble (nudCcr2.Value), i, j);
						pcl = Math.Round (WrapperClass.WrappedPatCLcr (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0, false, pccr, Convert.ToDouble (nudCcr.Value), Convert.ToDouble (nudCcr2.Value), Convert.ToDouble (nudTimeInterv.Value), i, j, paat, rd, vf), 1);
					} else {
						lbLBM.Text = Convert.ToString (Math.Round (WrapperClass.WrappedPatLbm (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0, true), 1));
						paat = WrapperClass.WrappedPatAge (Convert.ToDouble (nudBh.Value) / 100.0);
						pccr = WrapperClass.WrappedPatPcr (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0, paat, true, Convert.ToDouble (nudCcr.Value), Convert.ToDouble (nudCcr2.Value), i, j);
						pcl = Math.Round (WrapperClass.WrappedPatCLcr (Convert.ToDouble (nudBw.Value), Convert.ToDouble (nudBh.Value) / 100.0, true, pccr, Convert.ToDouble (nudCcr.Value), Convert.ToDouble (nudCcr2.Value), Convert.ToDouble (nudTimeInterv.Value), i, j, paat, rd, vf), 1);

					}


					// This path shows pcl divided by the BSA without rounding, then that value
					// times 1.73 rounded to one decimal, then pcl itself. For example, pcl 90 and
					// BSA 1.8 give 50, 86.5 and 90.
					clcrTextBox.Text = Convert.ToString (pcl/Convert.ToDouble (lbBSA.Text));
					double test1 = pcl/Convert.ToDouble (lbBSA.Text) * 1.73;
					label3clcr2value.Text = Convert.ToString (Math.Round (test1, 1));
					label3clcr2value2.Text = Convert.ToString (pcl);
					label3clcr3.Text = "mL/min/" + Convert.ToString (Math.Round (Convert.ToDouble (lbBSA.Text), 2)) + " m2";
				} catch (Exception exc) {
					// Failures on this path are only written to the console.
					Console.WriteLine (exc.Message);

				}  
			}

			// Indexes up to 3, 7 and above, and -1 when nothing is selected, allow only nudCcr and
			// hide the second-sample and target controls. The branches below handle 4, 5 and 6.
			if (renalfunctioncomboBox.SelectedIndex <= 3 || renalfunctioncomboBox.SelectedIndex >= 7) {
				nudCcr.Enabled = true;
				nudCcr2.Enabled = false;
				nudCcr2.Visible = false;
				lbCcr2.Visible = false;
				lbCcr2Unit.Visible = false;
				nudTimeInterv.Enabled = false;
				nudTimeInterv.Visible = false;
				lbTimeInterval.Visible = false;
				lbTimeIntervalUnit.Visible = false;
				nudUserClrEdit.Visible = false;
				nudUserClrEdit.Enabled = false;
				clcrTextBox.ForeColor = System.Drawing.Color.Red;
			}

			if (renalfunctioncomboBox.SelectedIndex == 4) {
				nudCcr.Enabled = true;
				nudCcr2.Enabled = true;
				nudCcr2.Visible = true;
				lbCcr2.Visible = true;
				lbCcr2Unit.Visible = true;
				nudTimeInterv.Enabled = true;
				nudTimeInterv.Visible = true;
				lbTimeInterval.Visible = true;
				lbTimeIntervalUnit.Visible = true;
				nudUserClrEdit.Visible = false;
				nudUserClrEdit.Enabled = false;

				// Index 4 shows nudCcr2 and the time interval, and a Ccr2 of 0 is seeded from Ccr.
				// Setting nudCcr2.Value raises nudCcr2_ValueChanged, which recalculates when the
				// status tab is selected.
				if (nudCcr2.Value == 0) {
					currentPatient.Ccr2 = currentPatient.Ccr;
					nudCcr2.Value = Convert.ToDecimal(currentPatient.Ccr2);
				}
				clcrTextBox.ForeColor = System.Drawing.Color.Red;
			}

			if (renalfunctioncomboBox.SelectedIndex == 5) {
				nudCcr.Enabled = true;
				nudCcr2.Enabled = false;
				nudCcr2.Visible = false;
				lbCcr2.Visible = false;
				lbCcr2Unit.Visible = false;
				nudTimeInterv.Enabled = false;
				nudTimeInterv.Visible = false;
				lbTimeInterval.Visible = false;
				lbTimeIntervalUnit.Visible = false;
				nudUserClrEdit.Visible = false;
				nudUserClrEdit.Enabled = false;
				nudTimeInterv.Enabled = false;
				clcrTextBox.ForeColor = System.Drawing.Color.Red;
			}

			if (renalfunctioncomboBox.SelectedIndex == 6) {
				nudCcr.Enabled = true;
				nudCcr2.Enabled = false;
				nudCcr2.Visible = false;
				lbCcr2.Visible = false;
				lbCcr2Unit.Visible = false;
				nudTimeInterv.Enabled = false;
				nudTimeInterv.Visible = false;
				lbTimeInterval.Visible = false;
				lbTimeIntervalUnit.Visible = false;
				// Index 6 is the only case that shows nudUserClrEdit and draws the clearance in
				// black instead of red.
				nudUserClrEdit.Visible = true;
				nudUserClrEdit.Enabled = true;
				clcrTextBox.ForeColor = System.Drawing.Color.Black;
			}
		}



		void bhTextBox_TextChanged(object sender, System.EventArgs e)
		{
        }
		void bwTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Both raceComboBox and renalfunctioncomboBox use this handler. Whichever one fired, the
		/// renal index is read from renalfunctioncomboBox.
		/// </summary>
		void comboBox7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			currentPatient.RenalFunction = Convert.ToInt32(renalfunctioncomboBox.SelectedIndex);
			if (rbRaceNo.Checked) {
				currentPatient.Race = 0;
			} else {
				currentPatient.Race = 1;
			}
			

			RecalculateButton.ForeColor = System.Drawing.Color.Black;
			// When a name is entered, a saved record is validated and saved without closing, while
			// an unsaved one only turns the Recalculate button red. The auto-read recalculation
			// runs in both cases, but for an unsaved patient it only updates which controls are
			// visible.
			if (fullNameTextBox.Text != "") {
				if (PatientId > 0) {
				  
					if (Validation())
					{
						save (0);
					}
				} else {
					RecalculateButton.ForeColor = System.Drawing.Color.Red;
				}
				ChangeCalculaterValues (1);
			}

		}
		void ccrTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
		void ccr2TextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
		void timeintervalTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
		void textBox33_TextChanged(object sender, System.EventArgs e)
		{
		}
		void textBox32_TextChanged(object sender, System.EventArgs e)
		{
		}
		void clcrTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
		void renalfunctioncomboBox_TextChanged(object sender, System.EventArgs e)
		{
		}
	
		void groupBox8_Enter(object sender, System.EventArgs e)
		{
		}
		void comboBoxSex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try {
				// Red on the Recalculate button marks the shown values as stale. Only
				// RecalculateButton_Click and comboBox7_SelectedIndexChanged turn it black again.
				currentPatient.Sex = comboBoxSex.SelectedIndex;


				RecalculateButton.ForeColor = System.Drawing.Color.Red;
				if (PatientId > 0) {
					if (Validation())
					{
						save (0);
					} else {
						RecalculateButton.ForeColor = System.Drawing.Color.Red;
					}
					
				}
				ChangeCalculaterValues (1);
			} catch (Exception exc) {
				MessageBox.Show ("ERROR - Patient data: " + exc);
			}

		}
		void buttonDelete_Click(object sender, System.EventArgs e)
		{
			// A soft delete: Canceled is set, and the record is saved and the form closed. If
			// validation fails, the flag stays set in memory but is not saved.
			if (MessageBox.Show(LocalizedText.GetStringMain("DELETE_RECORD_WARNING"), "Sure?", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				currentPatient.Canceled = true;
				if (Validation())
				{
					save (1);
				}
			}
		}
	
		
		void comboBoxSex_TextChanged(object sender, System.EventArgs e)
		{
		}
		
		void fullNameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		void numberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		void textBoxPatientAge_TextChanged(object sender, EventArgs e)
		{
			try {
				// With AutomaticRenalF on, an age of 18 or less selects renal index 5 and an age
				// of 65 or more selects index 7, while ages in between keep the current method.
				// Dob is copied from the picker first, because the index change raises
				// comboBox7_SelectedIndexChanged, which may save. Age text that is not a number
				// throws, and the exception is only logged.
				if (Properties.Settings.Default.AutomaticRenalF == true) {
					if (Convert.ToInt16 (textBoxPatientAge.Text) <= 18) {

						currentPatient.Dob = dobDateTimePicker.Value;
						currentPatient.RenalFunction = 5;
						renalfunctioncomboBox.SelectedIndex = 5;
					}
					if (Convert.ToInt16 (textBoxPatientAge.Text) >= 65) {
						currentPatient.Dob = dobDateTimePicker.Value;
						currentPatient.RenalFunction = 7;
						renalfunctioncomboBox.SelectedIndex = 7;

                       
					}
				}
			} catch (Exception exc) {
				Console.WriteLine (exc);

			}

		}
		void dobDateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			// The picker's binding writes Dob only on validation, so it is written here first.
			dobDateTimePicker.DataBindings["Value"].WriteValue ();
			// Both branches refresh the age, which may change the renal method, and then rebuild
			// Number2 from the new Dob.
			if (numberTextBox.Text != "" && fullNameTextBox.Text != "") {
				textBoxPatientAge.Text = WrapperClass.AgeCounting (dobDateTimePicker.Value);
                    
				tbNumber2_Click(null, null); 
		}
			else {
				textBoxPatientAge.Text = WrapperClass.AgeCounting (dobDateTimePicker.Value);


                    
				tbNumber2_Click(null, null); 
					
			}
		}
		void groupBox9_Enter(object sender, EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Most value handlers call this. It saves without closing when validation passes, then
		/// always runs the auto-read recalculation and clears the red marker. For PatientId 0, the
		/// save inserts the record, so the first successful call gives the patient an id.
		/// </summary>
		void RecalculateButton_Click(object sender, EventArgs e)
		{
			if (Validation())
			{
				save (0);
			}
			ChangeCalculaterValues(1);
			RecalculateButton.ForeColor = System.Drawing.Color.Black;
		}


		void bwTextBox_KeyDown(object sender, KeyEventArgs e)
		{

		}
		void bwTextBox_MouseClick(object sender, MouseEventArgs e)
		{
			RecalculateButton.ForeColor = System.Drawing.Color.Red;
		}
		private void bhTextBox_MouseClick( object sender, MouseEventArgs e)
		{

			RecalculateButton.ForeColor = System.Drawing.Color.Red;
		}
		private void ccrTextBox_MouseClick( object sender, MouseEventArgs e)
		{
			RecalculateButton.ForeColor = System.Drawing.Color.Red;
		}
		private void ccr2TextBox_MouseClick( object sender, MouseEventArgs e)
		{
			RecalculateButton.ForeColor = System.Drawing.Color.Red;
		}
		private void timeintervalTextBox_MouseClick( object sender, MouseEventArgs e)
		{
			RecalculateButton.ForeColor = System.Drawing.Color.Red;
		}
		void bwTextBox_Leave(object sender, EventArgs e)
		{

		}
		void tabPage2_Click(object sender, EventArgs e)
		{

		}


		private void nudBw_MouseClick(object sender, MouseEventArgs e)
		{
			// Any click on the control starts the delay, even when the value did not change.
			RecalculateButton.ForeColor = System.Drawing.Color.Red;
			timer1.Enabled = true;
		}
		private void nudBh_MouseClick(object sender, MouseEventArgs e)
		{
			RecalculateButton.ForeColor = System.Drawing.Color.Red;
			timer2.Enabled = true;
		}
		private void nudUserClrEdit_ValueChanged(object sender, EventArgs e)
		{
			// lbCountingWarning is visible during the search. Every step calls
			// RecalculateButton_Click, so each trial Ccr is also validated and saved.
			bool stopCounting = false;
			int tries = 0;

			double best1 = 0;
			double min = 0;
			double max = 9999;

			lbCountingWarning.Visible = true;
			currentPatient.Ccr = Convert.ToDouble(nudUserClrEdit.Value);
			RecalculateButton_Click (sender, e);
			// Bisection on currentPatient.Ccr, starting from the user's value inside 0..9999. The
			// target is nudUserClrEdit, compared with label3clcr2value. A shown value below the
			// target lowers max to the current Ccr, and one above it raises min. Either way the
			// next Ccr is the midpoint rounded to 2 decimals, and the shown value is recalculated
			// from it. Example: Ccr 100 with the shown value too low gives max 100 and next Ccr 50.
			while (stopCounting == false) {
				Console.WriteLine ("clcr2value: " + label3clcr2value.Text);
				Console.WriteLine ("nudUserValue: " + Convert.ToString (nudUserClrEdit.Value));
				Console.WriteLine ("min: " + Convert.ToString (min));
				Console.WriteLine ("max: " + Convert.ToString (max));
				if (Math.Round (Convert.ToDouble (label3clcr2value.Text), 2) < Math.Round (Convert.ToDouble (nudUserClrEdit.Value), 2)) {
					max = Convert.ToDouble(currentPatient.Ccr);
					best1 = (min + max) / 2.0;
					best1 = Math.Round (best1, 2);
					currentPatient.Ccr = best1;
				}
				if (Math.Round (Convert.ToDouble (label3clcr2value.Text), 2) > Math.Round (Convert.ToDouble (nudUserClrEdit.Value), 2)) {
					min = Convert.ToDouble(currentPatient.Ccr);
					best1 = (min + max) / 2.0;
					best1 = Math.Round (best1, 2);
					currentPatient.Ccr = best1;
				}
				RecalculateButton_Click (sender, e);
				// The search stops when the truncated shown value equals the rounded target. For
				// example, a shown 86.9 against a target of 86.4 stops, because both give 86.
				if (Math.Truncate(Convert.ToDouble (label3clcr2value.Text)) == Math.Round (Convert.ToDouble (nudUserClrEdit.Value))) {
					stopCounting = true;
				}
				tries++;
				// After 200 steps the search ends and keeps whatever Ccr it last reached.
				if (tries >= 200) {
					stopCounting = true;
				}
			}


			lbCountingWarning.Visible = false;
		}


		void nudBw_ValueChanged(object sender, EventArgs e)
		{
			// The timer starts only while the status tab, index 1, is selected, so binding-driven
			// changes in Load start nothing. Setting Enabled to true on a running timer does not
			// restart its countdown.
			if (tcPatient.SelectedIndex == 1) {
				timer1.Enabled = true;
			}
		}
		void nudBh_ValueChanged(object sender, EventArgs e)
		{
			if (tcPatient.SelectedIndex == 1) {
				timer2.Enabled = true;
			}
		}
		void nudCcr_ValueChanged(object sender, EventArgs e)
		{
			if (tcPatient.SelectedIndex == 1) {
				// Ccr is written straight away and recalculated with no delay.
				try{
					currentPatient.Ccr=Convert.ToDouble(nudCcr.Value);
					RecalculateButton_Click (sender, e);
				}
				catch (Exception exc) {
					Console.WriteLine (exc.Message);
					MessageBox.Show ("Value must be number \n\n\n" + exc.Message.ToString ());
				}  
			}
		}


		void nudCcr_KeyUp (object sender, KeyEventArgs e)
		{
			// Every key release runs the value handler, so typing recalculates once per key
			// instead of waiting for ValueChanged.
			nudCcr_ValueChanged (sender, EventArgs.Empty);
		}
		void nudBh_KeyUp(object sender, KeyEventArgs e)
		{
			nudBh_ValueChanged (sender, EventArgs.Empty);
		}
		void nudBw_KeyUp(object sender, KeyEventArgs e)
		{
			// Stopping the timer first means the restart in nudBw_ValueChanged begins a fresh 800
			// ms wait from the last key.
			timer1.Enabled = false;
			nudBw_ValueChanged (sender, EventArgs.Empty);
		}
		void nudCcr2_ValueChanged(object sender, EventArgs e)
		{
			if (tcPatient.SelectedIndex == 1) {
				try{
					currentPatient.Ccr2=Convert.ToDouble(nudCcr2.Value);
					RecalculateButton_Click (sender, e);
				}
				catch (Exception exc) {
					Console.WriteLine (exc.Message);
					MessageBox.Show ("Value must be number \n\n\n" + exc.Message.ToString ());
				}  

			}
		}
		void nudCcr2_KeyUp(object sender, KeyEventArgs e)
		{
			// The null arguments pass through to RecalculateButton_Click, which does not read
			// them.
			EventArgs empty = null;
			nudCcr2_ValueChanged (sender, empty);
		}
		void nudTimeInterv_ValueChanged(object sender, EventArgs e)
		{

			// The interval is not stored on currentPatient. nudTimeInterv is read only by the
			// control-value branch of ChangeCalculaterValues.
			if (tcPatient.SelectedIndex == 1) {
				try{
					RecalculateButton_Click (sender, e);
				}
				catch (Exception exc) {
					Console.WriteLine (exc.Message);
					MessageBox.Show ("Value must be number \n\n\n" + exc.Message.ToString ());
				}  

			}
		}
		void nudLiverf_ValueChanged(object sender, EventArgs e)
		{

		}

		void button3_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure that you want restore this patient record ?\n[YES/NO]", "Sure?", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				currentPatient.Canceled = false;

				// && short-circuits, so save runs only after validation passes, and the message
				// appears only when save returned true.
				if (Validation() && save (1))
				{
					MessageBox.Show ("Patient was restored succesfly");
				}
			}
		}

		void btCancel_Click(object sender, EventArgs e)
		{
			// Nothing is submitted here. Changes already saved by the field handlers stay in the
			// database.
			Close ();
		}
		void grbPersonalData_Enter(object sender, EventArgs e)
		{

		}
		void lbCountingWarning_Click(object sender, EventArgs e)
		{

		}

		private void nudHydration_ValueChanged(object sender, EventArgs e)
		{
		}

		private void tbStatus_Enter(object sender, EventArgs e)
		{
			// The race radio buttons are set again from currentPatient every time the status tab
			// is entered.
			if (currentPatient.Race == 0) {
				rbRaceNo.Checked = true;
			} else {
				rbRaceYes.Checked = true;
			}
		}

		private void tbStatus_DragEnter(object sender, DragEventArgs e)
		{
		
		}

		private void numberTextBox_Leave(object sender, EventArgs e)
		{
			
		}

		private void fullNameTextBox_Leave(object sender, EventArgs e)
		{
			
		}

		private void tcPatient_Enter(object sender, EventArgs e)
		{
			
		}

		void numberTextBox_TextChanged(object sender, EventArgs e)
		{
			// The same test runs on full-name changes and on form activation, so the status tab is
			// reachable only when both number and full name are filled.
			if (numberTextBox.Text == "" || fullNameTextBox.Text == "") {
				this.tbStatus.Parent = null;
			} else {
				this.tbStatus.Parent = this.tcPatient;
			}
		}

		private void fullNameTextBox_Enter(object sender, EventArgs e)
		{
			
		}

		private void PatientSelection_Enter(object sender, EventArgs e)
		{
			
		}

		void fullNameTextBox_TextChanged(object sender, EventArgs e)
		{
			if (numberTextBox.Text == "" || fullNameTextBox.Text == "") {
				this.tbStatus.Parent = null;
			} else {
				this.tbStatus.Parent = this.tcPatient;
			}
		}

		private void PatientSelection_Activated(object sender, EventArgs e)
		{
			if (numberTextBox.Text == "" || fullNameTextBox.Text == "") {
				this.tbStatus.Parent = null;
			} else {
				this.tbStatus.Parent = this.tcPatient;
			}
		}

		private void rbRaceYes_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps Race in step with the radio button as it changes, alongside the binding on
			// Checked.
			if (rbRaceYes.Checked) {
				currentPatient.Race = 1;
			} else {
				currentPatient.Race = 0;
			}

		}

		void timer1_Tick(object sender, EventArgs e)
		{
		
			// Runs once per start: Bw is copied from the control, the record is saved and
			// recalculated, and then the timer stops.
			currentPatient.Bw = Convert.ToDouble (nudBw.Value);
			RecalculateButton_Click (sender, e);
			timer1.Enabled = false;
		}

		void timer2_Tick(object sender, EventArgs e)
		{
			
			currentPatient.Bh = Convert.ToDouble (nudBh.Value);
			RecalculateButton_Click (sender, e);        
			timer2.Enabled = false;
		}

		private void tbNumber2_DragEnter(object sender, DragEventArgs e)
		{
			
		}


		void tbNumber2_Click(object sender, EventArgs e)
		{
			// Number2 is rebuilt from Dob when it is null, empty or exactly 8 characters long,
			// which is the generated form for a four-digit year. Any other length is kept as a
			// custom value.
			if (currentPatient.Number2 == null) {
				currentPatient.Number2 = currentPatient.Dob.Year.ToString () + currentPatient.Dob.Month.ToString ("00") + currentPatient.Dob.Day.ToString ("00");
			} else {
				if (currentPatient.Number2.Length == 8||currentPatient.Number2.Length==0){
				currentPatient.Number2 = currentPatient.Dob.Year.ToString() + currentPatient.Dob.Month.ToString("00") + currentPatient.Dob.Day.ToString("00");
				
				}
               }
        }

		private void dobDateTimePicker_Leave(object sender, EventArgs e)
		{
			
		}

	}
}
