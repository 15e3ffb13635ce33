/*
 * Connects the application's patient, drug and dosage records to the XDosMan pharmacokinetic
 * dosing engine. Patients and doses are read through DataClasses1DataContext, and the stored
 * integer codes are turned into engine enums for renal method, race, sex and route. The engine
 * then receives patient, drug-parameter and settings values and is asked for doses, practical
 * doses and concentration profiles. Small body-size helpers use a throwaway engine per call, while
 * dose work goes through the shared TActiveX.DosManX engine or through the file "Dump.bin".
 * WrappedDrugConsRegimen and later recalculations write that file, and Regimen_Profile_Recalculate
 * reads it back when automat is not 1, so a regimen must be built and saved before it can be
 * recalculated from the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MwPharmProperties = SybeTia.WinForms.MwPharm.Properties;
using SybeTia.Data.MwPharm;
using renneRen;
using ZedGraph;
namespace SybeTia.Core.MwPharm
{
    /// <summary>
    /// Holds the engine helpers as static members, plus two instance members (the string fmt
    /// overload and PrintProfile) and the je_fitting field, which need an instance.
    /// </summary>
    class WrapperClass
    {
        public WrapperClass() { }
        /// <summary>
        /// Process-wide flag: once a CalcPracDos failure in WrappedAUTOREADER has been handled,
        /// later failures show no message. Nothing in this class sets it back to false.
        /// </summary>
        public static bool onlyOneWarningMessageAboutROA = false;
        /// <summary>
        /// Process-wide flag that limits the "no dosage units" warning in
        /// setAvailableDosagesInSettings to the first time it arises, whether or not the message
        /// was actually shown.
        /// </summary>
        public static bool onlyOneWarningMessageAboutDoassingMissing = false;
        public static bool vstup_ze_sekce_patient = false;
        /// <summary>
        /// defined enums with parameter values
        /// </summary>
        public enum EnumParameterValues
        {
            /// <summary>
            /// The values are grouped by hundreds: 1–15 hold the clearance, volume and absorption
            /// parameters, 101–104 the fractions, 201–208 the effect parameters, and 301–305 the
            /// remaining ones. Code that stores or compares these numbers depends on the explicit
            /// values, not on the order of the names.
            /// </summary>
            CLm = 1,
            Km = 2,
            Vmax = 3,
            fr = 4,
            V1 = 5,
            CL12 = 6,
            V2 = 7,
            CL13 = 8,
            V3 = 9,
            ka_po = 10,
            F_po = 11,
            t0_po = 12,
            k_im = 13,
            F_im = 14,
            t0_im = 15,
            fu = 101,
            fd = 102,
            fm = 103,
            Eec = 104,
            EC50 = 201,
            gamma = 202,
            ke0 = 203,
            Emax = 204,
            E0 = 205,
            lambda = 206,
            pNmax = 207,
            pN0 = 208,
            C0 = 301,
            D0o = 302,
            D0i = 303,
            TimeWeight = 304,
            gammaSD = 305
        }
        /// <summary>
        /// defined enums of ROA by  Oral,Infusion_R,Infusion_S,Injection and Intramuscular
        /// </summary>
        public enum EnumROA
        {
            /// <summary>
            /// The implicit values 0–4 follow the same order as the codes in getROA_ByNumber: 0 is
            /// oral ("EV"), 1 "IF", 2 "IFS", 3 "IN" and 4 "IM".
            /// </summary>
            Oral,
            Infusion_R,
            Infusion_S,
            Injection,
            Intramuscular
        }
        /// <summary>
        /// defined enums of ROA by  Injection,Infusion_R,Infusion_S and Oral
        /// </summary>
        public enum EnumROA2
        {
            /// <summary>
            /// Numbered in a different order from EnumROA, so a cast between the two enums pairs
            /// members by number, not by name: EnumROA.Oral (0) becomes EnumROA2.Injection (0).
            /// </summary>
            Injection = 0,
            Infusion_R = 1,
            Infusion_S = 2,
            Oral = 3
        }
        /// <summary>
        /// defined enums true and false
        /// </summary>
        public enum TrueFalse
        {
            True = 1,
            False = 0
        }
        
        public bool je_fitting = false;
        
        
        public static void Print(string s)
        {
        }

        public static void Println(string s)
        {
        }

        /*=============================================================================
        KTx_Fmt - format string
        =============================================================================*/
        public string fmt(string s, int width)
        {
            // Right-aligns a short string and cuts a long one down to width. For example, ("abc",
            // 5) gives "  abc" and ("abcdef", 3) gives "abc". A string exactly width long comes
            // back whole through Substring.
            if (s.Length < width)
                return s.PadLeft(width);
            else
                return s.Substring(0, width);
        }

        public static string fmt(double num, int width, int prec)
        {
            // The "n" format adds group separators from the current culture and prec decimals.
            // PadLeft only widens, so a longer result is not cut: 1234.5 with width 6 and prec 2
            // gives "1,234.50" under an English culture, which is 8 characters.
            return num.ToString("n" + prec).PadLeft(width);
        }

        /*=============================================================================
        KTx_PrintRegimen - print regimen
        =============================================================================*/
        public static void PrintRegimen(IXRegimen Regimen, XDosMan DosMan)
        {
            int s;
            // The dose unit comes from the database of the engine passed in, so the figures are
            // labelled in that engine's unit.
            string DoseUnit = ((IXUnitInfo)((IXDatabase)((IXDosMan)DosMan).Database).UnitInfo).DoseUnit;
            // Grams get three decimals and every other unit gets none. A 0.5 g dose prints as "
            // 0.500", while 500 mg prints as "   500".
            if (DoseUnit == "g") s = 3; else s = 0;
            string rs = Regimen.Name;
            string rDl = fmt(Regimen.Dl, 6, s) + " (" + DoseUnit + ")";
            string rDm = fmt(Regimen.Dm, 6, s) + " (" + DoseUnit + ")";
            string rTint = fmt(Regimen.Tint, 5, 1) + " (h)";
            string rNdos = fmt(Regimen.Ndos, 3, 0) + " (-)";
            Println(rs + ": Dl = " + rDl + ",  Dm = " + rDm + ",  Tint = " + rTint
                    + ",  Ndos = " + rNdos);
        }

        /*=============================================================================
        KTx_PrintProfile - print profile
        =============================================================================*/
        public void PrintProfile(IXProfile Profile)
        {

            // A fresh engine is made only to read the concentration unit. The Cmin, Cmax and pSS
            // figures all come from the Profile argument.
            IXDosMan DosMan = new XDosManClass();
            string ConcUnit = ((IXUnitInfo)((IXDatabase)((IXDosMan)DosMan).Database).UnitInfo).ConcUnit;
            if (ConcUnit == null)
                ConcUnit = "-";
            string ps = Profile.Name;
            string pCmin = fmt(Profile.Cmin, 6, 2) + " (" + ConcUnit + ")";
            string pCmax = fmt(Profile.Cmax, 6, 2) + " (" + ConcUnit + ")";
            string ppSS = fmt(Profile.pSS, 6, 2) + " (%)";
            Println(ps + ": Cmin = " + pCmin + ",  Cmax = " + pCmax + ",  pSS = " + ppSS);
        }

        public static void WrappedModManLoadClasses(string filename)
        {
            try
            {
                // Shows the given file name in a message box; an exception thrown while showing it
                // is reported in a second box.
                MessageBox.Show(filename);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
        }

        public static void WrappedModManLoadModel(string filename)
        {
            try
            {
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
            }
        }

        public static void WrappedModManBuildModel(int calc_fast, int cmd_auto)
        {
        }

        public static void WrappedModManSimulate()
        {
        }

        public static double WrappedPatBsa(int patID)
        {
            DataClasses1DataContext db = DataClasses1DataContext.DynamicConnection();
            db = DataClasses1DataContext.DynamicConnection();

            // Looks up the patient row by ID. First() throws InvalidOperationException when no
            // patient has that ID, and that exception reaches the caller.
            var Patients = from q in db.Patients
                           where q.PatientId == patID
                           select q;
            SybeTia.Data.MwPharm.Patient currentPatient = Patients.First();

            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            //Convert.ToDouble -> for aplication with ms and mysql for server DB
            Patient.Bw = Convert.ToDouble(currentPatient.Bw);
            // The stored height is divided by 100 before the engine gets it, so a stored 175
            // becomes 1.75, which is the scale of the 1.75 default used in WrappedAUTOREADER.
            Patient.Bh = Convert.ToDouble(currentPatient.Bh / 100.0);
            // Bsa is only read after CalcParms has derived it from the weight and height just set.
            Patient.CalcParms();

            // Rounded to two decimals, for example 1.7342 becomes 1.73. The overload that takes
            // weight and height returns the value unrounded.
            return System.Math.Round(Patient.Bsa, 2);
        }


        /// <summary>
        /// Same calculation as the ID overload, but Bh is passed to the engine exactly as given,
        /// with no division by 100 and no rounding of the result.
        /// </summary>
        public static double WrappedPatBsa(double Bw, double Bh)
        {            
            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            Patient.Bw = Bw;
            Patient.Bh = Bh;         
            Patient.CalcParms();

            return Patient.Bsa;
        }

        public static double WrappedPatBmi(double Bw, double Bh)
        {
            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            Patient.Bw = Bw;
            Patient.Bh = Bh;
            Patient.CalcParms();

            return Patient.Bmi;
        }

        /// <summary>
        /// The sex flag works the opposite way from the stored patient code: false means female and
        /// true means male here, while in getCurrentPatientSex a stored 1 means female.
        /// </summary>
        public static double WrappedPatLbm(double Bw, double Bh, bool sex)
        {
            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            Patient.Bw = Bw;
            Patient.Bh = Bh;

            if (!sex)
            {
                Patient.Sex = TXSex.stFemale;
            }
            else
            {
                Patient.Sex = TXSex.stMale;
            }
            Patient.CalcParms();

            return Patient.Lbm;
        }

        /// <summary>
        /// Fills a fresh engine patient, lets CalcParms derive creatinine clearance, and returns it
        /// scaled by body surface area. RFunc and Race take the same codes as
        /// getCurrentRenalMethodByNumber and getCurrentRaceByNumber. An unmatched code here leaves
        /// the value the new engine started with, instead of choosing a default.
        /// </summary>
        public static double WrappedPatCLcr(double Bw, double Bh, bool sex, double Pcr, double Ccr, double Ccr2, double dt, int RFunc, int Race, double Age, double LF, double VF)
        {
            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            Patient.Bw = Bw;
            Patient.Bh = Bh;
            Patient.Age = Age;

            if (!sex)
            {
                Patient.Sex = TXSex.stFemale;
            }
            else
            {
                Patient.Sex = TXSex.stMale;
            }

            // Both creatinine values are multiplied by the engine's CrCor factor. That factor is
            // read from the patient object before CalcParms runs for this patient.
            Patient.Ccr = Ccr * Patient.CrCor;
            Patient.Ccr0 = Ccr2 * Patient.CrCor;
            Patient.dt = dt;
            Patient.LF = LF;
            Patient.VF = VF;
            
            Console.WriteLine(Convert.ToString(Patient.dt));
            // select RFunc            
            if ((RFunc == 0))
            {
                // Codes 0–7 choose the renal method in the same order as
                // getCurrentRenalMethodByNumber.
                Patient.RFunc = TXRFunc.Rfnone;
            }

            if ((RFunc == 1))
            {
                Patient.RFunc = TXRFunc.Ckd_Epi;
            }

            if ((RFunc == 2))
            {
                Patient.RFunc = TXRFunc.Cockcroft_Gault;
            }

            if ((RFunc == 3))
            {
                Patient.RFunc = TXRFunc.Cockcroft_Gault_Ethnic;
            }

            if ((RFunc == 4))
            {
                Patient.RFunc = TXRFunc.Jelliffe;
            }

            if ((RFunc == 5))
            {
                Patient.RFunc = TXRFunc.Jelliffe_Eth_Age30;
            }

            if ((RFunc == 6))
            {
                Patient.RFunc = TXRFunc.Jelliffe_Eth_Age50;
            }

            if ((RFunc == 7))
            {
                Patient.RFunc = TXRFunc.Jelliffe_Eth;
            }
            //select Race
            if ((Race == 0))
            {
                // Codes 0, 1 and 2 choose white, black and unspecified.
                Patient.Race = TXRace.stWhite;
            }

            if ((Race == 1))
            {
                Patient.Race = TXRace.stBlack;
            }

            if ((Race == 2))
            {
                Patient.Race = TXRace.stUnspec;
            }
            Patient.CalcParms();

            // Worked example: a CLcr of 6 gives 6 × 1000 / 60 = 100, and with a Bsa of 1.73 the
            // result is 173.
            return Patient.CLcr * 1000.0 / 60.0 * Patient.Bsa;
        }

        /// <summary>
        /// Sets only the height and reads Age back straight away; CalcParms is not called first.
        /// </summary>
        public static double WrappedPatAge(double Bh)
        {
            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            Patient.Bh = Bh;

            return Patient.Age;
        }

        public static string AgeCounting(System.DateTime Dob)
        {
            if (DateTime.Now.Month < Dob.Month || (DateTime.Now.Month == Dob.Month && DateTime.Now.Day < Dob.Day))
            {
                // The year difference minus one is negative only when the birth year is the
                // current year. That case falls through and returns "0".
                if ((DateTime.Now.Year - Dob.Year - 1 >= 0))
                {
                    return Convert.ToString(DateTime.Now.Year - Dob.Year - 1);
                }

                return Convert.ToString(DateTime.Now.Year - Dob.Year);
            }
            else
            {
                return Convert.ToString(DateTime.Now.Year - Dob.Year);
            }
        }

        /// <summary>
        /// Uses the same patient set-up and code mappings as WrappedPatCLcr, without dt, LF and VF,
        /// and returns the plasma creatinine that CalcParms derives.
        /// </summary>
        public static double WrappedPatPcr(double Bw, double Bh, double Age, bool sex,  double Ccr, double Ccr2, int RFunc, int Race)
        {
            XDosMan DosMan = new XDosManClass();
            IXPatient Patient = ((IXDosMan)DosMan).Patient;

            Patient.Bw = Bw;
            Patient.Bh = Bh;
            Patient.Age = Age;

            if (!sex)
            {
                Patient.Sex = TXSex.stFemale;
            }
            else
            {
                Patient.Sex = TXSex.stMale;
            }

            Patient.Ccr = Ccr * Patient.CrCor;
            Patient.Ccr0 = Ccr2 * Patient.CrCor;
            
            // select RFunc            
            if ((RFunc == 0))
            {
                Patient.RFunc = TXRFunc.Rfnone;
            }

            if ((RFunc == 1))
            {
                Patient.RFunc = TXRFunc.Ckd_Epi;
            }

            if ((RFunc == 2))
            {
                Patient.RFunc = TXRFunc.Cockcroft_Gault;
            }

            if ((RFunc == 3))
            {
                Patient.RFunc = TXRFunc.Cockcroft_Gault_Ethnic;
            }

            if ((RFunc == 4))
            {
                Patient.RFunc = TXRFunc.Jelliffe;
            }

            if ((RFunc == 5))
            {
                Patient.RFunc = TXRFunc.Jelliffe_Eth_Age30;
            }

            if ((RFunc == 6))
            {
                Patient.RFunc = TXRFunc.Jelliffe_Eth_Age50;
            }

            if ((RFunc == 7))
            {
                Patient.RFunc = TXRFunc.Jelliffe_Eth;
            }
            //select Race
            if ((Race == 0))
            {
                Patient.Race = TXRace.stWhite;
            }

            if ((Race == 1))
            {
                Patient.Race = TXRace.stBlack;
            }

            if ((Race == 2))
            {
                Patient.Race = TXRace.stUnspec;
            }

            Patient.CalcParms();

            return Patient.Pcr;
        }

        /// <summary>
        /// definition string literal for Route of Administration - ROA
        /// </summary>
        public static string getROA_ByNumber(double roa_number)
        {
            // A number outside 0–4, including a fraction such as 1.5 (the comparisons are exact),
            // leaves the default "IN".
            string currentROA = "IN";

            if (roa_number == 0)
            {
                currentROA = "EV";
            }

            if (roa_number == 1)
            {
                currentROA = "IF";
            }

            if (roa_number == 2)
            {
                currentROA = "IFS";
            }

            if (roa_number == 3)
            {
                currentROA = "IN";
            }

            if (roa_number == 4)
            {
                currentROA = "IM";
            }

            return currentROA;
        }

        public static TXRoaType getROAtype_ByName(string roa_name)
        {
            // Names are matched exactly and are case-sensitive. "EV" and "PO" both give staOral,
            // and any name not listed, including null, keeps staInjection.
            TXRoaType currentROAtype = TXRoaType.staInjection;

            if (roa_name == "EV")
            {
                currentROAtype = TXRoaType.staOral;
            }

            if (roa_name == "IF")
            {
                currentROAtype = TXRoaType.staInfusionR;
            }

            if (roa_name == "IFS")
            {
                currentROAtype = TXRoaType.staInfusionS;
            }

            if (roa_name == "IN")
            {
                currentROAtype = TXRoaType.staInjection;
            }

            if (roa_name == "PO")
            {
                currentROAtype = TXRoaType.staOral;
            }

            if (roa_name == "IM")
            {
                currentROAtype = TXRoaType.staOral;
            }

            return currentROAtype;
        }

        public static string getROA_ByType(TXRoaType roa_type)
        {
            // Oral comes back as "PO" rather than the "EV" that getROA_ByNumber uses.
            // getROAtype_ByName reads both as staOral, so either string leads to the same route
            // type. Any type not listed gives "IN".
            string roaType = "IN";

            if (roa_type == TXRoaType.staOral)
            {
                roaType = "PO";
            }

            if (roa_type == TXRoaType.staInfusionR)
            {
                roaType = "IF";
            }

            if (roa_type == TXRoaType.staInfusionS)
            {
                roaType = "IFS";
            }

            if (roa_type == TXRoaType.staInjection)
            {
                roaType = "IN";
            }

            return roaType;
        }
        
        /// <summary>
        /// definition currentRenalMethodsByNumber index for objekt Patient.RFunc
        /// </summary> 

        public static TXRFunc getCurrentRenalMethodByNumber(int rf_number)
        {
            // An unmatched number gives Ckd_Epi, so a stored code outside 0–7 is still treated as
            // a valid method.
            TXRFunc currentRenalMethod = TXRFunc.Ckd_Epi;

            if (rf_number == 0)
            {
                currentRenalMethod = TXRFunc.Rfnone;
            }

            if (rf_number == 1)
            {
                currentRenalMethod = TXRFunc.Ckd_Epi;
            }

            if (rf_number == 2)
            {
                currentRenalMethod = TXRFunc.Cockcroft_Gault;
            }

            if (rf_number == 3)
            {
                currentRenalMethod = TXRFunc.Cockcroft_Gault_Ethnic;
            }

            if (rf_number == 4)
            {
                currentRenalMethod = TXRFunc.Jelliffe;
            }

            if (rf_number == 5)
            {
                currentRenalMethod = TXRFunc.Jelliffe_Eth_Age30;
            }

            if (rf_number == 6)
            {
                currentRenalMethod = TXRFunc.Jelliffe_Eth_Age50;
            }

            if (rf_number == 7)
            {
                currentRenalMethod = TXRFunc.Jelliffe_Eth;
            }

            return currentRenalMethod;
        }

        public static TXRace getCurrentRaceByNumber(int Race)
        {
            // Any code other than 1 or 2 gives stWhite.
            TXRace currentRace = TXRace.stWhite;

            if (Race == 0)
            {
                currentRace = TXRace.stWhite;
            }

            if (Race == 1)
            {
                currentRace = TXRace.stBlack;
            }

            if (Race == 2)
            {
                currentRace = TXRace.stUnspec;
            }

            return currentRace;
        }

        /// <summary>
        /// Only a stored 1 means female; every other value, including unexpected codes, is treated
        /// as male.
        /// </summary>
        public static TXSex getCurrentPatientSex(SybeTia.Data.MwPharm.Patient currentPatient)
        {
            if (currentPatient.Sex == 1)
            {
                return TXSex.stFemale;
            }
            else
            {
                return TXSex.stMale;
            }
        }

        /// <summary>
        /// Fills the shared engine for one patient with fixed choices: drug 1, one compartment,
        /// route "IN", targets 8.0 and 18.0, zero infusion, peak and trough times, individual data,
        /// and no kinetics-only mode.
        /// </summary>
        public static void WrapperAutoreadPatient(int patID, TXRFunc RenalFunction, TXRace Race, double ccr, double ccr2)
        {

            int DrugID = 1;
            WrappedAUTOREADER(patID, DrugID, 1, "IN", RenalFunction, Race, 8.0, 18.0, 0, 0, 0, ccr, ccr2, true, false);           
        }

        /// <summary>
        /// Loads the drug model, sets up the shared TActiveX.DosManX engine, fills in the patient,
        /// and, when individual is true or kinetics is false, calculates the dose and then the
        /// practical dose for the rtIndGui regimen. Results stay in the shared engine for later
        /// calls, which read them from there.
        /// </summary>
        public static void WrappedAUTOREADER(int patID, int drugID, int Ncomp, string ROA, TXRFunc RenalFunction, TXRace Race, double Cmin, double Cmax, double Tinf, double Tpeak, double Ttrough, double ccr, double ccr2, bool individual, bool kinetics)
        {
            try
            {
                //********************************************
                //Load data for tmodel
                //********************************************                
                TModel tmodel = new TModel(patID, drugID);
                // The compartment count is written before the model is read and written again
                // afterwards. Whatever value ReadModel stores there, DosingParms sees the caller's
                // Ncomp.
                tmodel.nComp = Ncomp;
                // A failure while reading the model goes to the catch below, which shows the drug
                // error; no dose is calculated from a partial model.
                TModelReader.ReadModel(tmodel, individual);

                tmodel.nComp = Ncomp;
                tmodel.DosingParms();

                // From here on the shared engine is changed, so any caller that reads
                // TActiveX.DosManX sees these targets and settings.
                IXDosMan DosMan = TActiveX.DosManX;
                //********************************************
                //Load data for tdosing
                //********************************************                
                DosMan.Settings.Targets.Cmin = Cmin;
                DosMan.Settings.Targets.Cmax = Cmax;
                DosMan.Settings.pSSdos = MwPharmProperties.Settings.Default.pssdos;
                // Slots 1–7 of the time units get 2, 4, 6, 8, 12, 24 and 48, the same values
                // WrappedDrugConsRegimen gives its own engine.
                DosMan.Settings.set_TimeUnits(1, 2.0);
                DosMan.Settings.set_TimeUnits(2, 4.0);
                DosMan.Settings.set_TimeUnits(3, 6.0);
                DosMan.Settings.set_TimeUnits(4, 8.0);
                DosMan.Settings.set_TimeUnits(5, 12.0);
                DosMan.Settings.set_TimeUnits(6, 24.0);
                DosMan.Settings.set_TimeUnits(7, 48.0);

                // A failure while loading doses only shows a message; set-up goes on with whatever
                // dose units the settings already hold.
                try
                {
                    setAvailableDosagesInSettings(AvailableDosages(drugID), DosMan.Settings);
                }
                catch (Exception e)
                {                                        
                    System.Windows.Forms.MessageBox.Show("NO DOSAGES found" , e.Message.ToString());
                }
                
                // set RenalFunction
                try
                {
                    // Renal method and race go to both the engine patient and the model. An error
                    // here is shown and set-up goes on.
                    DosMan.Patient.RFunc = RenalFunction;
                    tmodel.SetRFunc(RenalFunction);
                    tmodel.SetRace(Race);
                }
                catch (Exception e)
                {                    
                    System.Windows.Forms.MessageBox.Show("Error during settings DosManX", e.Message.ToString());
                }

                DosMan.Settings.Tpeak = Tpeak;
                DosMan.Settings.Ttrough = Ttrough;

                tmodel.SetRoute(ROA);

                // Reset clears the patient that was set up above, so the renal method is set again
                // straight after it.
                DosMan.Patient.Reset();
                DosMan.Patient.RFunc = RenalFunction;

                // Evaluates to true only when individual is false and kinetics is true. In that
                // case a fixed default patient (55 years, 70 kg, 1.75 m, female, creatinine 70
                // scaled by CrCor) is used instead of the database record.
                if (!(individual || !kinetics))
                {
                    //DefaultPatientData
                    IXPatient pat = TActiveX.DosManX.Patient;
                    pat.Age = 55.0;
                    pat.Bw = 70.0;
                    pat.Bh = 1.75;
                    pat.Ccr = 70.0 * TActiveX.DosManX.Patient.CrCor;
                    pat.Sex = TXSex.stFemale;                    
                    pat.CalcParms();
                    
                }
                else
                {
                    //PatientData               
                    var db = DataClasses1DataContext.DynamicConnection();
                    db = DataClasses1DataContext.DynamicConnection();

                    var Patients = from q in db.Patients
                                   where q.PatientId == patID
                                   select q;
                    // Throws when the patient ID is missing. The exception goes to the outer
                    // catch, which skips the rest of the set-up.
                    Patient currentPatient = Patients.First();

                    //Convert.ToDouble -> for aplication with ms and mysql for server DB
                    TActiveX.DosManX.Patient.Bw = Convert.ToDouble(currentPatient.Bw);
                    // Height is divided by 100, as in WrappedPatBsa.
                    TActiveX.DosManX.Patient.Bh = Convert.ToDouble(currentPatient.Bh / 100.0);
                    TActiveX.DosManX.Patient.Sex = getCurrentPatientSex(currentPatient);
                    // The age in whole years from AgeCounting is parsed back to a number.
                    TActiveX.DosManX.Patient.Age = Convert.ToDouble(AgeCounting(currentPatient.Dob));
                    // The time value dt is fixed at 24 for a patient read from the database.
                    TActiveX.DosManX.Patient.dt = 24.0;
                }

                // For Jelliffe the first creatinine ccr becomes the earlier value Ccr0 and ccr2 the
                // new Ccr.
                if ((RenalFunction == TXRFunc.Jelliffe))
                {
                    TActiveX.DosManX.Patient.Ccr0 = ccr * TActiveX.DosManX.Patient.CrCor;
                    TActiveX.DosManX.Patient.Ccr = ccr2 * TActiveX.DosManX.Patient.CrCor;
                }
                else
                {
                    // Every other method uses only the first value, and ccr2 is ignored.
                    TActiveX.DosManX.Patient.Ccr = ccr * TActiveX.DosManX.Patient.CrCor;
                }

                // This is the same test as the database branch above, so CalcParms here finishes
                // the record-based patient before the engine parameters and dose are calculated.
                if (individual || !kinetics)
                {
                    TActiveX.DosManX.Patient.CalcParms();
                    TActiveX.DosManX.CalcParms();
                    tmodel.SetRoute(ROA);
                    TActiveX.DosManX.Dosage.CalcDos(true);
                }

                tmodel.SetRoute(ROA);
            }
            catch (Exception e)
            {
                // Any failure in the steps above ends up here and shows the localized message 119,
                // but only if that warning is enabled in the settings.
                if (MwPharmProperties.Settings.Default.ShowOtherDrugErrorWarning)
                {
                    MessageBox.Show(LocalizedText.GetStringMain("119"), e.Message.ToString());
                }
            }

            // This runs outside the try above, so the practical dose is still attempted when the
            // set-up failed part way through.
            if (individual || !kinetics)
            {
                try
                {
                    TActiveX.DosManX.Dosage.CalcPracDos(TXRegType.rtIndGui);
                }
                catch (Exception e)
                {
                    // After the first failure, later failures are silent for the rest of the
                    // process, even if the message itself was switched off in the settings.
                    if (WrapperClass.onlyOneWarningMessageAboutROA == false)
                    {
                        if (MwPharmProperties.Settings.Default.ShowWarningMessagePMethods)
                        {                          
                            MessageBox.Show(String.Format(LocalizedText.GetStringMain("118"), e.Message.ToString()));
                        }

                        WrapperClass.onlyOneWarningMessageAboutROA = true;
                    }

                }
            }
        }



        /// <summary>
        /// With param 1, the shared engine is filled through WrappedAUTOREADER using the renal
        /// method and race stored for the patient. With any other value, a new engine is built from
        /// the explicit drug parameters. Both paths save the engine to "Dump.bin", which
        /// Regimen_Profile_Recalculate loads later.
        /// </summary>
        public static XDosMan WrappedDrugConsRegimen(int param, int patID, int drugID, byte ncomp, double clm, double clr, double v1, double cl12, double v2, double cl13, double v3, double Cmin, double Cmax, double Tinf, double ROA, double fd, double Tpeak, double Ttrough, double ccr, double ccr2, bool individual, bool kinetics)
        {
            var db = DataClasses1DataContext.DynamicConnection();
            db = DataClasses1DataContext.DynamicConnection();

            var Patients = from q in db.Patients
                           where q.PatientId == patID
                           select q;
            // Throws when the patient ID does not exist, before either path starts.
            Patient currentPatient = Patients.First();

            if (param == 1)
            {
                // The stored codes go through Convert.ToInt16 and then the number mappers, so a
                // code outside the known range falls back to Ckd_Epi or stWhite.
                WrappedAUTOREADER(patID, drugID, ncomp, getROA_ByNumber(ROA), getCurrentRenalMethodByNumber(Convert.ToInt16(currentPatient.RenalFunction)), getCurrentRaceByNumber(Convert.ToInt16(currentPatient.Race)), Cmin, Cmax, Tinf, Tpeak, Ttrough, ccr, ccr2, individual, kinetics);

                try
                {
                    // A failed save is only written to the console. The returned engine still
                    // holds the results, but "Dump.bin" may then hold an older state.
                    TActiveX.DosManX.Save("Dump.bin");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }

                return TActiveX.DosManX;
            }
            else
            {
                // A new engine that is separate from TActiveX.DosManX. Each handle below is taken
                // from it once and then used to fill it.
                XDosMan DosMan = new XDosManClass();

                IXPatient rt_pat = ((IXDosMan)(DosMan)).Patient;
                IXDrugParm rt_parm = ((IXDrug)((IXDosMan)(DosMan)).Drug).NormParm;
                IXSettings rt_set = ((IXDosMan)(DosMan)).Settings;
                IXTargets rt_targ = ((IXSettings)((IXDosMan)(DosMan)).Settings).Targets;
                IXDosage rt_dos = ((IXDosMan)(DosMan)).Dosage;
                IXRegimen rt_reg = ((IXDosage)((IXDosMan)(DosMan)).Dosage).Regimen(TXRegType.rtIndGui);

                // The stored creatinine is scaled by CrCor, and the scaled value is used whatever
                // renal method follows.
                rt_pat.Ccr = Convert.ToDouble(currentPatient.Ccr) * rt_pat.CrCor;

                rt_pat.RFunc = getCurrentRenalMethodByNumber(Convert.ToInt16(currentPatient.RenalFunction));
                rt_pat.Race = getCurrentRaceByNumber(Convert.ToInt16(currentPatient.Race));

                rt_pat.Bw = Convert.ToDouble(currentPatient.Bw);
                rt_pat.Bh = Convert.ToDouble(currentPatient.Bh / 100.0);
                rt_pat.Sex = getCurrentPatientSex(currentPatient);

                // Age comes from the date of birth, and dt is fixed at 24 as in WrappedAUTOREADER.
                rt_pat.Age = Convert.ToDouble(AgeCounting(currentPatient.Dob));

                // zjištění Dt
                rt_pat.dt = 24.0;

                // CalcParms runs on the patient before any drug parameters are set.
                rt_pat.CalcParms();

                // Read Drug  
                rt_parm.Ncomp = ncomp;

                // The clearances and volumes go to the drug's NormParm. The engine's error message
                // below lists which of them each compartment count needs.
                rt_parm.CLm = clm;
                rt_parm.CLr = clr;
                rt_parm.V1 = v1;
                rt_parm.fd = fd;

                rt_parm.CL12 = cl12;
                rt_parm.V2 = v2;

                rt_parm.CL13 = cl13;
                rt_parm.V3 = v3;

                // Settings
                setAvailableDosagesInSettings(AvailableDosages(drugID), rt_set);

                // Besides writing this engine's settings, setAvailableDosagesInSettings also
                // writes the doses into the shared engine's settings.
                rt_set.set_TimeUnits(1, 2.0);
                rt_set.set_TimeUnits(2, 4.0);
                rt_set.set_TimeUnits(3, 6.0);
                rt_set.set_TimeUnits(4, 8.0);
                rt_set.set_TimeUnits(5, 12.0);
                rt_set.set_TimeUnits(6, 24.0);
                rt_set.set_TimeUnits(7, 48.0);
              
                rt_targ.Cmin = Cmin;
                rt_targ.Cmax = Cmax;
                // ROA codes 0–3 choose oral, rapid infusion, slow infusion and injection. Code 4
                // and any other value leave the regimen's route as the new engine set it.
                if ((ROA == 0))
                {
                    rt_reg.Roa = TXRoaType.staOral;
                }

                if ((ROA == 1))
                {
                    rt_reg.Roa = TXRoaType.staInfusionR;
                }

                if ((ROA == 2))
                {
                    rt_reg.Roa = TXRoaType.staInfusionS;
                }

                if ((ROA == 3))
                {
                    rt_reg.Roa = TXRoaType.staInjection;
                }

                // The infusion time is set for every route, not only the infusion routes.
                rt_reg.Tinf = Tinf;

                try
                {
                    // Engine parameters, then the dose, then the practical dose for rtIndGui. Each
                    // step needs the one before it.
                    DosMan.CalcParms();
                    rt_dos.CalcDos(true);
                    rt_dos.CalcPracDos(TXRegType.rtIndGui);
                }
                catch (Exception e)
                {
                    // The required-parameter message is shown at most once per process, using a
                    // flag kept on the MwPharm form class. Later failures are silent.
                    if (SybeTia.WinForms.MwPharm.MwPharm.MessageWarningWasShown != true)
                    {
                        MessageBox.Show("Here the following parameters are required for Calculation - one compartment model:CLm,fr,V1; two compartment model: cl12,v2; three compartment model: cl13,v3 \n\n\n" + e.Message.ToString());
                        SybeTia.WinForms.MwPharm.MwPharm.MessageWarningWasShown = true;
                    }
                }

                int i = 0;
                // Passes regimen types 0 through 9 (ten in all) to PrintRegimen, even after a
                // failed calculation.
                for (; !(i > 9); i++)
                {
                    WrapperClass.PrintRegimen(rt_dos.Regimen((TXRegType)i), DosMan);
                }

                try
                {
                    DosMan.Save("Dump.bin");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }

                // Returns the local engine. The shared TActiveX.DosManX is changed on this path
                // only through its dose-unit settings.
                return DosMan;
            }
        }

        /// <summary>
        /// Returns every stored dose for the drug in query order. It returns an empty array when
        /// the drug has none, and null, after a message, when the query throws.
        /// </summary>
        public static double[] AvailableDosages(int drugID)
        {
            try
            {
                var db = DataClasses1DataContext.DynamicConnection();
                db = DataClasses1DataContext.DynamicConnection();

                var dosage = from dos in db.Dosages
                             where dos.DrugId == drugID
                             select dos.Dose;

                // Materializing the list runs the query, so a database error is raised inside this
                // try.
                List<double> melon = dosage.ToList();

                double[] result = melon.ToArray();

                return result;
            }
            catch (Exception e)
            {
                MessageBox.Show("No available dosages found " + e);
                return null;
            }
        }

        // Settings - moved to separated function
        //Setting all  available dosages
        //set_DoseUnits
        public static IXSettings setAvailableDosagesInSettings(double[] ds, IXSettings Settings)
        {
            // Writes the doses into dose-unit slots starting at 1, in both the shared engine's
            // settings and the settings passed in. {250, 500} fills slot 1 with 250 and slot 2
            // with 500. When the passed settings are the shared engine's own, each slot is written
            // twice with the same value.
            Boolean someDosagesWereFound = false;

            if (ds != null)
            {
                for (int X = 0; X <= ds.Length - 1; X++)
                {
                    TActiveX.DosManX.Settings.set_DoseUnits(X + 1, ds[X]);
                    Settings.set_DoseUnits(X + 1, ds[X]);
                    someDosagesWereFound = true;
                }

                // An empty array leaves the flag false and raises the same once-only warning as
                // null.
                if (someDosagesWereFound == false)
                {
                    if (WrapperClass.onlyOneWarningMessageAboutDoassingMissing == false)
                    {
                        if (MwPharmProperties.Settings.Default.ShowWarningMessageIfNoDosageUnits)
                        {
                            MessageBox.Show(String.Format(LocalizedText.GetStringMain("120")));
                        }
                        
                        WrapperClass.onlyOneWarningMessageAboutDoassingMissing = true;
                    }
                }
            }
            //If no dosages were found => error
            else
            {
                if (WrapperClass.onlyOneWarningMessageAboutDoassingMissing == false)
                {
                    if (MwPharmProperties.Settings.Default.ShowWarningMessageIfNoDosageUnits)
                    {
                        MessageBox.Show(String.Format(LocalizedText.GetStringMain("120")));
                    }

                    WrapperClass.onlyOneWarningMessageAboutDoassingMissing = true;
                }
            }


            // The same settings object that was passed in is returned.
            return Settings;
        }

        /// <summary>
        /// With automat 1, the shared engine's regimen is read (and written first when used is
        /// true). Otherwise the engine saved in "Dump.bin" is loaded, the patient is refreshed from
        /// the database, the plan regimen gets the new values, and the profile of the chosen
        /// regimen is recalculated and saved back. In both paths param 1–6 chooses rtIndPlan,
        /// rtIndGui, rtCmax1L, rtCmax1H, rtCmin1L or rtCmin1H, and any other value chooses
        /// rtIndGui.
        /// </summary>
        public static IXRegimen Regimen_Profile_Recalculate(bool used, int automat, int param, int patID, double Dl, double Dm, int Ndos, double Tint, double Tinf)
        {
            if ((automat == 1))
            {
                // Only the plan regimen is written, and no profile is recalculated on this path.
                // The returned regimen holds whatever the shared engine last calculated, plus
                // these values.
                if (used == true)
                {
                    TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan).Dl = Dl;
                    TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan).Dm = Dm;
                    TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan).Ndos = Ndos;
                    TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan).Tint = Tint;
                    TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan).Tinf = Tinf;

                    // The pSSdos setting is read again from the application settings, so a change
                    // made since the last calculation takes effect.
                    TActiveX.DosManX.Settings.pSSdos = MwPharmProperties.Settings.Default.pssdos;
                }

                if ((param == 1))
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndPlan);
                }
                else if ((param == 2))
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndGui);
                }
                else if ((param == 3))
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtCmax1L);
                }
                else if ((param == 4))
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtCmax1H);
                }
                else if ((param == 5))
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtCmin1L);
                }
                else if ((param == 6))
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtCmin1H);
                }
                else
                {
                    return TActiveX.DosManX.Dosage.Regimen(TXRegType.rtIndGui);
                }
            }
            else
            {
                XDosMan DosMan = new XDosManClass();

                try
                {
                    // If loading fails, the error reaches the caller; nothing is calculated on a
                    // default engine and the dump is not overwritten.
                    DosMan.Load("Dump.bin");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    throw;
                }

                // The pSSdos setting from the application settings replaces the value stored in
                // the dump.
                DosMan.Settings.pSSdos = MwPharmProperties.Settings.Default.pssdos;

                // .............. Read dosage ...................
                IXDosage rt_dos = DosMan.Dosage;
                // The patient's CrCor is read through this handle when the creatinine value is
                // scaled below.
                IXPatient rt_pat = DosMan.Patient;

                // The six regimen handles are taken before the patient is refreshed. They are the
                // objects that get returned and that CalcProf updates.
                IXRegimen rt_reg_HO = DosMan.Dosage.Regimen(TXRegType.rtIndPlan);
                IXRegimen rt_reg_CIR = DosMan.Dosage.Regimen(TXRegType.rtIndGui);

                IXRegimen rt_reg_ROW_HO_ising = DosMan.Dosage.Regimen(TXRegType.rtCmax1L);
                IXRegimen rt_reg_HO_IR = DosMan.Dosage.Regimen(TXRegType.rtCmax1H);

                IXRegimen rt_reg_ROW_HO_ising_zav = DosMan.Dosage.Regimen(TXRegType.rtCmin1L);
                IXRegimen rt_reg_HO_IR_zav = DosMan.Dosage.Regimen(TXRegType.rtCmin1H);

                // read patient ... 
                var db = DataClasses1DataContext.DynamicConnection();
                db = DataClasses1DataContext.DynamicConnection();

                var Patients = from q in db.Patients
                               where q.PatientId == patID
                               select q;
                // Throws when the patient ID does not exist. This happens after the dump was
                // loaded but before anything is saved.
                Patient currentPatient = Patients.First();

                // The body values are replaced from the current database record, with height
                // divided by 100. A stored sex of 1 means female, as in getCurrentPatientSex. The
                // renal method and race stored in the dump are left as they are.
                DosMan.Patient.Bw = Convert.ToDouble(currentPatient.Bw);
                DosMan.Patient.Bh = Convert.ToDouble(currentPatient.Bh / 100.0);
                DosMan.Patient.Age = Convert.ToDouble(AgeCounting(currentPatient.Dob));

                if (currentPatient.Sex == 1)
                {
                    DosMan.Patient.Sex = TXSex.stFemale;
                }
                else
                {
                    DosMan.Patient.Sex = TXSex.stMale;
                }

                // Creatinine is scaled by CrCor, and CalcParms then derives the patient values the
                // profile depends on.
                DosMan.Patient.Ccr = Convert.ToDouble(currentPatient.Ccr) * rt_pat.CrCor;
                DosMan.Patient.CalcParms();

                // Only the plan regimen receives the new values.
                rt_reg_HO.Dl = Dl;
                rt_reg_HO.Dm = Dm;
                rt_reg_HO.Ndos = Ndos;
                rt_reg_HO.Tint = Tint;
                rt_reg_HO.Tinf = Tinf;

                try
                {
                    // Only the profile of the chosen regimen is recalculated. With a param outside
                    // 1–6 no profile is calculated, yet rtIndGui is still returned.
                    if ((param == 1))
                    {
                        rt_dos.CalcProf(TXRegType.rtIndPlan);
                    }

                    if ((param == 2))
                    {
                        rt_dos.CalcProf(TXRegType.rtIndGui);
                    }

                    if ((param == 3))
                    {
                        rt_dos.CalcProf(TXRegType.rtCmax1L);
                    }

                    if ((param == 4))
                    {
                        rt_dos.CalcProf(TXRegType.rtCmax1H);
                    }

                    if ((param == 5))
                    {
                        rt_dos.CalcProf(TXRegType.rtCmin1L);
                    }

                    if ((param == 6))
                    {
                        rt_dos.CalcProf(TXRegType.rtCmin1H);
                    }
                }
                catch (Exception e)
                {
                    // A calculation error is shown once per process, using a second flag kept on
                    // the MwPharm form class. Execution goes on, so the dump is still saved.
                    if (SybeTia.WinForms.MwPharm.MwPharm.MessageWarningWasShown2 != true)
                    {
                        MessageBox.Show(String.Format(LocalizedText.GetStringMain("121"), e.Message.ToString()));
                        SybeTia.WinForms.MwPharm.MwPharm.MessageWarningWasShown2 = true;
                    } 
                }

                try
                {
                    // Saving writes the changed plan values and profile back to "Dump.bin", so the
                    // next recalculation builds on them. A failed save is only logged to the
                    // console.
                    DosMan.Save("Dump.bin");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }                


                // The same param mapping as the shared-engine branch, returning handles into this
                // loaded engine.
                if ((param == 1))
                {
                    return rt_reg_HO;
                }
                else if ((param == 2))
                {
                    return rt_reg_CIR;
                }
                else if ((param == 3))
                {
                    return rt_reg_ROW_HO_ising;
                }
                else if ((param == 4))
                {
                    return rt_reg_HO_IR;
                }
                else if ((param == 5))
                {
                    return rt_reg_ROW_HO_ising_zav;
                }
                else if ((param == 6))
                {
                    return rt_reg_HO_IR_zav;
                }
                else
                {
                    return rt_reg_CIR;
                }
            }
        }
    }
}
