/*
 * Runs dosing through the main form's static entry points: Advise, Recalculate and ExportModel,
 * plus the sensitivity graph. It works on a database seeded by the constructor and on the engine
 * shared through TActiveX.DosManX. Every test that calls Recalculate calls Advise first. The
 * resulting profiles are then read from that engine by regimen type through Profile. The
 * constructor initializes TActiveX before it starts the database, builds the main form and runs
 * each seed statement through Main.ExecuteSQLcommand. The "TActiveX" collection keeps other
 * classes that share that engine from running at the same time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using renneRen;
using SybeTia.Core.MwPharm;
using SybeTia.Data.MwPharm;
using SybeTia.WinForms.MwPharm;
using Xunit;
using ZedGraph;
using Main = SybeTia.WinForms.MwPharm.MwPharm;

namespace MwPharm.Tests
{
    [Collection("TActiveX")]
    public class DosageTests
    {
        // Patient 1; drug 1 with one compartment, CLm 2, fr 0.5, V1 30, targets 5-15 and a history of
        // 500 every 12 h four times; drug 2 with its targets only.
        public DosageTests()
        {
            TActiveX.Initialize(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            DataClasses1DataContext.DynamicConnectionString = TModelReader.ConString = TestDatabase.Start();
            // The main form is created, not shown, before Main.ExecuteSQLcommand runs the seed.
            new Main();
            foreach (string sql in new[] {
                "INSERT INTO Patients (FullName, Dob, Sex, Bw, Bh, Ccr, RenalFunction, Race, Canceled) VALUES ('Eva', '1970-05-01', 0, 70, 175, 80, 2, 0, 0)",
                "INSERT INTO Drugs (DrugName, DUnit, CUnit, Nc, Calc_PO, Calc_IM, Calc_IN, Calc_IF, Calc_IFS, doscav, logconc, logparm, kclmethode, kclmethode2, pdmodel, linkcomp, Canceled) VALUES ('A', 'mg', 'mg/L', 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0)",
                "INSERT INTO Drugs (DrugName, DUnit, CUnit, Nc, Calc_PO, Calc_IM, Calc_IN, Calc_IF, Calc_IFS, doscav, logconc, logparm, kclmethode, kclmethode2, pdmodel, linkcomp, Canceled) VALUES ('B', 'mg', 'mg/L', 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0)",
                "INSERT INTO ParameterValues (ParNO, ComNO, DrugId, Value, Sd, Status, Canceled) VALUES (1, 0, 1, 2, 0, 1, 0)",
                "INSERT INTO ParameterValues (ParNO, ComNO, DrugId, Value, Sd, Status, Canceled) VALUES (4, 0, 1, 0.5, 0, 1, 0)",
                "INSERT INTO ParameterValues (ParNO, ComNO, DrugId, Value, Sd, Status, Canceled) VALUES (5, 0, 1, 30, 0, 1, 0)",
                "INSERT INTO ConstantValues (ConNO, DrugId, Value, Canceled) VALUES (2, 1, 5, 0)",
                "INSERT INTO ConstantValues (ConNO, DrugId, Value, Canceled) VALUES (1, 1, 15, 0)",
                "INSERT INTO ConstantValues (ConNO, DrugId, Value, Canceled) VALUES (2, 2, 5, 0)",
                "INSERT INTO ConstantValues (ConNO, DrugId, Value, Canceled) VALUES (1, 2, 15, 0)",
                "INSERT INTO History (PatientId, DrugId, Status, DateTime, Dose, Roa, Ndos, Tint, Tinf, Canceled) VALUES (1, 1, 1, '2024-03-01 08:00', 500, 3, 4, 12, 0, 0)" })
                Main.ExecuteSQLcommand(sql);
        }

        /// <summary>
        /// The regimen object returned by Regimen is cast to IXProfile to read its Cmin and Cmax.
        /// </summary>
        static IXProfile Profile(TXRegType type)
        {
            return (IXProfile)TActiveX.DosManX.Dosage.Regimen(type);
        }

        [Fact]
        public void AdvisedRegimenKeepsProfileWithinTargets()
        {
            // On success Advise returns text that begins "Dl = ".
            Assert.StartsWith("Dl = ", Main.Advise(1, 1, 3, 0));
            TActiveX.DosManX.Dosage.CalcProf(TXRegType.rtIndGui);
            // The limits leave 0.01 of room around the 5 and 15 targets from ConstantValues.
            Assert.InRange(Profile(TXRegType.rtIndGui).Cmin, 4.99, 15);
            Assert.InRange(Profile(TXRegType.rtIndGui).Cmax, 5, 15.01);
        }

        [Fact]
        public void DrugWithoutParametersGivesTheProgramsMessage()
        {
            // Drug 2 has targets but no parameter rows, so Advise returns localized message 119
            // instead of advice.
            Assert.Equal(LocalizedText.GetStringMain("119"), Main.Advise(1, 2, 3, 0));
        }

        [Fact]
        public void RecalculatedProfileFollowsTheDose()
        {
            Main.Advise(1, 1, 3, 0);
            // The fifth argument is the interval; here 250 is given every 12 h, 4 times.
            Main.Recalculate(1, 250, 250, 4, 12, 0);
            double cmax = Profile(TXRegType.rtIndPlan).Cmax;
            Assert.Contains("Cmax", Main.Recalculate(1, 500, 500, 4, 12, 0));
            // The dose is doubled with all else the same, so Cmax must double, checked to six
            // decimal places.
            Assert.Equal(2 * cmax, Profile(TXRegType.rtIndPlan).Cmax, 6);
        }

        [Fact]
        public void ProfileOnTheReloadedEngineMatchesTheSharedEngine()
        {
            // Calc_IF is switched on for drug 1 before advising and recalculating with 1 as the
            // last argument.
            Main.ExecuteSQLcommand("UPDATE Drugs SET Calc_IF = 1 WHERE DrugId = 1");
            Main.Advise(1, 1, 1, 1);
            Main.Recalculate(1, 500, 500, 4, 12, 1);
            IXProfile shared = Profile(TXRegType.rtIndPlan);
            // The same regimen, recalculated on a reloaded engine, must give the same Cmin and
            // Cmax as the shared one.
            var reloaded = (IXProfile)WrapperClass.Regimen_Profile_Recalculate(true, 2, 1, 1, 500, 500, 4, 12, 1);
            Assert.Equal(new[] { shared.Cmin, shared.Cmax }, new[] { reloaded.Cmin, reloaded.Cmax });
            // With Dump.bin deleted from the working folder, the reloaded path is expected to
            // throw.
            File.Delete("Dump.bin");
            // Marking the warning as already shown keeps it from stopping the run before the
            // throw.
            Main.MessageWarningWasShown2 = true;
            Assert.ThrowsAny<Exception>(() => WrapperClass.Regimen_Profile_Recalculate(true, 2, 1, 1, 500, 500, 4, 12, 1));
        }

        [Fact]
        public void JelliffeClearanceFollowsBothCreatinineValues()
        {
            // Only the fourth argument changes between the two calls, 80 and then 160, while 120
            // stays fixed; CLcr must differ.
            WrapperClass.WrapperAutoreadPatient(1, TXRFunc.Jelliffe, TXRace.CAUCASIAN, 80, 120);
            double clcr = TActiveX.DosManX.Patient.CLcr;
            WrapperClass.WrapperAutoreadPatient(1, TXRFunc.Jelliffe, TXRace.CAUCASIAN, 160, 120);
            Assert.NotEqual(clcr, TActiveX.DosManX.Patient.CLcr);
        }

        [Fact]
        public void RegimenWithoutIntervalGivesTheProgramsMessage()
        {
            Main.Advise(1, 1, 3, 0);
            // An interval of 0 gives message 121; only its first line is compared.
            Assert.StartsWith(LocalizedText.GetStringMain("121").Split('\n')[0], Main.Recalculate(1, 500, 250, 4, 0, 0));
        }

        [Fact]
        public void ExportedModelHoldsHistoryDosesAndDrugParameters()
        {
            // ExportModel returns the file path; backslashes are turned into forward slashes
            // before the file is read.
            string text = File.ReadAllText(Main.ExportModel(1, 1).Replace('\\', '/'));
            // The search starts at [EVENTS], so the seeded history row must appear there, with its
            // date as dd-MM-yyyy HH:mm:ss, route Iinj, dose 500, 12 and 4, tab-separated.
            Assert.Contains("01-03-2024 08:00:00\tIinj\t\t500\t\t0\t\t12\t\t4", text.Substring(text.IndexOf("[EVENTS]")));
            // The population CLm 2 and V1 30 are written as Disp.CLm and Disp.V1d.
            Assert.Contains("Disp.CLm\t2\t\t", text);
            Assert.Contains("Disp.V1d\t30\t\t", text);
        }

        [Fact]
        public void SensitivityAnalysisOfTheTestModel()
        {
            // The analysis runs on the Virtual-M2 model under the program's Models folder.
            Main.SimulationOutputFile = TActiveX.AppPath + "\\Models\\Virtual-M2.mod";
            var graph = new SAGraph();
            // Load and then Start are invoked, in that order, on a form that is never shown.
            foreach (string handler in new[] { "SAGraph_Load", "btStart_Click" })
                typeof(SAGraph).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph, new object[] { null, EventArgs.Empty });
            Func<string, PointPairList> list = name => (PointPairList)typeof(SAGraph).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph);
            PointPairList c1 = list("listGraph_P1");
            // The expected count, last X and peak position of the first curve, and the sign of the
            // second, are fixed results for this model.
            Assert.Equal(97, c1.Count);
            Assert.Equal(48, c1.Last().X);
            Assert.Equal(36, c1.OrderBy(p => p.Y).Last().X);
            Assert.All(list("listGraph_P2").Where(p => p.X > 0), p => Assert.True(p.Y < 0));
        }
    }
}
