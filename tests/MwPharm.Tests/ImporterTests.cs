/*
 * Imports two drug records and two patient records from text files written to a fresh temporary
 * folder, then reads the results back through the data context. The import is driven by calling
 * the importer form's private click handlers through reflection. The constructor points both the
 * data context and the model reader at the test database and aims the importer at that folder.
 * Every test imports drugs before patients. Further tests clean the tables, remove a duplicate
 * import, or run an export program from the same folder.
 */
using System;
using System.IO;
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
    /// <summary>
    /// Test classes in the Database collection run one after another, so their imports never
    /// overlap in the shared database.
    /// </summary>
    [Collection("Database")]
    public class ImporterTests
    {
        /// <summary>
        /// xunit builds a new instance for every test, so each test gets its own importer and its
        /// own temporary folder.
        /// </summary>
        readonly Importer imp = new Importer();
        readonly DataClasses1DataContext db;

        public ImporterTests()
        {
            DataClasses1DataContext.DynamicConnectionString = TModelReader.ConString = TestDatabase.Start();
            // Constructed only for what its constructor does; the instance is not kept.
            new Main();
            db = DataClasses1DataContext.DynamicConnection();
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "GEN330.TXT"), Drug("Gentamicin", "80") + Drug("Vancomycin", "1000"));
            File.WriteAllText(Path.Combine(dir, "NAW330.TXT"), Patient("101", "Jan de Wit", "Gentamicin") + Patient("102", "Ann O'Neil", "Vancomycin"));
            // Writes the importer's private foldername field so the handlers work on the two files
            // just written here.
            typeof(Importer).GetField("foldername", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(imp, dir);
        }

        /// <summary>
        /// Joins the fields into one quoted, comma-separated line ending in CRLF, so Q("a", "b")
        /// gives "a","b" and Q("") gives "" alone on a line.
        /// </summary>
        static string Q(params string[] f) { return "\"" + string.Join("\",\"", f) + "\"\r\n"; }

        // A GEN330.TXT record of 20 lines: header, name, date, reference/units/diluent, doses, Nc and flags,
        // constants 1-5, fu/fd/Eec, fm, constants 6-9, settings, ComNO 1-3 parameters, Pd lines, three skipped
        static string Drug(string name, string dose)
        {
            // The dose line holds the dose and "2" + dose, so "80" yields the doses 80 and 280.
            return Q("1", " ", "0") + Q(name) + Q("19980101") + Q("Ref. Pharm 1998", "mg", "450") + Q(dose, "2" + dose, " ")
                + Q("2", "1", "0", "1", "0", "1") + Q("12", "2", "", "", "") + Q("0.9", "0.05", "", "") + Q("") + Q("")
                + Q("1", "0", "1", "2", "0") + Q("4.5", "1.2", "", "", "", "", "0.3", "", "0.25", "0.05")
                + Q("") + Q("") + Q("") + Q("") + Q("", "", "", "", "", "", "", "", "3", "1") + Q("") + Q("") + Q("");
        }

        // A NAW330.TXT record: header, identity, measurements, drug, parm line, 15 kinetic values, pat line,
        // history count and lines, blank line
        static string Patient(string number, string name, string drug)
        {
            // Of the two history lines, the first is a dose at 08:00 and the one starting with x
            // is a measured level of 6.5 at 16:00.
            return Q("7", " ", "") + Q(number, name, "03/15/1950", "Main St 1", "1234AB", "Delft", "Dr A", "Dr B", "W3", "12")
                + Q("F", "70", "175", "80", "1.1", "none") + Q(drug) + Q("1", "0", "2", "0") + Q("5.5", "", "", "", "0.3") + Q("")
                + Q("2") + Q("", "01/02/2020", "08:00", "80", "1", "3", "8", "0.5", "0", "70")
                + Q("x", "01/02/2020", "16:00", "", "", "", "", "", "6.5") + "\r\n";
        }

        void Click(string handler)
        {
            // Passes a null sender and empty arguments, as a button click would; an exception in
            // the handler arrives wrapped in TargetInvocationException.
            typeof(Importer).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(imp, new object[] { null, EventArgs.Empty });
        }

        void ImportTwice()
        {
            // Drugs come before patients in each pass, since each patient record names its drug.
            for (int i = 0; i < 2; i++) { Click("btImportDOSdrugs_Click"); Click("btImportDOSpatients_Click"); }
        }

        [Fact]
        public void DrugsImportWithDosesTargetsAndPopulationParameters()
        {
            Click("btImportDOSdrugs_Click");
            var d = db.Drugs.Single(x => x.DrugName == "Gentamicin");
            Assert.Equal(new object[] { new DateTime(1900, 1, 1), "Ref. Pharm 1998", "mg", "", 2, 1, 0, 1, 2, 3, 1 },
                new object[] { d.LastModified, d.Reference, d.DUnit, d.CUnit, d.Nc, d.Calc_PO, d.Calc_IM, d.doscav, d.kclmethode, d.pdmodel, d.linkcomp });
            Assert.Equal(new[] { 80.0, 280 }, db.Dosages.Where(x => x.DrugId == d.DrugId).Select(x => x.Dose).ToArray());
            // Blank constants are not stored: "12" and "2" become constants 1 and 2, and the 450
            // from the reference line becomes constant 10.
            Assert.Equal(new[] { "1:12", "2:2", "10:450" }, db.ConstantValues.Where(x => x.DrugId == d.DrugId).ToList().Select(x => x.ConNO + ":" + x.Value));
            // Rows without a patient are population values, read as value and Sd pairs: 4.5/1.2 is
            // parameter 1, pairs 2 and 3 are blank, 0.3 without Sd is parameter 4 and 0.25/0.05
            // parameter 5, all for ComNO 1, while the 0.9/0.05 line becomes parameter 101 with
            // ComNO 0.
            Assert.Equal(new[] { "1/1:4.5~1.2", "4/1:0.3~", "5/1:0.25~0.05", "101/0:0.9~0.05" }, db.ParameterValues.Where(x => x.DrugId == d.DrugId && x.PatientId == null)
                .OrderBy(x => x.ParNO).ToList().Select(x => x.ParNO + "/" + x.ComNO + ":" + x.Value + "~" + x.Sd));
            Assert.Equal(2, db.Drugs.Count());
        }

        [Fact]
        public void PatientsImportWithParametersAndHistory()
        {
            ((CheckBox)imp.Controls["cbSuffix"]).Checked = true;
            Click("btImportDOSdrugs_Click");
            Click("btImportDOSpatients_Click");
            // With cbSuffix checked the stored name gets [Imported] appended, and the apostrophe
            // from the file is dropped.
            var p = db.Patients.Single(x => x.FullName == "Ann ONeil[Imported]");
            // Sex F is stored as 1, and RecNUM takes the 7 from the record's header line.
            Assert.Equal(new object[] { "102", new DateTime(1950, 3, 15), 1, 70.0, 175.0, 80.0, 1.1, "none", 2, false, "102", 7 },
                new object[] { p.Number, p.Dob, p.Sex, p.Bw, p.Bh, p.Ccr, p.Ccr2, p.Pathology, p.parmkclmethode, p.Canceled, p.Number2, p.RecNUM });
            int drug = db.Drugs.Single(x => x.DrugName == "Vancomycin").DrugId;
            // Patient values are stored by position with blanks skipped, so 5.5 is parameter 1 and
            // 0.3 parameter 5, both with an empty Sd.
            Assert.Equal(new[] { "1:5.5~", "5:0.3~" }, db.ParameterValues.Where(x => x.PatientId == p.PatientId && x.DrugId == drug)
                .OrderBy(x => x.ParNO).ToList().Select(x => x.ParNO + ":" + x.Value + "~" + x.Sd));
            var h = db.Histories.Where(x => x.PatientId == p.PatientId && x.DrugId == drug).OrderBy(x => x.HistoryId).ToList();
            Assert.Equal(new object[] { 1, new DateTime(2020, 1, 2, 8, 0, 0), 80.0, 1, 3, 8.0, 0.5, 70.0, 0, new DateTime(2020, 1, 2, 16, 0, 0), 6.5 },
                new object[] { h[0].Status, h[0].DateTime, h[0].Dose, h[0].Roa, h[0].Ndos, h[0].Tint, h[0].Tinf, h[0].Bw, h[1].Status, h[1].DateTime, h[1].Conc });
        }

        [Fact]
        public void SecondImportThenRemoveDuplicatesLeavesOneCopy()
        {
            ImportTwice();
            Click("button2_Click");
            // Three constants per drug, four population parameters per drug and two histories per
            // patient give 6, 8 and 4, so only one copy of the doubled import is left.
            Assert.Equal(6, db.ConstantValues.Count());
            Assert.Equal(8, db.ParameterValues.Count(x => x.PatientId == null));
            var h = db.Histories.OrderBy(x => x.HistoryId).ToList();
            Assert.Equal(4, h.Count);
            // The earliest history is the dose line, which carries no level.
            Assert.Null(h[0].Conc);
        }

        [Fact]
        public void ExportToolRunsFromTheChosenFolder()
        {
            string dir = (string)typeof(Importer).GetField("foldername", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(imp);
            // A shell script stored under the program name; it creates exported beside itself, so
            // that file appears only if the program in this folder ran.
            File.WriteAllText(Path.Combine(dir, "DUMPDAT.EXE"), "#!/bin/sh\ntouch \"$(dirname \"$0\")/exported\"\n");
            // WriteAllText leaves the file without execute permission, and waiting for chmod keeps
            // it from racing the click.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "DUMPDAT.EXE")).WaitForExit();
            Click("btExportData_Click");
            Assert.True(File.Exists(Path.Combine(dir, "exported")));
        }

        [Fact]
        public void CleanEmptiesTablesAndReseeds()
        {
            ImportTwice();
            Click("button1_Click_1");
            foreach (string t in new[] { "History", "Patients", "ConstantValues", "ParameterValues", "Doses", "Drugs" })
                Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM " + t).Single());
            Click("btImportDOSdrugs_Click");
            Click("btImportDOSpatients_Click");
            // The double import had already used four drug and four patient identities, so a
            // lowest ID of 2 after re-import shows the identity counters were reset, not just the
            // rows deleted.
            Assert.Equal(2, db.Drugs.Min(x => x.DrugId));
            Assert.Equal(2, db.Patients.Min(x => x.PatientId));
        }
    }
}
