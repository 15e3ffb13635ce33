/*
 * Tests the dosing engine XDosMan directly, with no database: body surface and BMI, creatinine
 * clearance methods, a dose calculation held within targets, the error for a zero V1, and saving
 * and loading a regimen. Model replaces TActiveX.DosManX with a fresh engine. It then hands the
 * engine, through DosingParms, a one-compartment TModel with the given V1, CLm 4 and Cmin and Cmax
 * targets of 5 and 15. The "TActiveX" collection keeps other classes from changing that static
 * engine while these tests run.
 */
using System.IO;
using System.Runtime.InteropServices;
using renneRen;
using SybeTia.Core.MwPharm;
using Xunit;

namespace MwPharm.Tests
{
    [Collection("TActiveX")]
    public class EngineDosingTests
    {
        static TModel Model(double v1)
        {
            // A fresh engine on each call, so no state is left over from an earlier test on the
            // shared static.
            TActiveX.DosManX = new XDosMan();
            var m = new TModel(null, 1) { nComp = 1, hasTargets = true, canDose = true };
            m.symbolList.AddRange(new[] { TSymbol.Create("V1", v1, 0, 0, 0, false), TSymbol.Create("CLm", 4, 0, 0, 0, false),
                TSymbol.Create("Cmin", 5, 0, 0, 0, false), TSymbol.Create("Cmax", 15, 0, 0, 0, false) });
            m.DosingParms();
            return m;
        }

        [Fact]
        public void PatientBsaAndBmi()
        {
            // 70 kg and 1.75 m give a BSA of 1.85 and a BMI of 70 / 1.75² = 22.86, which is 22.9
            // to one decimal place.
            Assert.Equal(1.85, WrapperClass.WrappedPatBsa(70, 1.75), 2);
            Assert.Equal(22.9, WrapperClass.WrappedPatBmi(70, 1.75), 1);
        }

        [Theory]
        [InlineData(TXRFunc.Ckd_Epi)]
        [InlineData(TXRFunc.Cockcroft_Gault)]
        [InlineData(TXRFunc.Jelliffe)]
        public void ClcrFallsAsCreatinineRises(TXRFunc f)
        {
            TActiveX.DosManX = new XDosMan();
            IXPatient p = TActiveX.DosManX.Patient;
            p.RFunc = f;
            // Creatinine is set as 80 scaled by p.CrCor and later as 160 scaled the same way.
            // CalcParms runs after each change, before CLcr is read.
            p.Ccr = 80 * p.CrCor;
            TActiveX.DosManX.CalcParms();
            double normal = p.CLcr;
            p.Ccr = 160 * p.CrCor;
            TActiveX.DosManX.CalcParms();
            // Doubling creatinine must cut clearance to at most 80% of the first value while
            // leaving it above 0.1, for each method.
            Assert.InRange(p.CLcr, 0.1, normal * 0.8);
        }

        [Fact]
        public void CalcDosProfileLiesWithinTargets()
        {
            Model(30);
            IXDosage dos = TActiveX.DosManX.Dosage;
            dos.CalcDos(true);
            dos.CalcProf(TXRegType.rgtDaily);
            // The profile is read from the daily regimen that CalcProf has just filled.
            var prof = (IXProfile)dos.Regimen(TXRegType.rgtDaily);
            Assert.InRange(prof.Cmin, 5, 15);
            Assert.InRange(prof.Cmax, prof.Cmin, 15);
        }

        [Fact]
        public void DrugWithoutV1FailsCalculation()
        {
            TModel m = Model(0);
            m.AddRegimen();
            // With V1 0, AddRegimen reports "(CALC_ERR)" in ErrMsg rather than throwing.
            Assert.Contains("(CALC_ERR)", m.ErrMsg);
            var ex = Assert.Throws<COMException>(() => TActiveX.DosManX.Dosage.CalcDos(true));
            // ComError maps the COM error code to the parameter index, which must be PAR_V1.
            Assert.Equal((int)TXParmIndex.PAR_V1, TActiveX.ComError(ex.ErrorCode));
        }

        [Fact]
        public void SaveAndLoadKeepRegimen()
        {
            Model(30);
            XRegimen r = TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan);
            r.Dm = 250;
            r.Tint = 12;
            string file = Path.GetTempFileName();
            TActiveX.DosManX.Save(file);
            // A separate engine loads the file, so the checked values come from the saved file
            // rather than from the live engine.
            XDosMan loaded = new XDosMan();
            loaded.Load(file);
            File.Delete(file);
            Assert.Equal(250, loaded.Dosage.Regimen(TXRegType.rtIndPlan).Dm);
            Assert.Equal(12, loaded.Dosage.Regimen(TXRegType.rtIndPlan).Tint);
            Assert.Equal(30, loaded.Drug.NormParm.V1);
        }
    }
}
