/*
 * Moves drug and patient data from the DOS program's text exports into the SQL database, driven
 * from a modal form. The user picks the DOS folder and can run its DUMPDAT.EXE tool. The user can
 * then empty the target tables, import drugs from GEN330.TXT, import patients from NAW330.TXT, and
 * finally remove duplicated rows. Both importers read fixed-layout records line by line and pull
 * quoted, comma-separated fields with GetValueOnPossition. They build SQL text for
 * MwPharm.ExecuteSQLcommand, escaping strings with SqlText and screening unquoted numbers with
 * SqlNumber. Patient records find their drug by name, so drugs must be imported before patients;
 * foldername is the state shared between handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SybeTia.Data;
using System.IO;

namespace SybeTia.WinForms.MwPharm
{
    /// <summary>
    /// Each button runs one import step in its own handler. The handlers share only foldername and
    /// the option controls, so they can be clicked in any order. Drug import must still come before
    /// patient import, or patient rows find no DrugId and their parameters and history are skipped.
    /// </summary>
    public class Importer : System.Windows.Forms.Form
    {
        private Label lbInfo;
        private Button btOpenFolder;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Stays empty until a folder is chosen. Path.Combine with an empty first part returns the
        /// bare file name, so the data files are then looked for relative to the current working
        /// directory.
        /// </summary>
        private string foldername = "";
        private Button btExportData;
        private Button button1;
        private Button btImportDOSpatients;
        private Label label1;
        private Button btImportDOSdrugs;
        private Label label2;
        private Label lbPatientsImported;
        private Label lbDrugsImported;
        /// <summary>
        /// Gates the message boxes for lookup misses and for failures in the Patients, Drugs, Doses
        /// and drug-level ParameterValues inserts. ConstantValues, History, per-patient parameter
        /// and ParameterClasses lookup failures are shown whether or not it is checked.
        /// </summary>
        private CheckBox cbShowErrors;
        /// <summary>
        /// When checked, the text of tbSuffix is appended to each imported patient's FullName after
        /// the name has been filtered. The suffix itself is therefore not filtered, and the later
        /// lookup by name uses the same suffixed string.
        /// </summary>
        private CheckBox cbSuffix;
        private TextBox tbSuffix;
        private Button btRemoveDuplicates;
        /// <summary>
        /// Holds designer-created components for disposal; it stays null here because
        /// InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public Importer()
        {
            // Creates and places every control and wires each button's Click to its handler; no
            // handler may touch a control before this runs.
            InitializeComponent();
        }
        #endregion

        #region Public interface

        /// <summary>
        /// Shows an instance of Importer.
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowForm()
        {
            // Shows the form modally: the call returns only after the user closes it, passing back
            // its DialogResult.
            Importer form = new Importer();
            DialogResult res = form.ShowDialog();
            return res;
        }

        #endregion

        #region overrides
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose (disposing true), not
            // from a finalizer; the base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.btOpenFolder = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btExportData = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btImportDOSpatients = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btImportDOSdrugs = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbPatientsImported = new System.Windows.Forms.Label();
            this.lbDrugsImported = new System.Windows.Forms.Label();
            this.cbShowErrors = new System.Windows.Forms.CheckBox();
            this.cbSuffix = new System.Windows.Forms.CheckBox();
            this.tbSuffix = new System.Windows.Forms.TextBox();
            this.btRemoveDuplicates = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo.Location = new System.Drawing.Point(41, 9);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(438, 13);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "This tool will import Data from DOS version to Windows version of MwPharm";
            // 
            // btOpenFolder
            // 
            this.btOpenFolder.ForeColor = System.Drawing.Color.Green;
            this.btOpenFolder.Location = new System.Drawing.Point(122, 43);
            this.btOpenFolder.Name = "btOpenFolder";
            this.btOpenFolder.Size = new System.Drawing.Size(264, 23);
            this.btOpenFolder.TabIndex = 1;
            this.btOpenFolder.Text = "Open folder with DOS version of MwPharm";
            this.btOpenFolder.UseVisualStyleBackColor = true;
            this.btOpenFolder.Click += new System.EventHandler(this.button1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btExportData
            // 
            this.btExportData.ForeColor = System.Drawing.Color.Green;
            this.btExportData.Location = new System.Drawing.Point(122, 81);
            this.btExportData.Name = "btExportData";
            this.btExportData.Size = new System.Drawing.Size(264, 23);
            this.btExportData.TabIndex = 2;
            this.btExportData.Text = "Export user data from DOS to text file";
            this.btExportData.UseVisualStyleBackColor = true;
            this.btExportData.Click += new System.EventHandler(this.btExportData_Click);
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button1.Location = new System.Drawing.Point(122, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(264, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Clean database of windows\' s MwPharm";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btImportDOSpatients
            // 
            this.btImportDOSpatients.ForeColor = System.Drawing.Color.Green;
            this.btImportDOSpatients.Location = new System.Drawing.Point(122, 206);
            this.btImportDOSpatients.Name = "btImportDOSpatients";
            this.btImportDOSpatients.Size = new System.Drawing.Size(264, 23);
            this.btImportDOSpatients.TabIndex = 4;
            this.btImportDOSpatients.Text = "Import DOS Patients";
            this.btImportDOSpatients.UseVisualStyleBackColor = true;
            this.btImportDOSpatients.Click += new System.EventHandler(this.btImportDOSpatients_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 287);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "(Its necessary to have two empty lines on the end of imported txt file)";
            // 
            // btImportDOSdrugs
            // 
            this.btImportDOSdrugs.ForeColor = System.Drawing.Color.Green;
            this.btImportDOSdrugs.Location = new System.Drawing.Point(122, 166);
            this.btImportDOSdrugs.Name = "btImportDOSdrugs";
            this.btImportDOSdrugs.Size = new System.Drawing.Size(264, 23);
            this.btImportDOSdrugs.TabIndex = 6;
            this.btImportDOSdrugs.Text = "Import DOS Drugs";
            this.btImportDOSdrugs.UseVisualStyleBackColor = true;
            this.btImportDOSdrugs.Click += new System.EventHandler(this.btImportDOSdrugs_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(68, 311);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(369, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "(Its necessary to remove/change all chars like \"«\" or \" \' \" from imported data)";
            // 
            // lbPatientsImported
            // 
            this.lbPatientsImported.AutoSize = true;
            this.lbPatientsImported.Location = new System.Drawing.Point(198, 345);
            this.lbPatientsImported.Name = "lbPatientsImported";
            this.lbPatientsImported.Size = new System.Drawing.Size(100, 13);
            this.lbPatientsImported.TabIndex = 8;
            this.lbPatientsImported.Text = "Patients imported: 0";
            // 
            // lbDrugsImported
            // 
            this.lbDrugsImported.AutoSize = true;
            this.lbDrugsImported.Location = new System.Drawing.Point(198, 375);
            this.lbDrugsImported.Name = "lbDrugsImported";
            this.lbDrugsImported.Size = new System.Drawing.Size(85, 13);
            this.lbDrugsImported.TabIndex = 9;
            this.lbDrugsImported.Text = "Drug imported: 0";
            // 
            // cbShowErrors
            // 
            this.cbShowErrors.AutoSize = true;
            this.cbShowErrors.Location = new System.Drawing.Point(109, 408);
            this.cbShowErrors.Name = "cbShowErrors";
            this.cbShowErrors.Size = new System.Drawing.Size(309, 17);
            this.cbShowErrors.TabIndex = 10;
            this.cbShowErrors.Text = "Show warnings about consistent errors in imported database";
            this.cbShowErrors.UseVisualStyleBackColor = true;
            // 
            // cbSuffix
            // 
            this.cbSuffix.AutoSize = true;
            this.cbSuffix.Location = new System.Drawing.Point(109, 432);
            this.cbSuffix.Name = "cbSuffix";
            this.cbSuffix.Size = new System.Drawing.Size(204, 17);
            this.cbSuffix.TabIndex = 11;
            this.cbSuffix.Text = "Added  suffix to imported data. Suffix: ";
            this.cbSuffix.UseVisualStyleBackColor = true;
            // 
            // tbSuffix
            // 
            this.tbSuffix.Location = new System.Drawing.Point(305, 429);
            this.tbSuffix.Name = "tbSuffix";
            this.tbSuffix.Size = new System.Drawing.Size(100, 20);
            this.tbSuffix.TabIndex = 12;
            this.tbSuffix.Text = "[Imported]";
            // 
            // btRemoveDuplicates
            // 
            this.btRemoveDuplicates.Location = new System.Drawing.Point(122, 246);
            this.btRemoveDuplicates.Name = "btRemoveDuplicates";
            this.btRemoveDuplicates.Size = new System.Drawing.Size(264, 23);
            this.btRemoveDuplicates.TabIndex = 13;
            this.btRemoveDuplicates.Text = "Remove duplicates and errors";
            this.btRemoveDuplicates.UseVisualStyleBackColor = true;
            this.btRemoveDuplicates.Click += new System.EventHandler(this.button2_Click);
            // 
            // Importer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 462);
            this.Controls.Add(this.btRemoveDuplicates);
            this.Controls.Add(this.tbSuffix);
            this.Controls.Add(this.cbSuffix);
            this.Controls.Add(this.cbShowErrors);
            this.Controls.Add(this.lbDrugsImported);
            this.Controls.Add(this.lbPatientsImported);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btImportDOSdrugs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btImportDOSpatients);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btExportData);
            this.Controls.Add(this.btOpenFolder);
            this.Controls.Add(this.lbInfo);
            this.Name = "Importer";
            this.Text = "DOS Data Importer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region MssPharmFunctions
        #region Execute external commands
        /// <summary>
        /// Runs an external program and blocks the calling UI thread until it exits, so the form
        /// does not respond meanwhile. A failure to start, such as a missing executable, is shown
        /// in a message box rather than thrown, so callers cannot tell success from failure.
        /// </summary>
        public static void StartProcess(string filename, string arguments)
        {
            //Start the process
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(filename);
            startInfo.Arguments = arguments;

            try
            {
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                process.WaitForExit(); // This will block this thread until program exits
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Stores the folder the user picked. Cancelling the dialog keeps the earlier choice, or
        /// the empty default if none was made.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                foldername = folderBrowserDialog1.SelectedPath;
            }
        }
        #endregion

        #region events

        /// <summary>
        /// Runs DUMPDAT.EXE with no arguments and waits for it to finish before the form takes
        /// input again.
        /// </summary>
        private void btExportData_Click(object sender, EventArgs e)
        {
            // The tool is started from the chosen DOS folder; with no folder chosen, the shell
            // resolves it from the working directory and the search path.
            StartProcess(Path.Combine(foldername, "DUMPDAT.EXE"), "");
        }

        // clean data in Windows version of MwPharm
        private void button1_Click_1(object sender, EventArgs e)
        {

            // History rows, which name a patient, are removed before Patients. ConstantValues,
            // ParameterValues and Doses are removed before Drugs. This order ensures no remaining
            // row points at a deleted patient or drug.
            MwPharm.ExecuteSQLcommand("DELETE FROM History;");
            MwPharm.ExecuteSQLcommand("DELETE FROM Patients;");
            // Resets the Patients identity seed, so ids given to newly imported patients start
            // again from the reseed value instead of continuing after the deleted rows.
            MwPharm.ExecuteSQLcommand("DBCC CHECKIDENT (Patients, RESEED, 1)");
            MwPharm.ExecuteSQLcommand("DELETE FROM ConstantValues;");
            MwPharm.ExecuteSQLcommand("DELETE FROM ParameterValues;");
            MwPharm.ExecuteSQLcommand("DELETE FROM Doses;");
            MwPharm.ExecuteSQLcommand("DELETE FROM Drugs;");
            // Same identity reset for Drugs, so imported drugs get low ids again after the table
            // is emptied.
            MwPharm.ExecuteSQLcommand("DBCC CHECKIDENT (Drugs, RESEED, 1)");
        }

        // escapes a value placed inside a quoted SQL literal
        private static string SqlText(string value)
        {
            // Doubles every single quote so the text can sit between quotes in a statement: O'Neil
            // becomes O''Neil. Null is passed through, and when concatenated into a statement C#
            // treats it as empty, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }

        // lets only numeric text (or the literal NULL) into an unquoted SQL value
        private static string SqlNumber(string value)
        {
            // Null and the literal NULL (surrounding spaces allowed) are returned unchanged, so
            // optional values can be written as SQL NULL. Every other character must be a digit, a
            // sign, a point, e, E or a space. For example, 1.5e-3 passes and 12a throws
            // FormatException. An empty string has nothing to reject and is returned as is.
            if (value == null || value.Trim() == "NULL") { return value; }
            foreach (char c in value)
            {
                if ((c < '0' || c > '9') && "+-.eE ".IndexOf(c) < 0)
                { throw new FormatException("Invalid numeric value: " + value); }
            }
            // Two minus signs in a row would start an SQL line comment, so that pair is rejected
            // even though a single minus is allowed.
            if (value.Contains("--")) { throw new FormatException("Invalid numeric value: " + value); }
            return value;
        }


        /// <summary>
        /// Returns the field at zero-based index pos of a comma-separated line, counting only
        /// commas outside double quotes. Only characters between quotes are collected, so an
        /// unquoted field yields an empty string and quote marks are dropped. For "12","a,b",7
        /// position 1 gives a,b and position 2 gives an empty string. A null line throws
        /// NullReferenceException, which the import loops use to stop.
        /// </summary>
        public string GetValueOnPossition(string Text, int pos)
        {
            int count_commas = 0;
            string Value = "";
            int ows = 0;
            // The bound goes through Convert.ToInt16, so a line longer than 32767 characters makes
            // it throw OverflowException, which ends the import loop that called it.
            for (int i = 0; i < Convert.ToInt16(Text.Length); i++)
            {
                if (Text[i] == '\"')
                {
                    // Each quote flips the in-quotes state. A doubled quote inside a value flips
                    // it twice and both marks vanish, so "a""b" yields ab.
                    if (ows == 0) { ows = 1; }
                    else { ows = 0; }
                }

                if (Text[i] == ',' && ows == 0) { count_commas = count_commas + 1; }
                if (Text[i] != '\"' && count_commas == pos && ows == 1) { Value = Value + Text[i]; }
            }
            return Value;
        }

        /// <summary>
        /// Finds the ParNO of the ParameterClasses row whose Symbol matches exactly. First throws
        /// when there is no match; that error is shown in a message box and turned into -1. Callers
        /// only test the result for &gt; 0, so a missing symbol, or a ParNO of 0, skips the insert
        /// it guards.
        /// </summary>
        public int Get_ID_of_Parameter_From_Parameter_Classes(string symbol)
        {
            int ParNO = 0;

                try
                {
                    var data_Id = MwPharm.dcx.ParameterClasses.Where(ParameterClasses => ParameterClasses.Symbol == symbol).Select(ParameterClasses => ParameterClasses.ParNO).ToList();
                    ParNO = data_Id.First();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    return -1;
                }

            
            
            return ParNO;
        }

        /// <summary>
        /// Returns the PatientId of the first row returned with exactly this FullName. It returns 0
        /// when none matches or the query fails. Names must be unique for this to find the row the
        /// import has just inserted rather than an older namesake.
        /// </summary>
        public int Get_ID_Of_Patient_By_name(string FullName)
        {
            int PatientId = 0;
            
            try
            {
                var data_Id = MwPharm.dcx.Patients.Where(Patients => Patients.FullName == FullName).ToList();
                if (data_Id.Count > 0) { PatientId = data_Id.First().PatientId; }
                else { if (cbShowErrors.Checked) { MessageBox.Show("Patient with name: " + FullName + " not found in imported data !"); } }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
 
            }

            return PatientId;
        }

        /// <summary>
        /// Loads every PatientId into memory, sorts them ascending and takes the last one, which is
        /// the largest, and shows it in a message box. An empty table or a failed query gives 0.
        /// </summary>
        public int Get_Max_ID_From_Patients()
        { int max_PatientId = 0;
            try
            {
                List<int> data_Id = MwPharm.dcx.Patients.Select(Patients => Patients.PatientId).ToList();
                data_Id.Sort();
                if (data_Id.Count > 0) { max_PatientId = data_Id.Last(); MessageBox.Show("MAX_PatientId =" + Convert.ToString(max_PatientId)); }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
            return max_PatientId; 
        }


        /// <summary>
        /// Same lookup as for patients, but on Drugs.DrugName. It returns 0 when none matches or
        /// the query fails, and every caller requires DrugId &gt; 0 before writing rows for the
        /// drug.
        /// </summary>
        public int Get_ID_Of_Drug_By_name(string DrugName)
        {
            int DrugId = 0;

            try
            {
                var data_Id = MwPharm.dcx.Drugs.Where(Drugs => Drugs.DrugName == DrugName).ToList();
                if (data_Id.Count > 0) { DrugId = data_Id.First().DrugId; }
                else { if (cbShowErrors.Checked) { MessageBox.Show("Drug with name: " + DrugName + " not found in imported data !"); } }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }

            return DrugId;
        }

        /// <summary>
        /// Adds one ConstantValues row (ConNO, DrugId, Value) when value is neither empty nor a
        /// single space. The value is written as escaped text, so no numeric check applies. Returns
        /// true when the command did not throw; a failure always shows a message box, whatever
        /// cbShowErrors says.
        /// </summary>
        public bool Insert_into_ConstantValues(int ConNO,string value, string DrugName,int DrugId)
        {
            // value must not be null, since Length is read first; the strings callers pass come
            // from GetValueOnPossition, which never returns null.
            if (value.Length > 0 && value != "" && value != " " && value != null)
            {
                try
                {
                    MwPharm.ExecuteSQLcommand("INSERT INTO ConstantValues (ConNO,DrugId,Value,Note,Canceled) VALUES (" + ConNO.ToString() + ",'" + DrugId + "','" +
                        SqlText(value.ToString()) + "',' ','false')");
                    // Rebuilds the same statement only to echo it to the console. This is reached
                    // only when execution did not throw, so the console lists statements that ran.
                    string Value="INSERT INTO ConstantValues (ConNO,DrugId,Value,Note,Canceled) VALUES (" + ConNO.ToString() + ",'" + DrugId + "','" +
                        SqlText(value.ToString()) + "',' ','false')";
                    System.Console.WriteLine(Value);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Drug: " + DrugName.ToString() + " DrugId: " + DrugId.ToString() + 
                        "; ConNO: " + ConNO.ToString() +"; Value: "+value.ToString()+"; " 
                         + ex.Message.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// Adds one drug-level ParameterValues row with PatientId NULL and Status 0. It skips the
        /// insert when a row with the same ParNO, ComNO, DrugId and value already exists, so
        /// repeating the drug import does not duplicate identical values. value and value_sd are
        /// written unquoted after SqlNumber, so non-numeric text throws FormatException. That error
        /// is reported only when cbShowErrors is checked, and false is returned.
        /// </summary>
        public bool Insert_into_ParameterValues (int ParNO,int ComNO,string value,string value_sd,string DrugName,int DrugId)
        {
            if (value.Length > 0 && value != "" && value != " " && value != null)
            {
                try
                {
                    // A blank sd becomes the literal NULL, which SqlNumber lets through and the
                    // database stores as a null Sd.
                    if (value_sd.Length == 0 || value_sd == "" || value_sd == " " || value_sd == null)
                    { value_sd = "NULL"; }
                }
                catch (Exception ex)
                {  
                    if (cbShowErrors.Checked) { MessageBox.Show("VALUE_SD_SET_ERROR - Drug: " + DrugName.ToString() + " DrugId: " + DrugId.ToString() +
                        "; ParNO: " + ParNO.ToString()+ "; ComNO: " + ComNO.ToString() + "; Value: " + value.ToString() + "; Value_sd: " + value_sd.ToString() + "; "
                         + ex.Message.ToString()); }
                
                }
                try
                {
                    // The existence test compares value but not Sd. A second row with the same
                    // value but a different sd is therefore not inserted.
                    MwPharm.ExecuteSQLcommand("IF NOT EXISTS (SELECT * FROM ParameterValues WHERE ParNO="+ ParNO.ToString()+ "AND ComNO=" + ComNO.ToString()
                        +" AND DrugId="+DrugId+" AND value="+SqlNumber(value)+") BEGIN INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) " 
                        + "VALUES (" + ParNO.ToString() + "," + ComNO.ToString() + "," + DrugId + ",NULL," + SqlNumber(value.ToString()) + "," + SqlNumber(value_sd.ToString()) + ",0,' ','false') "
                        + "END");

                    string Value = "IF NOT EXISTS (SELECT * FROM ParameterValues WHERE ParNO=" + ParNO.ToString() + "AND ComNO=" + ComNO.ToString()
                        + " AND DrugId=" + DrugId + " AND value=" + SqlNumber(value) + ") BEGIN INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) "
                        + "VALUES (" + ParNO.ToString() + "," + ComNO.ToString() + "," + DrugId + ",NULL," + SqlNumber(value.ToString()) + "," + SqlNumber(value_sd.ToString()) + ",0,' ','false') "
                        + "END";
                    System.Console.WriteLine(Value);
                    return true;
                }
                catch (Exception ex)
                {
                    if (cbShowErrors.Checked)  
                    { MessageBox.Show("Drug: " + DrugName.ToString() + " DrugId: " + DrugId.ToString() +
                        "; ParNO: " + ParNO.ToString()+ "; ComNO: " + ComNO.ToString() + "; Value: " + value.ToString() + "; Value_sd: " + value_sd.ToString() + "; "
                         + ex.Message.ToString()); 
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Imports patients from NAW330.TXT. Each record is eight fixed lines, then as many history
        /// lines as the count on the eighth line, then one blank line. All of a record's lines are
        /// read even when nothing is written, so the next record starts in the right place. The
        /// loop ends on the first exception escaping a record, normally from parsing the null that
        /// ReadLine returns at end of file.
        /// </summary>
        private void btImportDOSpatients_Click(object sender, EventArgs e)
        {
            int Count_patients = 0;
            FileInfo finfo = new FileInfo(Path.Combine(foldername, "NAW330.TXT"));
            
            string s = "";
            if (finfo.Exists)
            {
                // Opened once and read strictly in sequence, so any record with a different line
                // count shifts every later record out of step.
                System.IO.StreamReader file = new System.IO.StreamReader(finfo.FullName);
                bool ok_EndOfLines=true;
                // After the last record, the next ReadLine returns null and GetValueOnPossition
                // throws on it, so the catch below ends the loop.
                while (ok_EndOfLines)
                {
                    try
                    {
                        
                        string RecNUM = "";
                        bool Sex=false;
                        string LastMedication="";
                        s = file.ReadLine();
                        RecNUM = GetValueOnPossition(s, 0);
                        // Only the exact text D sets Sex to true; an empty or unquoted field gives
                        // false.
                        if (GetValueOnPossition(s, 1) == "D") { Sex = true; } else { Sex = false; }
                        LastMedication = GetValueOnPossition(s, 2);

                        string Number = "";
                        string FullName = "";
                        string Dob = "";
                        string Address = "";
                        string ZipCode = "";
                        string City = "";
                        string Doctor = "";
                        string Physician = "";
                        string Ward = "";
                        string RoomNumber = "";
                 
                        s = file.ReadLine();
                        Number = GetValueOnPossition(s, 0);
                        // The name is reduced to letters, digits, spaces and ! _ ? - before the
                        // optional suffix is added. The same string is used for the later lookup,
                        // so the lookup looks for what was inserted.
                        FullName = OnlyLetterAndDigit(GetValueOnPossition(s, 1));
                        if (cbSuffix.Checked) { FullName = FullName + tbSuffix.Text; }
                        Dob = GetValueOnPossition(s, 2);
                        Address = GetValueOnPossition(s, 3);
                        ZipCode = GetValueOnPossition(s, 4);
                        City = GetValueOnPossition(s, 5);
                        Doctor = GetValueOnPossition(s, 6);
                        Physician = GetValueOnPossition(s, 7);
                        Ward = GetValueOnPossition(s, 8);
                        RoomNumber = GetValueOnPossition(s, 9);

                        string I34 = "";
                        string fBw = "";
                        string fBh = "";
                        string fCcr = "";
                        string Pathology = "";
                        string f_CPBA = "";

                        s = file.ReadLine();
                        // The third line starts with a flag: F gives 1, anything else 0. The rest
                        // of the line holds body values and pathology.
                        if (GetValueOnPossition(s, 0) == "F") { I34 = "1"; } else { I34 = "0"; }
                        fBw = GetValueOnPossition(s, 1);
                        fBh = GetValueOnPossition(s, 2);
                        fCcr = GetValueOnPossition(s, 3);
                        Pathology = GetValueOnPossition(s, 5);
                        f_CPBA = GetValueOnPossition(s, 4);

                        

                        s = file.ReadLine();
                        // The fourth line holds a drug name, filtered the same way as names at
                        // drug import. It is used below to find the DrugId that this patient's
                        // parameters and history are linked to.
                        string Note = OnlyLetterAndDigit(GetValueOnPossition(s, 0));

                        string parmcomp = "";
                        string parmweg = "";
                        string parmkclmethode = "";
                        string parmkclmethode2 = "";

                        s = file.ReadLine();
                        // The fifth line holds four settings that are stored as quoted text in the
                        // patient row.
                        parmcomp = GetValueOnPossition(s,0);
                        parmweg= GetValueOnPossition(s, 1);
                        parmkclmethode= GetValueOnPossition(s, 2);
                        parmkclmethode2= GetValueOnPossition(s, 3);

                          try
                        {
                             // RecNUM, Bw, Bh, Ccr and f_CPBA are unquoted and screened by
                             // SqlNumber. A bad value throws before the statement runs and, like a
                             // database error, is reported only when cbShowErrors is checked. The
                             // record's remaining lines are still read. Dob gets a fixed midnight
                             // time appended, and Number fills both Number and Number2.
                             MwPharm.ExecuteSQLcommand("INSERT INTO Patients (RecNUM,LastModified,Number,FullName,Dob,Address,ZipCode,City,Doctor,Physician,"
                            + "Ward,RoomNumber,LastMedication,Sex,Bw,Bh,Ccr,Pathology,parmcomp,parmweg,parmkclmethode,parmkclmethode2,Note,RenalFunction,"
                             + "Race,Ccr2,Liverfunction,Hydration,dt,Canceled,Number2) VALUES ("                       
                            + SqlNumber(RecNUM) + ",NULL,'" + SqlText(Number) + "','" + SqlText(FullName) + "','"
                            + SqlText(Dob) + " 12:00:00 AM','" + SqlText(Address) + "','" + SqlText(ZipCode) + "','" + SqlText(City) + "','"
                            + SqlText(Doctor) + "','" + SqlText(Physician) + "','" + SqlText(Ward) + "','" + SqlText(RoomNumber) + "',NULL,"
                            + I34.ToString() + "," + SqlNumber(fBw) + "," + SqlNumber(fBh) + "," + SqlNumber(fCcr) + ",'"
                            + SqlText(Pathology) + "','" + SqlText(parmcomp) + "','" + SqlText(parmweg) + "','" + SqlText(parmkclmethode) + "','"+SqlText(parmkclmethode2)+ "','',1,0,"+ SqlNumber(f_CPBA) +",NULL,NULL,NULL,'"+ Sex.ToString() 
                            +"','" + SqlText(Number) + "')");

                             // Console echo of the statement that just ran.
                             string Value ="INSERT INTO Patients (RecNUM,LastModified,Number,FullName,Dob,Address,ZipCode,City,Doctor,Physician,"
                            + "Ward,RoomNumber,LastMedication,Sex,Bw,Bh,Ccr,Pathology,parmcomp,parmweg,parmkclmethode,parmkclmethode2,Note,RenalFunction,"
                             + "Race,Ccr2,Liverfunction,Hydration,dt,Canceled,Number2) VALUES ("                       
                            + SqlNumber(RecNUM) + ",NULL,'" + SqlText(Number) + "','" + SqlText(FullName) + "','"
                            + SqlText(Dob) + " 12:00:00 AM','" + SqlText(Address) + "','" + SqlText(ZipCode) + "','" + SqlText(City) + "','"
                            + SqlText(Doctor) + "','" + SqlText(Physician) + "','" + SqlText(Ward) + "','" + SqlText(RoomNumber) + "',NULL,"
                            + I34.ToString() + "," + SqlNumber(fBw) + "," + SqlNumber(fBh) + "," + SqlNumber(fCcr) + ",'"
                            + SqlText(Pathology) + "','" + SqlText(parmcomp) + "','" + SqlText(parmweg) + "','" + SqlText(parmkclmethode) + "','"+SqlText(parmkclmethode2)+ "','',1,0,"+ SqlNumber(f_CPBA) +",NULL,NULL,NULL,'"+ Sex.ToString() 
                            +"','" + SqlText(Number) + "')";
                            
                            System.Console.WriteLine(Value);
                        }
                        catch (Exception ex)
                        {
                            if (cbShowErrors.Checked)  { MessageBox.Show("ERROR_INSERTING_IN_PATIENTS FullName: " +FullName.ToString()+
                            "; Dob: " +Dob.ToString()+ " " + ex.Message.ToString()); }
                        }


                        string Clm = "";
                        string Km = "";
                        string Vmax = "";
                        string fr = "";
                        string V1 = "";

                        string CL12 = "";
                        string V2 = "";
                        string CL13 = "";
                        string V3 = "";
                        string ka_oral = "";

                        string F_oral = "";
                        string t0_oral = "";
                        string ka_im = "";
                        string F_im = "";
                        string t0_im = "";

                        // The sixth line holds fifteen individual values in a fixed order. The
                        // inserts below rely on that order for the ParNO each value is written
                        // with.
                        s = file.ReadLine();
                        Clm = GetValueOnPossition(s, 0);
                        Km = GetValueOnPossition(s, 1);
                        Vmax = GetValueOnPossition(s, 2);
                        fr = GetValueOnPossition(s, 3);
                        V1= GetValueOnPossition(s, 4);

                        CL12 = GetValueOnPossition(s, 5);
                        V2 = GetValueOnPossition(s, 6);
                        CL13 = GetValueOnPossition(s, 7);
                        V3 = GetValueOnPossition(s, 8);
                        ka_oral = GetValueOnPossition(s, 9);

                        F_oral = GetValueOnPossition(s, 10);
                        t0_oral = GetValueOnPossition(s, 11);
                        ka_im = GetValueOnPossition(s, 12);
                        F_im = GetValueOnPossition(s, 13);
                        t0_im = GetValueOnPossition(s, 14);

                        // If the patient insert failed, there is no row to find, so PatientId is 0
                        // and this record's parameters and history are skipped, unless an earlier
                        // patient has the same name.
                        int PatientId = 0;
                        PatientId = Get_ID_Of_Patient_By_name(FullName);

                        int DrugId = 0;
                        // Gives 0 when the drug was not imported first, which also skips this
                        // record's parameters and history.
                        DrugId = Get_ID_Of_Drug_By_name(Note);

                        // Both ids must be found before any patient-specific row is written.
                        if (DrugId > 0 && PatientId > 0)
                        {
                            try
                            {
                                // Each of the fifteen values is written only when it is non-empty
                                // and its symbol exists in ParameterClasses. The looked-up ParNO
                                // only gates the insert; the ParNO stored is the literal 1 to 15
                                // in the statement, always with ComNO 1. Failures here always show
                                // a message box, whatever cbShowErrors says.
                                if (Clm.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("CLm") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (1,1," 
                                        + DrugId + "," + PatientId + "," + SqlNumber(Clm) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (1,1," 
                                        + DrugId + "," + PatientId + "," + SqlNumber(Clm) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("CLm= " + Clm + ex.Message.ToString());
                                    }
                                }

                                if (Km.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("Km") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (2,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(Km) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (2,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(Km) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Km= " + Km + ex.Message.ToString());
                                    }
                                }
                                if (Vmax.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("Vmax") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (3,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(Vmax) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (3,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(Vmax) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Vmax= " + Vmax + ex.Message.ToString());
                                    }
                                }
                                if (fr.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("fr") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (4,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(fr) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (4,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(fr) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("fr= " + fr + ex.Message.ToString());
                                    }
                                }
                                if (V1.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("V1") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (5,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(V1) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (5,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(V1) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("V1= " + V1 + ex.Message.ToString());
                                    }
                                }
                                if (CL12.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("CL12") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (6,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(CL12) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (6,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(CL12) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("CL12= " + CL12 + ex.Message.ToString());
                                    }
                                }
                                if (V2.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("V2") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (7,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(V2) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (7,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(V2) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("V2= " + V2 + ex.Message.ToString());
                                    }
                                }
                                if (CL13.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("CL13") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (8,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(CL13) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (8,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(CL13) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("CL13= " + CL13 + ex.Message.ToString());
                                    }
                                }
                                if (V3.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("V3") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (9,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(V3) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (9,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(V3) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("V3= " + V3 + ex.Message.ToString());
                                    }
                                }
                                // The oral and intramuscular values are checked under the symbols
                                // ka_po, F_po, t0_po, ka_im, F_im and t0_im, not under their
                                // variable names.
                                if (ka_oral.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("ka_po") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (10,1," 
                                        + DrugId + "," + PatientId + "," + SqlNumber(ka_oral) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (10,1," 
                                        + DrugId + "," + PatientId + "," + SqlNumber(ka_oral) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("ka_oral= " + ka_oral + ex.Message.ToString());
                                    }
                                }
                                if (F_oral.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("F_po") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (11,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(F_oral) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (11,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(F_oral) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("F_oral= " + F_oral + ex.Message.ToString());
                                    }
                                }
                                if (t0_oral.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("t0_po") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (12,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(t0_oral) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (12,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(t0_oral) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("t0_po= " + t0_oral + ex.Message.ToString());
                                    }
                                }
                                if (ka_im.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("ka_im") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (13,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(ka_im) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (13,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(ka_im) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("ka_im= " + ka_im + ex.Message.ToString());
                                    }
                                }
                                if (F_im.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("F_im") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (14,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(F_im) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (14,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(F_im) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("F_im= " + F_im + ex.Message.ToString());
                                    }
                                }
                                if (t0_im.Length > 0 && Get_ID_of_Parameter_From_Parameter_Classes("t0_im") > 0)
                                {
                                    try
                                    {
                                        MwPharm.ExecuteSQLcommand("INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (15,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(t0_im) + ",NULL,0,' ','false')");
                                        string Value="INSERT INTO ParameterValues (ParNO,ComNO,DrugId,PatientId,Value,Sd,Status,Note,Canceled) VALUES (15,1,"
                                        + DrugId + "," + PatientId + "," + SqlNumber(t0_im) + ",NULL,0,' ','false')";
                                        System.Console.WriteLine(Value);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("t0_im= " + t0_im + ex.Message.ToString());
                                    }
                                }  
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("ERROR_INSERTING_IN_PARAMETER_VALUES_INDIVIDUAL_VALUES PatientId: " + PatientId.ToString() + "; DrugId: " + DrugId.ToString() + " " + ex.Message.ToString());
                            }
                        }




                            string patpath = "";
                            string patform = "";
                            string patreason = "";
                            string Note1="";
                            string Note2="";

                        // The seventh line is read so the reader stays in step with the record
                        // layout; its five fields are kept in locals.
                        s = file.ReadLine();
                        patpath = GetValueOnPossition(s, 0);
                        patform = GetValueOnPossition(s, 1);
                        patreason = GetValueOnPossition(s, 2);
                        Note1 = GetValueOnPossition(s, 3);
                        Note2 = GetValueOnPossition(s, 4);

   
                        // The eighth line gives how many history lines follow. The count must be
                        // quoted, since unquoted fields parse to an empty string, and
                        // Convert.ToInt32 throws on empty or non-numeric text. That ends the whole
                        // import, not just this record.
                        int Count_history_records = System.Convert.ToInt32(GetValueOnPossition(file.ReadLine(), 0));
                        // A count of 0 or less reads no history lines and goes straight to the
                        // blank separator line.
                        for (int ii = 1; ii <= System.Convert.ToInt32(Count_history_records); ii++)
                        {
                            // Each history line has fifteen fields: a status marker, date, time,
                            // then twelve dosing and measurement values.
                            s = file.ReadLine();
                            string Status = " ";
                            string HDate = " ";
                            string HTimr = " ";
                            string SDos = " ";
                            string SRoa = " ";
                            string SNdos = " ";
                            string STint = " ";
                            string STinf = " ";
                            string SConc = " ";
                            string SBw = " ";
                            string SCcr = " ";
                            string SQec = " ";
                            string SNec = " ";
                            string STec = " ";
                            string SDec = " ";
                            // An empty first field gives Status 1; anything else gives 0.
                            if (GetValueOnPossition(s, 0)=="") { Status = "1"; } else { Status = "0"; }
                            HDate = GetValueOnPossition(s, 1);
                            HTimr = GetValueOnPossition(s, 2);
                            SDos = GetValueOnPossition(s, 3);
                            SRoa = GetValueOnPossition(s, 4);
                            SNdos = GetValueOnPossition(s, 5);
                            STint = GetValueOnPossition(s, 6);
                            STinf = GetValueOnPossition(s, 7);
                            SConc = GetValueOnPossition(s, 8);
                            SBw = GetValueOnPossition(s, 9);
                            SCcr = GetValueOnPossition(s, 10);
                            SQec = GetValueOnPossition(s, 11);
                            SNec = GetValueOnPossition(s, 12);
                            STec = GetValueOnPossition(s, 13);
                            SDec = GetValueOnPossition(s, 14);

                            // Zero, empty or a single space turns these optional values into null.
                            // SqlText passes the null on, and the concatenation writes it as an
                            // empty quoted literal ''.
                            if (STinf == "0" || STinf == "" || STinf == " ") { STinf = null; }
                            if (SConc == "0" || SConc == "" || SConc == " ") { SConc = null; }
                            if (SCcr == "0" || SCcr == "" || SCcr == " ") { SCcr = null; }
                            if (SQec == "0" || SQec == "" || SQec == " ") { SQec = null; }
                            if (SNec == "0" || SNec == "" || SNec == " ") { SNec = null; }
                            if (STec == "0" || STec == "" || STec == " ") { STec = null; }
                            if (SBw == "0" || SBw == "" || SBw == " ") { SBw = null; }
                            if (SDec == "0" || SDec == "" || SDec == " ") { SDec = null; }
                            if (SNdos == "0" || SNdos == "" || SNdos == " ") { SNdos = null; }
                            if (STint == "0" || STint == "" || STint == " ") { STint = null; }

                            // Date and time fields are joined with one space into the text written
                            // to the DateTime column.
                            string Fulldate = HDate + " " + HTimr;

                            
                            // History lines are consumed whether or not they are written, which
                            // keeps the reader aligned when either id is missing.
                            if (DrugId > 0 && PatientId > 0)
                            {
                                try
                                {
                                    // Every value, numeric ones included, goes in as quoted text.
                                    // SqlText escaping is the only processing, and conversion to
                                    // the column types is left to SQL Server.
                                    MwPharm.ExecuteSQLcommand("INSERT INTO History (PatientId,DrugId,Status,DateTime,Dose,Roa,Ndos,Tint,Tinf,Conc,"
                                    + "Bw,Ccr,Qec,Nec,Tec,Dec,Note,Canceled) VALUES (" + PatientId.ToString() + "," + DrugId.ToString() + "," + Status 
                                    + ",'" + SqlText(Fulldate) + "','" + SqlText(SDos) + "','" + SqlText(SRoa) + "','" + SqlText(SNdos) + "','" 
                                    + SqlText(STint) + "','" + SqlText(STinf) + "','"+ SqlText(SConc) + "','" + SqlText(SBw) + "','" + SqlText(SCcr) + "','" + SqlText(SQec) 
                                    + "','" + SqlText(SNec) + "','" + SqlText(STec) + "','" + SqlText(SDec) + "',' ','false')");
                                    string Value="INSERT INTO History (PatientId,DrugId,Status,DateTime,Dose,Roa,Ndos,Tint,Tinf,Conc,"
                                    + "Bw,Ccr,Qec,Nec,Tec,Dec,Note,Canceled) VALUES (" + PatientId.ToString() + "," + DrugId.ToString() + "," + Status 
                                    + ",'" + SqlText(Fulldate) + "','" + SqlText(SDos) + "','" + SqlText(SRoa) + "','" + SqlText(SNdos) + "','" 
                                    + SqlText(STint) + "','" + SqlText(STinf) + "','"+ SqlText(SConc) + "','" + SqlText(SBw) + "','" + SqlText(SCcr) + "','" + SqlText(SQec) 
                                    + "','" + SqlText(SNec) + "','" + SqlText(STec) + "','" + SqlText(SDec) + "',' ','false')";
                                    System.Console.WriteLine(Value);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("ERROR_INSERTING_IN_HISTORY  PatientId: " + PatientId.ToString() + "; DrugId: " + DrugId.ToString() +
                                    "; DateTime: " + Fulldate.ToString() + "; " + ex.Message.ToString());
                                }
                            }
                           
                        }
                        
                        
                        // Consumes the blank line that separates records.
                        s = file.ReadLine();//an empty Line



                            // Counts every record read through, whether or not its inserts
                            // succeeded.
                            Count_patients = Count_patients + 1;
                            lbPatientsImported.Text = "Patients imported: " +Count_patients.ToString();
                        // Lets the form repaint the counter and handle input during the long loop
                        // on the UI thread, so other buttons can also be clicked while an import
                        // runs.
                        Application.DoEvents();
                    }
                    catch(Exception ex)
                    {
                           // Any exception escaping a record lands here, including the end-of-file
                           // one. Inserts already made for a partial record stay in the database.
                           ok_EndOfLines=false;
                    }
  
                }
                file.Close();
            }
            else { MessageBox.Show("File " + foldername + "NAW330.TXT not found !"); }
        }

        /// <summary>
        /// Keeps Unicode letters and digits plus space, !, _, ? and -, and drops everything else,
        /// such as quotes, commas and points. For example, "O'Neil, J." becomes "ONeil J". The
        /// input must not be null.
        /// </summary>
        public string OnlyLetterAndDigit(string vstup)
        {
            string output = "";
            for (int i = 0; i < vstup.Length; i++)
            {
                if (Char.IsLetterOrDigit(vstup[i]) || vstup[i] == ' ' || vstup[i] == '!' || vstup[i] == '_' || vstup[i]=='?' || vstup[i]== '-')
                {
                    output = output + vstup[i];

                }
            }
            return output;
        }


        /// <summary>
        /// Imports drugs from GEN330.TXT. Each record is seventeen data lines followed by three
        /// lines that are skipped, twenty in all. The handler inserts the Drugs row, looks the drug
        /// up by its filtered name to get DrugId, then adds Doses, ConstantValues and
        /// ParameterValues rows for it. End of file stops the loop the same way as for patients.
        /// </summary>
        private void btImportDOSdrugs_Click(object sender, EventArgs e)
        {
            int Count_drugs = 0;
            FileInfo finfo = new FileInfo(Path.Combine(foldername, "GEN330.TXT"));

            string s = "";
            if (finfo.Exists)
            {
                // Read strictly in sequence, so one record with a different line count shifts all
                // later records out of step.
                System.IO.StreamReader file = new System.IO.StreamReader(finfo.FullName);
                bool ok_EndOfLines = true;
                while (ok_EndOfLines)
                {
                    try
                    {
                        string RecNUM = "";
                        bool UnitUG = false;
                        string INVALID = "";

                        s = file.ReadLine();
                        RecNUM = GetValueOnPossition(s, 0);
                        // Only the exact text D sets UnitUG; the third field must be numeric,
                        // empty or NULL, because it is written unquoted through SqlNumber.
                        if (GetValueOnPossition(s, 1) == "D") { UnitUG = true; } else { UnitUG = false; }
                        INVALID = GetValueOnPossition(s, 2);

                        string fDRUG = "";
                        s = file.ReadLine();
                        // Filtered with the same method as the drug names in the patient file, so
                        // the two match when their raw texts differ only in dropped characters.
                        fDRUG = OnlyLetterAndDigit(GetValueOnPossition(s, 0));
 




                        string fmutid = "";
                        s = file.ReadLine();
                        // The third line is read only to stay in step with the layout.
                        fmutid = GetValueOnPossition(s, 0);

                        //General data
                        s = file.ReadLine();
                        string REFERENC = GetValueOnPossition(s, 0);
                        string DUNIT = GetValueOnPossition(s, 1);
                        // The diluent is stored later as constant number 10, not in the Drugs row.
                        string DILUENT = GetValueOnPossition(s, 2);
                     

                        //CLInterval

                        s = file.ReadLine();
                        // Index 0 is left unused, so indices 1 to 10 line up with the ten dose
                        // fields; the Doses loop below reads the same range.
                        string[] CL_values = new string[11];
                        CL_values[1] = GetValueOnPossition(s, 0);
                        CL_values[2] = GetValueOnPossition(s, 1);
                        CL_values[3] = GetValueOnPossition(s, 2);
                        CL_values[4] = GetValueOnPossition(s, 3);
                        CL_values[5] = GetValueOnPossition(s, 4);
                        CL_values[6] = GetValueOnPossition(s, 5);
                        CL_values[7] = GetValueOnPossition(s, 6);
                        CL_values[8] = GetValueOnPossition(s, 7);
                        CL_values[9] = GetValueOnPossition(s, 8);
                        CL_values[10] = GetValueOnPossition(s, 9);


                        //Nc and calculation flags
                        s = file.ReadLine();
                        // Nc and the five calculation flags are stored as quoted text in the Drugs
                        // row.
                        string Nc = GetValueOnPossition(s, 0);
                        string Calc_PO = GetValueOnPossition(s, 1);
                        string Calc_IM = GetValueOnPossition(s, 2);
                        string Calc_IN = GetValueOnPossition(s, 3);
                        string Calc_IF = GetValueOnPossition(s, 4);
                        string Calc_IFS = GetValueOnPossition(s, 5);

                        //Constant values 1 - 5
                        s = file.ReadLine();
                        string Const1 = GetValueOnPossition(s, 0);
                        string Const2 = GetValueOnPossition(s, 1);
                        string Const3 = GetValueOnPossition(s, 2);
                        string Const4 = GetValueOnPossition(s, 3);
                        string Const5 = GetValueOnPossition(s, 4);

                        //Parameters 101, 102 and 104
                        s = file.ReadLine();
                        string PdPar101 = GetValueOnPossition(s, 0);
                        string PdPar101_sd = GetValueOnPossition(s, 1);
                        string PdPar102 = GetValueOnPossition(s, 2);
                        string PdPar104 = GetValueOnPossition(s, 3);

                        //Parameter 103
                        s = file.ReadLine();
                        // On this line, field 0 is not read: the value is field 1 and its sd field
                        // 2.
                        string PdPar103 = GetValueOnPossition(s, 1);
                        string PdPar103_sd = GetValueOnPossition(s, 2);

                        //Constant values 6 - 9
                        s = file.ReadLine();
                        string Const6 = GetValueOnPossition(s, 0);
                        string Const7 = GetValueOnPossition(s, 1);
                        string Const8 = GetValueOnPossition(s, 2);
                        string Const9 = GetValueOnPossition(s, 3);

                        //Dosage calculation settings
                        s = file.ReadLine();
                        string DOSCAV = GetValueOnPossition(s, 0);
                        string LOGCONC = GetValueOnPossition(s, 1);
                        string LOGPARM = GetValueOnPossition(s, 2);
                        string KCLMETHODE = GetValueOnPossition(s, 3);
                        string KCLMETHODE2 = GetValueOnPossition(s, 4);

                        //Parameters of ComNO 1 (value and sd)
                        s = file.ReadLine();
                        // Values and sds alternate: even positions hold values and the following
                        // odd positions hold their sds.
                        string Com1_Par1 = GetValueOnPossition(s, 0);
                        string Com1_Par1_sd = GetValueOnPossition(s, 1);
                        string Com1_Par2 = GetValueOnPossition(s, 2);
                        string Com1_Par2_sd = GetValueOnPossition(s, 3);
                        string Com1_Par3 = GetValueOnPossition(s, 4);
                        string Com1_Par3_sd = GetValueOnPossition(s, 5);
                        string Com1_Par4 = GetValueOnPossition(s, 6);
                        string Com1_Par4_sd = GetValueOnPossition(s, 7);
                        string Com1_Par5 = GetValueOnPossition(s, 8);
                        string Com1_Par5_sd = GetValueOnPossition(s, 9);

                        //Parameters of ComNO 2 (value and sd)
                        s = file.ReadLine();
                        string Com2_Par1 = GetValueOnPossition(s, 0);
                        string Com2_Par1_sd = GetValueOnPossition(s, 1);
                        string Com2_Par2 = GetValueOnPossition(s, 2);
                        string Com2_Par2_sd = GetValueOnPossition(s, 3);
                        string Com2_Par3 = GetValueOnPossition(s, 4);
                        string Com2_Par3_sd = GetValueOnPossition(s, 5);
                        string Com2_Par4 = GetValueOnPossition(s, 6);
                        string Com2_Par4_sd = GetValueOnPossition(s, 7);
                        string Com2_Par5 = GetValueOnPossition(s, 8);
                        string Com2_Par5_sd = GetValueOnPossition(s, 9);
                        string Com2_Par6 = GetValueOnPossition(s, 10);
                        string Com2_Par6_sd = GetValueOnPossition(s, 11);
                        string Com2_Par7 = GetValueOnPossition(s, 12);
                        string Com2_Par7_sd = GetValueOnPossition(s, 13);

                        //Parameters of ComNO 3 (value and sd)
                        s = file.ReadLine();
                        string Com3_Par1 = GetValueOnPossition(s, 0);
                        string Com3_Par1_sd = GetValueOnPossition(s, 1);
                        string Com3_Par2 = GetValueOnPossition(s, 2);
                        string Com3_Par2_sd = GetValueOnPossition(s, 3);
                        string Com3_Par3 = GetValueOnPossition(s, 4);
                        string Com3_Par3_sd = GetValueOnPossition(s, 5);
                        string Com3_Par4 = GetValueOnPossition(s, 6);
                        string Com3_Par4_sd = GetValueOnPossition(s, 7);
                        string Com3_Par5 = GetValueOnPossition(s, 8);
                        string Com3_Par5_sd = GetValueOnPossition(s, 9);
                        string Com3_Par6 = GetValueOnPossition(s, 10);
                        string Com3_Par6_sd = GetValueOnPossition(s, 11);
                        string Com3_Par7 = GetValueOnPossition(s, 12);
                        string Com3_Par7_sd = GetValueOnPossition(s, 13);
                        string Com3_Par8 = GetValueOnPossition(s, 14);
                        string Com3_Par8_sd = GetValueOnPossition(s, 15);
                        string Com3_Par9 = GetValueOnPossition(s, 16);
                        string Com3_Par9_sd = GetValueOnPossition(s, 17);

                        //Parameters 10 - 12 (value and sd)
                        s = file.ReadLine();
                        string PdPar10 = GetValueOnPossition(s, 0);
                        string PdPar10_sd = GetValueOnPossition(s, 1);
                        string PdPar11 = GetValueOnPossition(s, 2);
                        string PdPar11_sd = GetValueOnPossition(s, 3);
                        string PdPar12 = GetValueOnPossition(s, 4);
                        string PdPar12_sd = GetValueOnPossition(s, 5);

                        //Parameters 13 - 15 (value and sd)
                        s = file.ReadLine();
                        string PdPar13 = GetValueOnPossition(s, 0);
                        string PdPar13_sd = GetValueOnPossition(s, 1);
                        string PdPar14 = GetValueOnPossition(s, 2);
                        string PdPar14_sd = GetValueOnPossition(s, 3);
                        string PdPar15 = GetValueOnPossition(s, 4);
                        string PdPar15_sd = GetValueOnPossition(s, 5);

                        //Parameters 201 - 208, pdmodel and linkcomp
                        s = file.ReadLine();
                        // PDMODEL and LINKCOMP follow the eight parameters on the same line and go
                        // into the Drugs row.
                        string PdPar201 = GetValueOnPossition(s, 0);
                        string PdPar202 = GetValueOnPossition(s, 1);
                        string PdPar203 = GetValueOnPossition(s, 2);
                        string PdPar204 = GetValueOnPossition(s, 3);
                        string PdPar205 = GetValueOnPossition(s, 4);
                        string PdPar206 = GetValueOnPossition(s, 5);
                        string PdPar207 = GetValueOnPossition(s, 6);
                        string PdPar208 = GetValueOnPossition(s, 7);
                        string PDMODEL = GetValueOnPossition(s, 8);
                        string LINKCOMP = GetValueOnPossition(s, 9);

                        // Three trailing lines of each record are read and discarded, so the next
                        // read starts the next record.
                        s = file.ReadLine();
                        s = file.ReadLine();
                        s = file.ReadLine();


                        //Insert into table Drugs
                        try
                        {
                            // INVALID is the only field value written unquoted, through SqlNumber.
                            // fDRUG fills both DrugName and DrugNameLOC, and CUnit is left empty.
                            // A failure is reported only when cbShowErrors is checked, and
                            // processing continues, so the lookup below may still find an older
                            // drug of the same name.
                            MwPharm.ExecuteSQLcommand("INSERT INTO Drugs (MetaId,RecNUM,LastModified,DrugName,DrugNameLOC,MetaName,Reference,DUnit,CUnit,Nc,Calc_PO,"
                                +"Calc_IM,Calc_IN,Calc_IF,Calc_IFS,doscav,logconc,logparm,kclmethode,kclmethode2,pdmodel,linkcomp,Note,Canceled) "
                                +"VALUES (NULL,NULL," + SqlNumber(INVALID) + ",'" + SqlText(fDRUG) + "','" + SqlText(fDRUG) + "',"
                                +"NULL,'" + SqlText(REFERENC) + "','" + SqlText(DUNIT) +"','','" + SqlText(Nc) + "','" + SqlText(Calc_PO) + "','" 
                                +SqlText(Calc_IM) + "','" + SqlText(Calc_IN) + "','" + SqlText(Calc_IF) + "','" + SqlText(Calc_IFS) + "','" + SqlText(DOSCAV) + "','"
                                +SqlText(LOGCONC) + "','" + SqlText(LOGPARM) + "','" + SqlText(KCLMETHODE) + "','" + SqlText(KCLMETHODE2) + "','" + SqlText(PDMODEL) + "','" + SqlText(LINKCOMP) + "',' ','false')");
                            
                            string Value="INSERT INTO Drugs (MetaId,RecNUM,LastModified,DrugName,DrugNameLOC,MetaName,Reference,DUnit,CUnit,Nc,Calc_PO,"
                                +"Calc_IM,Calc_IN,Calc_IF,Calc_IFS,doscav,logconc,logparm,kclmethode,kclmethode2,pdmodel,linkcomp,Note,Canceled) "
                                +"VALUES (NULL,NULL," + SqlNumber(INVALID) + ",'" + SqlText(fDRUG) + "','" + SqlText(fDRUG) + "',"
                                +"NULL,'" + SqlText(REFERENC) + "','" + SqlText(DUNIT) +"','','" + SqlText(Nc) + "','" + SqlText(Calc_PO) + "','" 
                                +SqlText(Calc_IM) + "','" + SqlText(Calc_IN) + "','" + SqlText(Calc_IF) + "','" + SqlText(Calc_IFS) + "','" + SqlText(DOSCAV) + "','"
                                +SqlText(LOGCONC) + "','" + SqlText(LOGPARM) + "','" + SqlText(KCLMETHODE) + "','" + SqlText(KCLMETHODE2) + "','" + SqlText(PDMODEL) + "','" + SqlText(LINKCOMP) + "',' ','false')";
                            System.Console.WriteLine(Value);
                        }
                        catch (Exception ex)
                        {
                            if (cbShowErrors.Checked)  { MessageBox.Show("Drug: " + fDRUG.ToString() + "; " + ex.Message.ToString()); }
                        }

                        // Insert into Doses

                        int DrugId = 0;
                        // DrugId comes from a name lookup, not from the insert. With several drugs
                        // of the same name it is the first returned, and 0 skips all child rows.
                        DrugId = Get_ID_Of_Drug_By_name(fDRUG);



                        // Each non-empty dose field becomes its own Doses row, stored as text.
                        for (int j = 1; j <= 10; j++)
                        {
                            if (CL_values[j].Length > 0 && CL_values[j] != "" && CL_values[j] != " " && CL_values[j] != null && DrugId > 0)
                            {
                                try
                                {
                                    MwPharm.ExecuteSQLcommand("INSERT INTO Doses (DrugId,Dose,Note,Canceled) VALUES ('" + DrugId + "','" +
                                        SqlText(CL_values[j].ToString()) + "',' ','false')");
                                    string Value="INSERT INTO Doses (DrugId,Dose,Note,Canceled) VALUES ('" + DrugId + "','" +
                                        SqlText(CL_values[j].ToString()) + "',' ','false')";
                                    System.Console.WriteLine(Value);
                                }
                                catch (Exception ex)
                                {
                                    if (cbShowErrors.Checked)  
                                    { MessageBox.Show("Drug: " + fDRUG.ToString() + " DrugId: " + DrugId.ToString() +
                                        "; Dose: " + CL_values[j].ToString() + "; "
                                         + ex.Message.ToString()); }
                                }
                            }
                        }
                        // Constants 1 to 9 come from the two constant lines, and ConNO 10 is the
                        // diluent from the general-data line; each call skips empty values.
                        if (DrugId > 0)
                        {
                            // Insert into Constant Values
                            Insert_into_ConstantValues(1, Const1, fDRUG, DrugId);
                            Insert_into_ConstantValues(2, Const2, fDRUG, DrugId);
                            Insert_into_ConstantValues(3, Const3, fDRUG, DrugId);
                            Insert_into_ConstantValues(4, Const4, fDRUG, DrugId);
                            Insert_into_ConstantValues(5, Const5, fDRUG, DrugId);
                            Insert_into_ConstantValues(6, Const6, fDRUG, DrugId);
                            Insert_into_ConstantValues(7, Const7, fDRUG, DrugId);
                            Insert_into_ConstantValues(8, Const8, fDRUG, DrugId);
                            Insert_into_ConstantValues(9, Const9, fDRUG, DrugId);
                            Insert_into_ConstantValues(10, DILUENT, fDRUG, DrugId);



                            //Insert into Parameter Values
                            Insert_into_ParameterValues(1, 1, Com1_Par1, Com1_Par1_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(2, 1, Com1_Par2, Com1_Par2_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(3, 1, Com1_Par3, Com1_Par3_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(4, 1, Com1_Par4, Com1_Par4_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(5, 1, Com1_Par5, Com1_Par5_sd, fDRUG, DrugId);

                            // Compartment parameter sets are written with ComNO 1, 2 and 3,
                            // holding five, seven and nine parameters; ParNO restarts at 1 for
                            // each set.
                            Insert_into_ParameterValues(1, 2, Com2_Par1, Com2_Par1_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(2, 2, Com2_Par2, Com2_Par2_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(3, 2, Com2_Par3, Com2_Par3_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(4, 2, Com2_Par4, Com2_Par4_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(5, 2, Com2_Par5, Com2_Par5_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(6, 2, Com2_Par6, Com2_Par6_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(7, 2, Com2_Par7, Com2_Par7_sd, fDRUG, DrugId);

                            Insert_into_ParameterValues(1, 3, Com3_Par1, Com3_Par1_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(2, 3, Com3_Par2, Com3_Par2_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(3, 3, Com3_Par3, Com3_Par3_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(4, 3, Com3_Par4, Com3_Par4_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(5, 3, Com3_Par5, Com3_Par5_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(6, 3, Com3_Par6, Com3_Par6_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(7, 3, Com3_Par7, Com3_Par7_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(8, 3, Com3_Par8, Com3_Par8_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(9, 3, Com3_Par9, Com3_Par9_sd, fDRUG, DrugId);

                            // The remaining parameters use ComNO 0. Those without an sd field in
                            // the file (102, 104 and 201 to 208) get the literal NULL as sd.
                            Insert_into_ParameterValues(10, 0, PdPar10, PdPar10_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(11, 0, PdPar11, PdPar11_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(12, 0, PdPar12, PdPar12_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(13, 0, PdPar13, PdPar13_sd, fDRUG, DrugId);

                            Insert_into_ParameterValues(14, 0, PdPar14, PdPar14_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(15, 0, PdPar15, PdPar15_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(101, 0, PdPar101, PdPar101_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(102, 0, PdPar102, "NULL", fDRUG, DrugId);

                            Insert_into_ParameterValues(103, 0, PdPar103, PdPar103_sd, fDRUG, DrugId);
                            Insert_into_ParameterValues(104, 0, PdPar104, "NULL", fDRUG, DrugId);


                            Insert_into_ParameterValues(201, 0, PdPar201, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(202, 0, PdPar202, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(203, 0, PdPar203, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(204, 0, PdPar204, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(205, 0, PdPar205, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(206, 0, PdPar206, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(207, 0, PdPar207, "NULL", fDRUG, DrugId);
                            Insert_into_ParameterValues(208, 0, PdPar208, "NULL", fDRUG, DrugId);

                        }

                        // Counted even when the Drugs insert failed or the drug was not found.
                        Count_drugs = Count_drugs + 1;
                        lbDrugsImported.Text = "Drugs imported: " +Count_drugs.ToString();
                        Application.DoEvents();

                    }
                    catch (Exception ex)
                    {
                        // Any exception escaping a record ends the import here, including the
                        // expected one at end of file; rows already written stay.
                        ok_EndOfLines = false;
                    }

                }
                file.Close();
            }
            else { MessageBox.Show("File " + foldername + "GEN330.TXT not found !"); }

        }




        #endregion

        /// <summary>
        /// Removes duplicate rows in three tables, then turns zero History values into NULL. For
        /// each table, a self-join flags every row that has an identical row with a larger id, and
        /// the flagged rows are then deleted. The highest-id copy of each group survives: identical
        /// rows with ids 3, 7 and 9 lose 3 and 7.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // ParameterValues rows match on DrugId, ParNO, ComNO, Sd, Canceled and Value. A NULL
            // Sd never equals another NULL under SQL comparison, so rows without an sd are not
            // flagged here.
            MwPharm.ExecuteSQLcommand("UPDATE ParameterValues SET Canceled = 1 WHERE  (ParID IN"
                                      + "(SELECT A.ParID FROM ParameterValues AS A INNER JOIN "
                                      + "ParameterValues AS B ON A.ParID < B.ParID AND A.DrugId = B.DrugId AND A.ParNO = B.ParNO AND A.ComNO = B.ComNO AND A.Sd = B.Sd AND A.Canceled = B.Canceled AND A.Value = B.Value))");

            // ConstantValues rows match on DrugId, ConNO and Value.
            MwPharm.ExecuteSQLcommand("UPDATE ConstantValues SET Canceled = 1 WHERE (ConID IN "
                                      + "(SELECT A.ConId FROM ConstantValues AS A INNER JOIN ConstantValues AS B "
                                      + "ON A.ConID < B.ConID AND A.DrugId = B.DrugId AND A.Value = B.Value AND A.ConNO = B.ConNO))");

            // History rows match on patient, drug, DateTime, Dose, Roa, Ndos, Tint, Tinf and Conc;
            // the other columns, such as Bw and Ccr, are not compared.
            MwPharm.ExecuteSQLcommand("UPDATE History SET Canceled = 1 WHERE (HistoryId IN " 
                                      + "(SELECT A.HistoryId FROM History AS A INNER JOIN History AS B "
                                      + "ON A.HistoryId < B.HistoryId AND A.DrugId = B.DrugId AND A.PatientId = B.PatientId " 
                                      + "AND A.DateTime = B.DateTime AND A.Dose=B.Dose AND A.Roa=B.Roa AND A.Ndos=B.Ndos AND A.Tint=B.Tint " 
                                      + "AND A.Tinf=B.Tinf AND A.Conc=B.Conc))");


            // Deletes every row with Canceled = 1, including any that were flagged before this
            // cleanup ran.
            MwPharm.ExecuteSQLcommand("DELETE FROM ParameterValues WHERE Canceled = 1");
            MwPharm.ExecuteSQLcommand("DELETE FROM ConstantValues WHERE Canceled = 1");
            MwPharm.ExecuteSQLcommand("DELETE FROM History WHERE Canceled = 1");

            // Zero in these optional History columns becomes NULL; rows already holding NULL are
            // untouched.
            MwPharm.ExecuteSQLcommand("UPDATE History SET Tinf=NULL WHERE Tinf=0");
            MwPharm.ExecuteSQLcommand("UPDATE History SET Qec=NULL WHERE Qec=0");
            MwPharm.ExecuteSQLcommand("UPDATE History SET Nec=NULL WHERE Nec=0");
            MwPharm.ExecuteSQLcommand("UPDATE History SET Tec=NULL WHERE Tec=0");
            MwPharm.ExecuteSQLcommand("UPDATE History SET Dec=NULL WHERE Dec=0");
            MwPharm.ExecuteSQLcommand("UPDATE History SET Conc=NULL WHERE Conc=0");
            MwPharm.ExecuteSQLcommand("UPDATE History SET Ccr=NULL WHERE Ccr=0");
        }
    }
}
