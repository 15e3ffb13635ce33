/*
 * Drives the WinForms dialogs for patients, drugs, history, parameters and concentration targets
 * against a seeded database, and checks what they save and show. Most forms are shown modeless
 * with Open and then driven by reflection, as their buttons would drive them: Call invokes a
 * non-public handler, Field reads a non-public field, and Type sets a box's text and validates the
 * form. Dialogs that have to run modally are driven by WinForms timers, whose Tick fires inside
 * the dialog's own message loop. Each test starts with the same seed: drug 1 'Genta' with CLm and
 * V1, and patient 1. The "TActiveX" collection keeps these tests from running alongside other
 * classes that share that static engine.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SybeTia.Core.MwPharm;
using SybeTia.Data.MwPharm;
using SybeTia.WinForms.MwPharm;
using Xunit;
using Main = SybeTia.WinForms.MwPharm.MwPharm;

namespace MwPharm.Tests
{
    // The dialogs are shown modeless and driven through their own handlers, as their buttons do.
    [Collection("TActiveX")]
    public class DialogTests
    {
        // Drug 1 'Genta' with population CLm 4 and V1 0.3, patient 1 'Eva' (70 kg, 175 cm)
        public DialogTests()
        {
            DataClasses1DataContext.DynamicConnectionString = TModelReader.ConString = TestDatabase.Start();
            TActiveX.Initialize(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // The main form is constructed but never shown; the seed SQL below runs through its
            // static dcx context.
            new Main();
            Main.dcx.ExecuteCommand("INSERT INTO Drugs (DrugName, DUnit, CUnit, Nc, Calc_PO, Calc_IM, Calc_IN, Calc_IF, Calc_IFS, doscav, logconc, logparm, kclmethode, kclmethode2, pdmodel, linkcomp, Canceled) VALUES ('Genta', 'mg', 'mg/L', 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0)");
            // Two population rows in one statement: ParNO 1 is CLm 4 and ParNO 5 is V1 0.3.
            Main.dcx.ExecuteCommand("INSERT INTO ParameterValues (ParNO, ComNO, DrugId, Value, Sd, Status, Canceled) VALUES (1, 0, 1, 4, 0, 1, 0), (5, 0, 1, 0.3, 0, 1, 0)");
            Main.dcx.ExecuteCommand("INSERT INTO Patients (Number, FullName, Dob, Sex, Bw, Bh, Ccr, RenalFunction, Race, Canceled) VALUES ('7', 'Eva', '1970-05-01', 1, 70, 175, 80, 1, 0, 0)");
        }

        /// <summary>
        /// Show raises the form's Load before it returns, so the dialog has filled its controls by
        /// the time a test starts driving it.
        /// </summary>
        static T Open<T>(T form) where T : Form { form.Show(); return form; }
        static object Call(object form, string name)
        {
            // Only non-public instance methods are searched; a name that matches none gives null,
            // and the Invoke below then throws.
            MethodInfo m = form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            // A method with parameters is called as an event handler with a null sender and
            // EventArgs.Empty. A parameterless one, such as Validation, gets no arguments, and its
            // return value is passed back.
            return m.Invoke(form, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }
        /// <summary>
        /// The value is cast to T, so asking for the wrong control type throws an
        /// InvalidCastException.
        /// </summary>
        static T Field<T>(object form, string name) { return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form); }
        /// <summary>
        /// ValidateChildren raises the validation events of the form's child controls, as leaving
        /// the box would, so handlers tied to those events see the typed text.
        /// </summary>
        static void Type(Form form, string box, string text) { Field<Control>(form, box).Text = text; form.ValidateChildren(); }
        /// <summary>
        /// Each use opens a new context, so reads see what the dialog saved and nothing cached by
        /// an earlier read.
        /// </summary>
        static DataClasses1DataContext Db { get { return DataClasses1DataContext.DynamicConnection(); } }

        [Fact]
        public void PatientStartsFromDefaultsSavesAndEdits()
        {
            // A new patient with only a name typed; the assertion shows the dialog filling 70 kg,
            // 175 cm and Sex 0 by default.
            var form = Open(new PatientSelection());
            Type(form, "fullNameTextBox", "Adam");
            Call(form, "OK_Click");
            Patient p = Db.Patients.Single(x => x.PatientId == form.PatientId);
            Assert.Equal(new object[] { "Adam", 70.0, 175.0, 0 }, new object[] { p.FullName, p.Bw, p.Bh, p.Sex });
            // Reopening with the saved PatientId edits that row; the check below expects the new
            // name on the same id.
            form = Open(new PatientSelection { PatientId = p.PatientId });
            Type(form, "fullNameTextBox", "Adam B");
            Call(form, "OK_Click");
            Assert.Equal("Adam B", Db.Patients.Single(x => x.PatientId == p.PatientId).FullName);
        }

        [Fact]
        public void PatientWithoutNameIsRefused()
        {
            var form = Open(new PatientSelection());
            PatientSelection.PatientMessage1WarningWasShown = true; // its message was shown once, so none blocks here
            // With the once-only message already marked as shown, Validation just returns false
            // for the empty name.
            Assert.False((bool)Call(form, "Validation"));
        }

        [Fact]
        public void RecalculateShowsTheEngineBsaForANewWeight()
        {
            var form = Open(new PatientSelection { PatientId = 1 });
            Field<TabControl>(form, "tcPatient").SelectedIndex = 1;
            Field<NumericUpDown>(form, "nudBw").Value = 90;
            // The timer's handler is called directly instead of waiting for the timer. After it
            // runs, the BSA label is recomputed and the new weight is already saved to the
            // database.
            Call(form, "timer1_Tick");
            // The expected text is the engine's BSA for 90 kg and 1.75 m, rounded to two places
            // and formatted in the current culture. The form holds 175 cm, so it has to pass the
            // height in metres.
            Assert.Equal(Math.Round(WrapperClass.WrappedPatBsa(90, 1.75), 2).ToString(), Field<Label>(form, "lbBSA").Text);
            Assert.Equal(90.0, Db.Patients.Single(x => x.PatientId == 1).Bw);
        }

        [Fact]
        public void PatientClinicalValuesLeaveTheirBoxesAndAreSaved()
        {
            var form = Open(new PatientSelection { PatientId = 1 });
            Field<TabControl>(form, "tcPatient").SelectedIndex = 1;
            Field<NumericUpDown>(form, "nudLiverf").Value = 80;
            Field<NumericUpDown>(form, "nudBh").Value = 180;
            Field<RadioButton>(form, "rbRaceYes").Checked = true;
            // ValidateChildren returns true only if no control's validation was cancelled.
            Assert.True(form.ValidateChildren());
            Call(form, "OK_Click");
            Patient p = Db.Patients.Single(x => x.PatientId == 1);
            // Race 1 comes from the Yes radio button; liver function and height come from their
            // up-down boxes.
            Assert.Equal(new object[] { 80.0, 180.0, 1 }, new object[] { p.Liverfunction, p.Bh, p.Race });
        }

        [Fact]
        public void PatientDerivedValuesFollowTheirInputs()
        {
            var form = Open(new PatientSelection { PatientId = 1 });
            Field<DateTimePicker>(form, "dobDateTimePicker").Value = new DateTime(1971, 5, 1);
            // Number2 follows the date of birth at once, as yyyyMMdd, without OK or validation.
            Assert.Equal("19710501", Field<Patient>(form, "currentPatient").Number2);
            Field<TabControl>(form, "tcPatient").SelectedIndex = 1;
            Field<ComboBox>(form, "renalfunctioncomboBox").SelectedIndex = 6;
            Field<NumericUpDown>(form, "nudUserClrEdit").Value = 60;
            // With renal function item 6 selected, the clearance label shows the value typed into
            // nudUserClrEdit. The text is parsed in the current culture and truncated, so 60
            // matches even if the label shows decimals.
            Assert.Equal(60, Math.Truncate(Convert.ToDouble(Field<Label>(form, "label3clcr2value").Text)));
        }

        [Fact]
        public void PatientOkOfClinicalDataKeepsTheDialogOpenWhenSavingFails()
        {
            var form = new PatientSelection { PatientId = 1 };
            // Both timers tick every 200 ms inside the modal loop of ShowDialog.
            using (Timer click = new Timer { Interval = 200, Enabled = true }, close = new Timer { Interval = 200, Enabled = true })
            {
                // The row is changed under the open dialog, so its save fails; the other timer closes the message.
                click.Tick += delegate
                {
                    // Stopped first so the click runs only once.
                    click.Stop();
                    Db.ExecuteCommand("UPDATE Patients SET Pathology = 'x' WHERE PatientId = 1");
                    // PerformClick does nothing unless the button can be selected, so the tab that
                    // holds btOK2 is brought forward first.
                    Field<TabControl>(form, "tcPatient").SelectedIndex = 1;
                    // This blocks while the failure message is up; meanwhile the close timer shuts
                    // it.
                    Field<Button>(form, "btOK2").PerformClick();
                    // Close on a modal dialog ends ShowDialog with Cancel, so Cancel proves that
                    // the failed OK did not close the dialog with another result.
                    form.Close();
                };
                // This timer never stops, so it closes every form that opens over the dialog while
                // it runs.
                close.Tick += delegate { Form top = Application.OpenForms.Cast<Form>().Last(); if (top != form) top.Close(); };
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }

        [Fact]
        public void ParametersCancelGivesCancel()
        {
            int drug = 1, patient = 1;
            using (Timer timer = new Timer { Interval = 200, Enabled = true })
            {
                timer.Tick += delegate { timer.Stop(); Field<Button>(Application.OpenForms.Cast<Form>().Last(), "btCancel").PerformClick(); };
                // ShowForm runs the dialog modally. The timer's Tick finds it as the last open
                // form and clicks its Cancel.
                Assert.Equal(DialogResult.Cancel, Parameters.ShowForm(ref drug, ref patient));
            }
        }

        [Fact]
        public void DrugSavesAndEdits()
        {
            var form = Open(new DrugEdit());
            Type(form, "drugNameTextBox1", "Vanco");
            // The seed holds drug 1, so this new drug is expected to get DrugId 2, which the next
            // line reopens.
            Call(form, "buttonOK_Click");
            form = Open(new DrugEdit { DrugId = 2 });
            Assert.Equal("Vanco", Field<Control>(form, "drugNameTextBox1").Text);
            Type(form, "ncTextBox", "2");
            Call(form, "buttonOK_Click");
            Assert.Equal(2, Db.Drugs.Single(x => x.DrugName == "Vanco").Nc);
            // No drug has id 99; the dialog still saves, and exactly one 'Amika' row results.
            form = Open(new DrugEdit { DrugId = 99 });
            Type(form, "drugNameTextBox1", "Amika");
            Call(form, "buttonOK_Click");
            Assert.Single(Db.Drugs.Where(x => x.DrugName == "Amika"));
        }

        [Fact]
        public void HistorySavesAndShowsItsRouteOnReopening()
        {
            var form = Open(new HistoryEdit { PaciId = 1, DrugId = 1, NewHistoryFromHistoryScreen = true, historyListDrugId = 1 });
            Type(form, "doseTextBox", "240");
            Type(form, "roaTextBox", "3");
            Type(form, "noteTextBox", "first");
            Call(form, "buttonOK_Click");
            // Single: this history row is the only one in the view.
            HistoryList h = Db.HistoryLists.Single();
            Assert.Equal(new object[] { "Genta", 1, 240.0, 3, "first" }, new object[] { h.DrugName, h.PatientId, h.Dose, h.Roa, h.Note });
            form = Open(new HistoryEdit { HistoryId = h.HistoryId, PaciId = 1 });
            // The Roa of 3 saved above reads back as "Injection" in the route box.
            Assert.Equal("Injection", Field<ComboBox>(form, "ROAcomboBox1").Text);
        }

        [Fact]
        public void ParametersFallBackToPopulationSaveUpdateAndClear()
        {
            var form = Open(new Parameters { DrugId = 1, PaciId = 1 });
            // Patient 1 has no individual V1, so the box shows the population value 0.3 from the
            // seed.
            Assert.Equal("0.3", Field<TextBox>(form, "tbV1").Text);
            Field<TextBox>(form, "tbV1").Text = "0.25";
            Field<TextBox>(form, "tbfr").Text = "0.9";
            Call(form, "button1_Click");
            Field<TextBox>(form, "tbV1").Text = "0.2";
            // An emptied fr box is saved too; the reopened form below shows fr blank and V1 at the
            // second value.
            Field<TextBox>(form, "tbfr").Text = "";
            Call(form, "button1_Click");
            form = Open(new Parameters { DrugId = 1, PaciId = 1 });
            Assert.Equal(new[] { "0.2", "" }, new[] { Field<TextBox>(form, "tbV1").Text, Field<TextBox>(form, "tbfr").Text });
        }

        [Fact]
        public void ConcentrationTargetsSaveAndClear()
        {
            var form = Open(new Concentration { DrugId = 1 });
            Field<TextBox>(form, "tbCmin").Text = "5";
            Field<TextBox>(form, "tbCmax").Text = "10";
            Call(form, "btSave_Click");
            // Clearing Cmin alone leaves the saved Cmax of 10, as the reopened form shows.
            Field<TextBox>(form, "tbCmin").Text = "";
            Call(form, "btSave_Click");
            form = Open(new Concentration { DrugId = 1 });
            Assert.Equal(new[] { "", "10" }, new[] { Field<TextBox>(form, "tbCmin").Text, Field<TextBox>(form, "tbCmax").Text });
        }
    }
}
