/*
 * A modal dialog that creates, edits, cancels and restores one drug-history record of a patient.
 * Static ShowForm overloads set properties and flags on a new instance and show it. The load
 * handler uses them to pick one of three setups: bind a History object the caller holds, load a
 * stored row by HistoryId, or build a new record. Drug and route combos write their choice back
 * into currentHistory. OK, Delete and Restore then pass through Validation and save, which share
 * the one data context with every lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SybeTia.Data.MwPharm;
using System.Collections;
using System.Linq;

namespace SybeTia.WinForms.MwPharm
{
    public partial class HistoryEdit : CleverForm
    {
        public HistoryEdit()
        {
            InitializeComponent();           
        }

       /// <summary>
       /// One context per form. Every lookup, the insert and SubmitChanges go through it, so rows
       /// loaded here are tracked and edits made through the bindings are written on save.
       /// </summary>
       DataClasses1DataContext dcx = DataClasses1DataContext.DynamicConnection();       

        private HistoryList currentList;
        /// <summary>
        /// The record the controls edit. The load handler sets it, or the ShowForm overload that
        /// takes a History does. The drug, route, delete and restore handlers write into it before
        /// save.
        /// </summary>
        private History currentHistory;
        private Patient currentPatient;
        private Drug currentDrug;

        /// <summary>
        /// Opens the record HistoryId of patient paciId with Type 0, so the load handler takes its
        /// database path; on OK both values are copied back to the caller.
        /// </summary>
        public static DialogResult ShowForm(ref int historyId, ref int paciId)
        {
            HistoryEdit f = new HistoryEdit();
            f.HistoryId = historyId;
            f.PaciId = paciId;
            f.Type = 0;
            
            DialogResult ret = f.ShowDialog();
            if (ret == DialogResult.OK)
            {
                historyId = f.HistoryId;
                paciId = f.PaciId;
            }
            return ret;
        }

        /// <summary>
        /// Like the two-id overload, but marks the call as coming from the history screen, so a new
        /// record (no History row with this id) gets drugId preset when it is above zero.
        /// </summary>
        public static DialogResult ShowForm(ref int historyId, ref int paciId, ref int drugId)
        {
            HistoryEdit f = new HistoryEdit();
            f.HistoryId = historyId;
            f.PaciId = paciId;
            f.DrugId = drugId;
            f.Type = 0;
            f.NewHistoryFromHistoryScreen = true;
            f.historyListDrugId = drugId;
            
            DialogResult ret = f.ShowDialog();
            if (ret == DialogResult.OK)
            {
                historyId = f.HistoryId;
                paciId = f.PaciId;
            }
            return ret;
        }

        /// <summary>
        /// Passes regimen values for a new record; with type 2 the load handler copies dose,
        /// interval, count, route, note and infusion time into it. newRecordSendFromRegimen keeps
        /// DrugId from being reset to 0 when no history row exists. Only the dialog result goes
        /// back to the caller.
        /// </summary>
        public static DialogResult ShowForm(ref int historyId, ref int paciId, ref int drugId, ref int type, ref double dose, ref double interval, ref int number, ref int roa, ref string poznamka, ref double Tinf)
        {
            HistoryEdit f = new HistoryEdit();
            f.HistoryId = historyId;
            f.PaciId = paciId;
            f.DrugId = drugId;
            f.Type = type;
            f.Dose = dose;
            f.Interval = interval;
            f.Number = number;
            f.ROA = roa;
            f.subscription = poznamka;
            f.tinf = Tinf;
            f.newRecordSendFromRegimen = true;
            
            
            DialogResult ret =  f.ShowDialog();
            

            return ret;

        }

        /// <summary>
        /// Opens by history id alone; PaciId stays 0, so a new record made through this overload
        /// gets patient id 0.
        /// </summary>
        public static DialogResult ShowForm(ref int historyId)
        {
            HistoryEdit f = new HistoryEdit();

            f.HistoryId = historyId;

            DialogResult ret = f.ShowDialog();
            if (ret == DialogResult.OK)
            {

                historyId = f.HistoryId;
            }


            return ret;
        }

        /// <summary>
        /// Edits a History object the caller already holds; the flag sends the load handler down
        /// its early branch, which binds this object directly instead of querying by id.
        /// </summary>
        public static DialogResult ShowForm(ref SybeTia.Data.MwPharm.History history)
        {
            HistoryEdit f = new HistoryEdit();
            f.currentHistory = history;
            f.ExistingRecordSendFromHistory = true;

            f.HistoryId = history.HistoryId;
            f.PaciId = history.PatientId;
            f.DrugId = history.DrugId;


            DialogResult ret = f.ShowDialog();
            if (ret == DialogResult.OK)
            {
                history.HistoryId = f.HistoryId;

                // f.currentHistory is still the caller's object, because that branch never
                // replaces it, so edits made through the bindings are already on it.
                history = f.currentHistory;

            }


            return ret;
        }

        //Set selected DRUG to HISTORY DrugCombobox1 by History DrugId if exist
        public void SetHistoryCurrentSelectedDrugByDrugId(int DId)
        {
            // Fills the drug combo with all drug names sorted, then appends the "NO DRUG SELECTED
            // !" sentinel last. It selects the name of drug DId, or the sentinel when no name
            // matches. Example: names B, A, C become A, B, C plus the sentinel, so i ends at 4; "B"
            // gives index 1, "A" index 0, and no match gives index 3.
            List<string> drugNameSelected = (from d in dcx.Drugs where d.DrugId == DId select d.DrugName).ToList();
            String s;

            if (drugNameSelected != null)
            {
                if (drugNameSelected.Count > 0)
                {
                    s = "";
                    try
                    {
                        s = drugNameSelected.First();//Get drug name by selected id 
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        MessageBox.Show("No Drug selected or found ! (Database table of drug can be empty).\n\n\n" + ex.Message.ToString());
                    }

                }
                else
                {
                    // No drug has id DId, for example when DId is 0 on a new record, so the
                    // sentinel text is the one to select.
                    s = "NO DRUG SELECTED !";
                }
            }
            else
            {
                s = "NO DRUG SELECTED !";
            }

                 List<string> names = (from Drugs in dcx.Drugs select Drugs.DrugName).ToList();

                 names.Sort();//Sort names from drugs list by name 
                          names.Add("NO DRUG SELECTED !");

                int i = 0;
                int index = -1;
                // If several drugs share the name s, index keeps the last position, because the
                // loop does not stop at the first match.
                foreach (String name in names) {
                    if (name == s)
                    {
                        index = i;
                    }
                    i++;               

                }

                // Changing the selection here raises SelectedValueChanged, so the drug handler
                // below runs and, when currentHistory exists, stores the matching drug id in it.
                DrugNameComboBox1.DataSource = names;

                if (index >= 0)
                {
                    DrugNameComboBox1.SelectedIndex = index;
                }
                else {

                    DrugNameComboBox1.SelectedIndex = i - 1;
                }

            
        }


        /// <summary>
        /// Picks one of three setups in order: a caller's History object, a stored row found by
        /// HistoryId, or a new record. Each path ends with historyBindingSource and
        /// patientBindingSource pointing at the objects being edited.
        /// </summary>
        private void HistoryEdit_Load(object sender, EventArgs e)
        {
            //create ROA dropdown list

           
            if (ExistingRecordSendFromHistory == true)
            {

                // Full route list with a blank entry last; the combo shows each entry's key and
                // yields its value.
                ArrayList arl = new ArrayList();
                //// create new object
                arl.Add(new SybeTia.Core.MwPharm.ROAtype("Oral", 1));
                arl.Add(new SybeTia.Core.MwPharm.ROAtype("Intramuscular", 2));
                arl.Add(new SybeTia.Core.MwPharm.ROAtype("Injection", 3));
                arl.Add(new SybeTia.Core.MwPharm.ROAtype("Infusion", 4));
                arl.Add(new SybeTia.Core.MwPharm.ROAtype("", 0));
                // wind data to combobox
                this.ROAcomboBox1.DataSource = arl;
                // which property should be viewed
                this.ROAcomboBox1.DisplayMember = "key";
                // which property is a value
                this.ROAcomboBox1.ValueMember = "value";


                // Roa values 1 to 4 select the matching entry; any other value leaves the combo on
                // whatever entry it already had.
                if (currentHistory.Roa == 1)
                {
                    this.ROAcomboBox1.SelectedValue = 1;
                }
                if (currentHistory.Roa == 2)
                {
                    this.ROAcomboBox1.SelectedValue = 2;
                }
                if (currentHistory.Roa == 3)
                {
                    this.ROAcomboBox1.SelectedValue = 3;
                }
                if (currentHistory.Roa == 4)
                {
                    this.ROAcomboBox1.SelectedValue = 4;
                }

                // Runs before patientBindingSource gets data, so the patient combo is still empty
                // and the drug handler skips its patient block.
                SetHistoryCurrentSelectedDrugByDrugId(currentHistory.DrugId);                

                //Bind controls
                this.patientBindingSource.DataSource = currentHistory.Patient;
                this.historyBindingSource.DataSource = currentHistory;

                // A cancelled record offers only Restore, an active one only Delete.
                if (currentHistory.Canceled == true)
                {
                    this.btDelete.Visible = false;
                    this.btDelete.Enabled = false;
                    this.btRestore.Visible = true;
                    this.btRestore.Enabled = true;
                }
                else
                {
                    this.btDelete.Visible = true;
                    this.btDelete.Enabled = true;
                    this.btRestore.Visible = false;
                    this.btRestore.Enabled = false;
                }

                // Skips the database lookups below; the caller's object is already complete.
                return;
            }
            else {

                // Both are deferred queries, so each Count() or First() below runs its own query
                // against the database.
                var history = from Histories in dcx.Histories where Histories.HistoryId == HistoryId select Histories;
                var hl = from HistoryLists in dcx.HistoryLists where HistoryLists.HistoryId == HistoryId select HistoryLists;

                if (history.Count() > 0)
                {
                    HistoryList hlist = null;

                    try
                    {
                        hlist = hl.First();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        MessageBox.Show("No history record selected or found ! (Database table of history recors can be empty).\n\n\n" + ex.Message.ToString());
                    }

                    // The drug id comes from the HistoryList row with the same HistoryId, not from
                    // the History row itself.
                    DrugId = hlist.DrugId;

                    if (hlist.Canceled == true)
                    {
                        this.btDelete.Visible = false;
                        this.btDelete.Enabled = false;
                        this.btRestore.Visible = true;
                        this.btRestore.Enabled = true;
                    }
                    else
                    {
                        this.btDelete.Visible = true;
                        this.btDelete.Enabled = true;
                        this.btRestore.Visible = false;
                        this.btRestore.Enabled = false;
                    }
                }
                else {
                    //History records with history Id do not exist , therefor set default dzg from list

                    if (newRecordSendFromRegimen == false)
                    {
                        //Regimen form is sendding this dzg id , this exist only for history screen
                        DrugId = 0;
                    }
                }             

                //Set selected drug to comboBox by drug id 
              if (Type == 2)
                    SetHistoryCurrentSelectedDrugByDrugId(DrugId);
                else
                    SetHistoryCurrentSelectedDrugByDrugId(DrugId);


                // New-record path: no History row has this id. Delete and Restore are disabled
                // because nothing stored exists to cancel.
                if (history.Count() == 0)
                {

                    this.btDelete.Enabled = false;
                    this.btRestore.Enabled = false;

                    currentList = new HistoryList();
                    currentHistory = new History();
                    // Defaults: the current time, the caller's patient, not cancelled, status 0.
                    // save inserts this object only when HistoryId is 0.
                    currentHistory.DateTime = DateTime.Now;                    
                    currentDrug = new Drug();
                    currentPatient = new Patient();

                    currentHistory.PatientId = PaciId;
                    currentHistory.Canceled = false;
                    currentHistory.Status = 0;

                    if (NewHistoryFromHistoryScreen == true) {

                        // Only a positive drug id from the history screen overrides the drug
                        // chosen above.
                        if (historyListDrugId > 0)
                        {
                            currentHistory.DrugId = historyListDrugId;//Set drug id from history list , if came from patient history screen
                            SetHistoryCurrentSelectedDrugByDrugId(historyListDrugId);                          
                         }
                    }


                    // Regimen path: the passed values overwrite the defaults and status becomes 1.
                    if (Type == 2)
                    {
                        currentHistory.DrugId = DrugId;
                        currentHistory.Dose = Dose;
                        currentHistory.Tint = Interval;
                        currentHistory.Ndos = Number;
                        currentHistory.Roa = ROA;
                        currentHistory.Note = subscription;
                        currentHistory.Status = 1;
                        currentHistory.Tinf = tinf;

                        // The route list holds only the passed route plus the blank entry, and
                        // index 0 is selected. Example: ROA 3 gives Injection and blank, selecting
                        // Injection; ROA 0 gives only the blank entry.
                        ArrayList arl = new ArrayList();
                        if (ROA == 1) {
                            arl.Add(new SybeTia.Core.MwPharm.ROAtype("Oral", 1));
                        }
                        if (ROA == 2)
                        {
                            arl.Add(new SybeTia.Core.MwPharm.ROAtype("Intramuscular", 2));
                        }
                        if (ROA == 3)
                        {
                            arl.Add(new SybeTia.Core.MwPharm.ROAtype("Injection", 3));
                        }
                        if (ROA == 4)
                        {
                            arl.Add(new SybeTia.Core.MwPharm.ROAtype("Infusion", 4));
                        }
                        arl.Add(new SybeTia.Core.MwPharm.ROAtype("", 0));
                        // wind data to combobox
                        this.ROAcomboBox1.DataSource = arl;
                        // which property should be viewed
                        this.ROAcomboBox1.DisplayMember = "key";
                        // which property is a value
                        this.ROAcomboBox1.ValueMember = "value";

                        this.ROAcomboBox1.SelectedIndex = 0;
                    }

                    //Bind controls
                    this.patientBindingSource.DataSource = currentPatient;
                    this.historyBindingSource.DataSource = currentHistory;                   

                    var patient = from Patients in dcx.Patients where Patients.PatientId == PaciId select Patients;

                    if (patient.Count() > 0)
                    {
                        try
                        {
                            currentPatient = patient.First();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            MessageBox.Show("No patient selected or found ! (Database table of patients can be empty).\n\n\n" + ex.Message.ToString());
                        }

                        this.patientBindingSource.DataSource = currentPatient;  
                    }

                }//if(history.Count == 0)
                else
                {

                  

                    // Existing-row path: currentHistory becomes the row tracked by dcx, so
                    // SubmitChanges writes edits made through the bindings.
                    if (history.Count() > 0)
                    {
                        try
                        {
                            currentHistory = history.First();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            MessageBox.Show("No history record selected or found ! (Database table of history records can be empty)!\n\n\n" + ex.Message.ToString());
                        }

                       

                        this.historyBindingSource.DataSource = currentHistory;
                    }


                    // Patient and drug are looked up from the loaded row's ids rather than from
                    // PaciId and DrugId.
                    var patient = from Patients in dcx.Patients where Patients.PatientId == currentHistory.PatientId select Patients;

                    if (patient.Count() > 0)
                    {
                        try {
                            currentPatient = patient.First();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            MessageBox.Show("No patient selected or no patient data found ! (Database table of patient can be empty or damage)!\n\n\n" + ex.Message.ToString());
                        }

                        this.patientBindingSource.DataSource = currentPatient;

                    }

                    var drug = from Drugs in dcx.Drugs where Drugs.DrugId == currentHistory.DrugId select Drugs;

                    if (drug.Count() > 0)
                    {
                        Drug d = null;
                        
                        try {
                                d = drug.First();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            MessageBox.Show("No drug selected or no drug data found ! (Database table of drugs can be empty or damage)!\n\n\n" + ex.Message.ToString());
                        }

                        // drugBindingSource feeds textBox2, which shows this drug's DrugNameLOC.
                        this.drugBindingSource.DataSource = d;                       
                        
                        // The route list is only built when the row's drug exists; otherwise this
                        // block does not set the combo's data source.
                        ArrayList arl = new ArrayList();
                        //// create new object
                        arl.Add(new SybeTia.Core.MwPharm.ROAtype("Oral", 1));
                        arl.Add(new SybeTia.Core.MwPharm.ROAtype("Intramuscular", 2));
                        arl.Add(new SybeTia.Core.MwPharm.ROAtype("Injection", 3));
                        arl.Add(new SybeTia.Core.MwPharm.ROAtype("Infusion", 4));
                        arl.Add(new SybeTia.Core.MwPharm.ROAtype("", 0));
                        // wind data to combobox
                        this.ROAcomboBox1.DataSource = arl;
                        // which property should be viewed
                        this.ROAcomboBox1.DisplayMember = "key";
                        // which property is a value
                        this.ROAcomboBox1.ValueMember = "value";

                        if (currentHistory.Roa == 1)
                        {
                            this.ROAcomboBox1.SelectedValue = 1;
                        }
                        if (currentHistory.Roa == 2)
                        {
                            this.ROAcomboBox1.SelectedValue = 2;
                        }
                        if (currentHistory.Roa == 3)
                        {
                            this.ROAcomboBox1.SelectedValue = 3;
                        }
                        if (currentHistory.Roa == 4)
                        {
                            this.ROAcomboBox1.SelectedValue = 4;
                        }
                            
                    }//if(drug.Count() > 0)
                }//else
             
            }
        }
    

        /// <summary>
        /// Inserts currentHistory when HistoryId is 0, then submits all pending changes of dcx. A
        /// failure in either step shows its message and keeps the form open; only success closes
        /// it.
        /// </summary>
        private void save()
        {
            int ok = 1;

            Console.WriteLine(HistoryId);

            // With a nonzero HistoryId nothing is queued here; SubmitChanges writes the changes
            // dcx tracks on rows it loaded.
            if (HistoryId == 0)
            {
                try
                {
                    dcx.Histories.InsertOnSubmit(currentHistory);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    MessageBox.Show("Warning: " + ex.Message.ToString());
                    ok = 0;
                }

            }

            try
            {
                dcx.SubmitChanges();
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message.ToString());
                ok = 0;
            }

            // Close ends the modal dialog; when no button set DialogResult, as with Delete and
            // Restore, ShowDialog returns Cancel.
            if (ok == 1)
                Close();
                   

        }

        /// <summary>
        /// Saves only when Validation passes; each step shows its own messages on failure.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (Validation())
            {
                save();
            }
        }

        /// <summary>
        /// Runs on every drug selection, including those made while the load handler fills the
        /// list, and maps the selected name back to a drug id.
        /// </summary>
        private void DrugNameComboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // The patient combo is empty until patientBindingSource receives a patient, so this
            // block runs only after the load handler has bound one. A history without a patient id
            // takes PaciId; otherwise the combo is reset to its first entry.
            if (comboBoxPatientName.Items.Count > 0)
            {
                if (currentHistory.PatientId == 0)//If patient id is 0 , in that case set patient id to history class (patient form first selected patient values)
                {
                    currentHistory.PatientId = PaciId;
                }
                else {
                    comboBoxPatientName.SelectedIndex = 0;
                }
            }

            // SelectedValue is the name string itself, since the list is a plain List<string> with
            // no ValueMember.
            string selectedText1 = System.Convert.ToString(DrugNameComboBox1.SelectedValue);

            Console.WriteLine("Converted value:"+ selectedText1);

            // Names are matched exactly; when several drugs share a name, the first id returned is
            // used. When no drug has the name, the list is empty and neither textBox1 nor the
            // history changes.
            var drug = from Drugs in dcx.Drugs where Drugs.DrugName == selectedText1 select Drugs.DrugId;
            List<int> drugIdSelected = drug.ToList();

            int i ;

            if (drugIdSelected.LongCount() > 0)
            {
                i = 0;
                try
                {
                    i = drugIdSelected.First();//Get drug id by selected value 
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    MessageBox.Show("No drug selected or no drug data found ! (DrugId is incorrect)!\n\n\n" + ex.Message.ToString());
                }
                // textBox1 is bound to DrugId, so the id shows there; the direct assignment below
                // puts it on currentHistory without waiting for the binding to push the text back.
                textBox1.Text = Convert.ToString(i);

                if (currentHistory != null)
                {
                    currentHistory.DrugId = i;//Set drug id to history class
                }
            }
            


       }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Delete marks the record cancelled instead of removing the row, sets status 0 and saves,
        /// but only after a Yes answer.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult ret1 = MessageBox.Show("Are you sure that you want delete this history record ?\n[YES/NO]", "Sure?", MessageBoxButtons.YesNo);

            if (ret1 == DialogResult.Yes)
            {
                currentHistory.Canceled = true;
                currentHistory.Status = 0;

                if (Validation())
                {
                    save();
                }

                
            }
        }

        /// <summary>
        /// Get drug by selected drug in GUI
        /// </summary>
        /// <returns></returns>
        public Drug GetHistoryCurrentDrug()
        {
            // Returns null for the sentinel and the matching Drug when one is found. When no drug
            // has the selected name, First throws, a message is shown and this blank Drug is
            // returned.
            Drug drugObj = new Drug();

            string selectedText1 = Convert.ToString(DrugNameComboBox1.SelectedValue);

            if (selectedText1 != "NO DRUG SELECTED !")
            {
                var q = from Drugs in dcx.Drugs where Drugs.DrugName == selectedText1 select Drugs;

                try
                {
                    if (q != null)
                    {
                        drugObj = q.First();
                    }
                    else
                    {
                        drugObj = null;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    MessageBox.Show("No drug found ! \n\n" + ex.Message.ToString());
                }
            }
            else
            {
                drugObj = null;
            }
            return drugObj;
        }


        /// <summary>
        /// Two checks, each showing its own message, so a user can see both. A null from
        /// GetHistoryCurrentDrug makes reading DrugName throw, and the catch turns that into a
        /// failed check.
        /// </summary>
        private bool Validation()
        {

            bool valid = true;
            try
            {
                Console.WriteLine(GetHistoryCurrentDrug().DrugName);


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("No drug selected ! \n\n" + ex.Message.ToString());
                valid = false;
            }



            // A negative index means no item is selected at all.
            if (DrugNameComboBox1.SelectedIndex < 0)
            {

                MessageBox.Show("You must select drug.", "Invalid Input",
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                valid = false;
            }


            return valid;

        }

        /// <summary>
        /// Copies a chosen route from 1 to 4 into currentHistory.Roa; any other value, such as the
        /// blank entry's, leaves Roa unchanged. The unboxing cast throws when SelectedValue is null
        /// or not an int, and the catch only logs it.
        /// </summary>
        private void ROAcomboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((int)ROAcomboBox1.SelectedValue == 1)
                {

                    currentHistory.Roa = 1;
                }
                if ((int)ROAcomboBox1.SelectedValue == 2)
                {

                    currentHistory.Roa = 2;
                }
                if ((int)ROAcomboBox1.SelectedValue == 3)
                {

                    currentHistory.Roa = 3;
                }
                if ((int)ROAcomboBox1.SelectedValue == 4)
                {

                    currentHistory.Roa = 4;
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        private void roaTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mirrors Delete: after a Yes answer it clears Canceled, sets status 0 and saves when
        /// Validation passes.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            DialogResult ret1 = MessageBox.Show("Are you sure that you want restore this history record ?\n[YES/NO]", "Sure?", MessageBoxButtons.YesNo);

            if (ret1 == DialogResult.Yes)
            {
                currentHistory.Canceled = false;
                currentHistory.Status = 0;

                if (Validation())
                {
                    save();

                    MessageBox.Show("History record was restored succesfly");
                }

            }
        }

        /// <summary>
        /// Submits nothing, so edits made through the bindings are not written to the database.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Raised by historyBindingSource when a bound value cannot be transferred; the exception
        /// message is inserted into the localized SAVE_HISTORY_ERROR text.
        /// </summary>
        private void historyBindingSource_DataError(object sender, BindingManagerDataErrorEventArgs e)
        {
            MessageBox.Show(string.Format(SybeTia.Core.MwPharm.LocalizedText.GetStringMain("SAVE_HISTORY_ERROR"), e.Exception.Message));
            
        }

        #region PROPERTIES

        /// <summary>
        /// Id the load handler looks up; 0 makes save insert currentHistory as a new row.
        /// </summary>
        public int HistoryId { get; set; }
        public int PaciId { get; set; }//person id


        public int DrugId { get; set; }
        /// <summary>
        /// A value of 2 applies the regimen values to a new record; the ShowForm overloads without
        /// a type argument set 0.
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// Regimen inputs copied into a new record only when Type is 2: Dose to Dose, Interval to
        /// Tint, Number to Ndos, ROA to Roa, subscription to Note and tinf to Tinf.
        /// </summary>
        public double Dose { get; set; }
        public double Interval { get; set; }
        public int Number { get; set; }
        public int ROA { get; set; }
        public string subscription { get; set; }
        public double tinf { get; set; }


        /// <summary>
        /// newRecordSendFromRegimen keeps DrugId when no history row exists;
        /// ExistingRecordSendFromHistory selects the load branch that binds the caller's object.
        /// </summary>
        public bool newRecordSendFromRegimen = false;
        public bool ExistingRecordSendFromHistory = false;

        /// <summary>
        /// historyListDrugId is applied to a new record only when NewHistoryFromHistoryScreen is
        /// true and the id is above zero.
        /// </summary>
        public bool NewHistoryFromHistoryScreen = false;
        public int historyListDrugId = 0;
        #endregion
    }
}
