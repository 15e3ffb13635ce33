/*
 * Exercises the model manager ModManX through TActiveX. The tests cover writing, saving and
 * loading a model file, building and simulating a one-compartment dose, number writing under a
 * comma-decimal culture, the span of a patient with no events, and a build that fails on an
 * unknown class. Init points TActiveX at the test output folder. TModel writes objects and lines
 * into the engine's model file, Build makes the model from a TModel, and a SimOutput handler
 * collects time and concentration points while Simulate runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using mw_ModManX;
using SybeTia.Core.MwPharm;
using Xunit;

namespace MwPharm.Tests
{
    public class EngineModelTests
    {
        // Classes\ and Models\ are copied beside the program in the common output folder.
        static void Init() { TActiveX.Initialize(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')); }

        [Fact]
        public void ModelFileRoundTrip()
        {
            Init();
            TModel model = new TModel(null, null);
            TActiveX.ClearModel();
            model.WriteObject("Disp", "TDispA1Adv");
            model.WriteLine("SIMULATION", "Duration", "12");
            // The same key is written twice; the loaded file reads "24", so the second write
            // replaced the first.
            model.WriteLine("SIMULATION", "Duration", "24");
            // The leading backslash is joined to AppPath, which Init strips of any trailing
            // separator; the file lands in that folder.
            TActiveX.SaveModel("\\EngineModelTest.mod");
            TActiveX.ClearModel();
            // After ClearModel the key is gone and the default is returned.
            Assert.Equal("none", TActiveX.ModManX.ModFile.ReadString("SIMULATION", "Duration", "none"));
            TActiveX.LoadModel("\\EngineModelTest.mod");
            Assert.Equal("24", TActiveX.ModManX.ModFile.ReadString("SIMULATION", "Duration", "none"));
            TActiveX.ModManX.BuildModel(TCalcMode.cmSimulation, TCommand.cmdNone);
            Assert.True(TActiveX.SetSymbolState("V1d", "Disp", 1));
            // SetSymbolState returns false for a symbol the Disp object does not have.
            Assert.False(TActiveX.SetSymbolState("V9d", "Disp", 1));
        }

        [Fact]
        public void SimulateOneDoseFallsWithClOverV()
        {
            Init();
            TModel model = new TModel(1, 1) { nComp = 1 };
            model.symbolList.Add(TSymbol.Create("V1", 50, 0, 0, 0, false));
            model.symbolList.Add(TSymbol.Create("CLm", 5, 0, 0, 0, false));
            model.eventList.Add(new TEvent(new DateTime(2020, 1, 1, 8, 0, 0)) { dose = 500, roa = 3, tint = 10, ndos = 1 });
            model.Build(false);
            List<double[]> points = new List<double[]>();
            IXModManEvents_SimOutputEventHandler output = (int i, int type, ref bool stop) =>
                points.Add(new[] { TActiveX.ModManX.ModInfo.Tsim, TActiveX.ModManX.ModInfo.Symbols(TSymType.sdVariable, "C1", "Disp").Value });
            TActiveX.ModManX.SimOutput += output;
            TActiveX.ModManX.Simulate();
            TActiveX.ModManX.SimOutput -= output;
            // 100 outputs, with the last at t = 22.
            Assert.Equal(100, points.Count);
            // The first point is the dose over the volume: 500 / 50 = 10.
            Assert.Equal(500 / 50.0, points[0][1], 9);
            double[] last = points[99];
            Assert.Equal(22, last[0], 6);
            // One-compartment decay at CL/V = 5 / 50 = 0.1 per hour, so at t = 22 the level is
            // 10·e^-2.2 ≈ 1.108.
            Assert.Equal(10 * Math.Exp(-5 / 50.0 * last[0]), last[1], 6);
        }

        [Fact]
        public void DecimalCommaCultureWritesNumbersTheModelManagerReads()
        {
            Init();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // cs-CZ uses a comma as its decimal separator. Fractional values such as 50.5 and
                // 2.5 would be misread if the model file took that form.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
                TModel model = new TModel(1, 1) { nComp = 1 };
                model.symbolList.Add(TSymbol.Create("V1", 50.5, 0, 0, 0, false));
                model.symbolList.Add(TSymbol.Create("CLm", 5, 0, 0, 0, false));
                model.eventList.Add(new TEvent(new DateTime(2020, 1, 1, 8, 0, 0)) { dose = 2.5, roa = 3, tint = 10, ndos = 1 });
                model.Build(false);
                List<double[]> points = new List<double[]>();
                IXModManEvents_SimOutputEventHandler output = (int i, int type, ref bool stop) =>
                    points.Add(new[] { TActiveX.ModManX.ModInfo.Tsim, TActiveX.ModManX.ModInfo.Symbols(TSymType.sdVariable, "C1", "Disp").Value });
                TActiveX.ModManX.SimOutput += output;
                // The handler is removed in finally so a failed run leaves nothing attached to the
                // shared engine.
                try { TActiveX.ModManX.Simulate(); }
                finally { TActiveX.ModManX.SimOutput -= output; }
                // 2.5 / 50.5 ≈ 0.0495 is right only if both fractions survived the file.
                Assert.Equal(2.5 / 50.5, points[0][1], 9);
                Assert.Equal(22, points[99][0], 6);
            }
            finally
            {
                // The thread culture is restored even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void KnownPatientWithoutEventsStartsTodayAndSpansNoTime()
        {
            Init();
            // Formatted with the invariant culture to match the dd-MM-yyyy date written to the
            // model file.
            string today = DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
            new TModel(1, 1) { nComp = 1, birthDate = new DateTime(1970, 5, 1) }.Build(false);
            // With no events the simulation Duration is "0".
            Assert.Equal("0", TActiveX.ModManX.ModFile.ReadString("SIMULATION", "Duration", "none"));
            TActiveX.SaveModel("\\EngineModelTest.mod");
            // The start time Sys.Toff is today's date followed by a space and the time.
            Assert.Contains("Sys.Toff\t" + today + " ", File.ReadAllText(Path.Combine(TActiveX.AppPath, "EngineModelTest.mod")));
        }

        [Fact]
        public void UnknownClassFailsToBuild()
        {
            Init();
            TActiveX.ClearModel();
            new TModel(null, null).WriteObject("Disp", "TNoSuchClass");
            // TNoSuchClass names no known class, so BuildModel throws a COMException.
            Assert.Throws<COMException>(() => TActiveX.ModManX.BuildModel(TCalcMode.cmSimulation, TCommand.cmdNone));
        }
    }
}
