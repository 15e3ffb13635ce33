/*
 * Checks the data layer against a test database: entities saved through the LINQ to SQL context,
 * and the static TModelReader, which fills a TModel from the drug, parameter, patient and history
 * tables. The constructor points both DataClasses1DataContext and TModelReader at the connection
 * string from TestDatabase.Start. It then seeds drug 'A' with one population parameter, and the
 * tests rely on that drug getting DrugId 1. xUnit builds a new instance for each test, so the seed
 * runs before every test. The "Database" collection keeps these tests from running in parallel
 * with others in that collection.
 */
using System;
using System.Linq;
using SybeTia.Core.MwPharm;
using SybeTia.Data.MwPharm;
using Xunit;

namespace MwPharm.Tests
{
    [Collection("Database")]
    public class DataTests
    {
        /// <summary>
        /// Used to seed and insert rows. Values are read back through a second context so they come
        /// from the database and not from the objects this context already tracks.
        /// </summary>
        readonly DataClasses1DataContext db;

        // Drug 1 'A' with population CLm 2
        public DataTests()
        {
            // The context and TModelReader keep separate connection strings, so both are set; the
            // third test changes only the reader's.
            DataClasses1DataContext.DynamicConnectionString = TModelReader.ConString = TestDatabase.Start();
            db = DataClasses1DataContext.DynamicConnection();
            db.ExecuteCommand("INSERT INTO Drugs (DrugName, DUnit, CUnit, Nc, Calc_PO, Calc_IM, Calc_IN, Calc_IF, Calc_IFS, doscav, logconc, logparm, kclmethode, kclmethode2, pdmodel, linkcomp, Canceled) VALUES ('A', 'mg', 'mg/L', 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0)");
            // The row has no PatientId, so it is a population value: ParNO 1 is the CLm of 2 named
            // above.
            db.ExecuteCommand("INSERT INTO ParameterValues (ParNO, ComNO, DrugId, Value, Sd, Status, Canceled) VALUES (1, 0, 1, 2, 0, 1, 0)");
        }

        [Fact]
        public void EntitiesGetTheirIdentitiesAndReadBackThroughTheView()
        {
            var p = new Patient { FullName = "Eva", Dob = new DateTime(1970, 5, 1), Sex = 1, Bw = 70 };
            db.Patients.InsertOnSubmit(p);
            // The patient is submitted on its own first so that p.PatientId holds its generated
            // identity before the history row uses it as a foreign key.
            db.SubmitChanges();
            var h = new History { PatientId = p.PatientId, DrugId = 1, Status = 1, DateTime = new DateTime(2024, 3, 1, 8, 0, 0), Dose = 500, Roa = 3 };
            db.Histories.InsertOnSubmit(h);
            db.SubmitChanges();
            // A fresh context, so the Bw and the view row below are what the database returns, not
            // objects cached by db.
            var other = DataClasses1DataContext.DynamicConnection();
            Assert.Equal(70.0, other.Patients.Single(x => x.PatientId == p.PatientId).Bw);
            // The HistoryList view row carries the drug and patient names beside the history
            // values, here 'A' from the seed and 'Eva' from the insert above.
            var row = other.HistoryLists.Single(x => x.HistoryId == h.HistoryId);
            Assert.Equal(new object[] { "A", "Eva", 500.0, 3 }, new object[] { row.DrugName, row.FullName, row.Dose, row.Roa });
        }

        [Fact]
        public void ModelReaderTakesIndividualOverPopulationAndOnlyGivenDoses()
        {
            db.ExecuteCommand("INSERT INTO Patients (FullName, Dob, Sex, Canceled) VALUES ('Eva', '1970-05-01', 1, 0)");
            // An individual CLm of 3 for patient 1, next to the seeded population value 2.
            db.ExecuteCommand("INSERT INTO ParameterValues (ParNO, ComNO, DrugId, PatientId, Value, Sd, Status, Canceled) VALUES (1, 0, 1, 1, 3, 0, 1, 0)");
            db.ExecuteCommand("INSERT INTO History (PatientId, DrugId, Status, DateTime, Dose, Canceled) VALUES (1, 1, 1, '2024-03-01 08:00', 500, 0)");
            // Status 0 and a Conc instead of a Dose: a measured level, which the assertion expects
            // ReadEvents to leave out.
            db.ExecuteCommand("INSERT INTO History (PatientId, DrugId, Status, DateTime, Conc, Canceled) VALUES (1, 1, 0, '2024-03-01 16:00', 6.5, 0)");
            var m = new TModel(1, 1);
            TModelReader.ReadDrug(m);
            // Population parameters are read before individual ones; the assertion expects CLm to
            // hold the individual 3 and CLm_ to keep the population 2.
            TModelReader.ReadParms(m, 0);
            TModelReader.ReadIndParms(m, 0);
            TModelReader.ReadEvents(m);
            Assert.Equal(new object[] { "A", 3.0, 2.0, 500.0, 1 }, new object[] { m.drugName, m.Symbol("CLm").value, m.Symbol("CLm_").value, m.eventList.Single().dose, TModelReader.FirstDrugInHistory(1) });
        }

        [Fact]
        public void ModelReaderGivesBackItsConnectionsToAPoolOfOne()
        {
            TActiveX.Initialize(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            db.ExecuteCommand("INSERT INTO Patients (FullName, Dob, Sex, Bw, Bh, Ccr, Canceled) VALUES ('Eva', '1970-05-01', 1, 70, 175, 80, 0)");
            db.ExecuteCommand("INSERT INTO History (PatientId, DrugId, Status, DateTime, Dose, Canceled) VALUES (1, 1, 1, '2024-03-01 08:00', 500, 0)");
            // Max Pool Size=1 and Connect Timeout=2 apply to the reader's string only. If a reader
            // kept its connection open, the next open would wait for the pool and fail after about
            // two seconds.
            TModelReader.ConString += ";Max Pool Size=1;Connect Timeout=2";
            var m = new TModel(1, 1);
            TModelReader.ReadPatient(m);
            TModelReader.ReadEvents(m);
            Assert.Equal(1, TModelReader.FirstDrugInHistory(1));
            // The second call succeeds only if the first gave its connection back to the one-slot
            // pool.
            Assert.Equal(1, TModelReader.FirstDrugInHistory(1));
            Assert.Equal(new object[] { "Eva", 1 }, new object[] { m.patName, m.eventList.Count });
        }
    }
}
