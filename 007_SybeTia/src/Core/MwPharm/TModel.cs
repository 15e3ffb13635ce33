using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;

using mw_ModManX;
using renneRen;

namespace SybeTia.Core.MwPharm
{
	/// <summary>
	/// State lives in public fields set by callers; the feature flags mean something only after
	/// ValidateModel, because Build, the writers and the dosing step all read them.
	/// </summary>
	public class TModel
	{
		// Model
		public TModel			metaModel			= null;
		/// <summary>
		/// When null, BuildModel writes no observations or events and MoveToDosMan skips the
		/// patient section.
		/// </summary>
		public int?				patID				= null;
		/// <summary>
		/// When null, MoveToDosMan skips drug parameters, route, targets and dose units.
		/// </summary>
		public int?				drugID				= null;
		public int				metaID				= 0;
		public string			patName				= null;
		public string			drugName			= null;
		public DateTime			birthDate;
		/// <summary>
		/// ValidateModel checks distribution only for 1, 2 or 3, and WriteObjects embeds the number
		/// in the disposition object type.
		/// </summary>
		public int				nComp				= 0;
		/// <summary>
		/// 0 selects the sigmoid effect link and its symbols; any other value selects the
		/// antibiotic one.
		/// </summary>
		public int				pdModel				= 0;
		/// <summary>
		/// Values below 3 are appended as C plus the number, so 1 gives C1; 3 or more give CT.
		/// </summary>
		public int				linkComp			= 1;
		/// <summary>
		/// 0 makes MoveToDosMan target Cmin for maintenance dosing; any other value targets Cav.
		/// </summary>
		public int				dosCav				= 0;
		public int				logParm				= 0;
		public int				logConc				= 0;

		public bool				isMetabolite		= false;
		public bool				hasElimination		= false;
		public bool				hasDistribution		= false;
		public bool				hasOral				= false;
		public bool				hasMuscular			= false;
		public bool				hasSaturation		= false;
		public bool				hasMetabolism		= false;
		public bool				hasDialysis			= false;
		public bool				hasEffect			= false;
		public bool				hasTargets			= false;

		/// <summary>
		/// Simulation needs distribution and elimination; dosing also needs targets and no
		/// saturation.
		/// </summary>
		public bool				canSimulate			= false;
		public bool				canDose				= false;

		/// <summary>
		/// Collects bracketed tags such as (NO_ELIM) or (CALC_ERR); ValidateModel resets it and
		/// AddRegimen appends to it.
		/// </summary>
		public string			ErrMsg				= "";

		/// <summary>
		/// Names are matched case-insensitively and the first match wins; when isPop is true the
		/// same name with a trailing underscore is read instead.
		/// </summary>
		public List<TSymbol>	symbolList			= new List<TSymbol>();
		/// <summary>
		/// Feeds both the observation matrix and the event section.
		/// </summary>
		public List<TEvent>		eventList			= new List<TEvent>();
		/// <summary>
		/// Static, so every TModel shares these route objects and the supported and selected flags
		/// that ValidateModel writes into them. po and im both map to bolus; SetRoute tells them
		/// apart by loading F and ka from different symbols.
		/// </summary>
		public static TRoute[]	routeArray			= new TRoute[]
		{
			new TRoute("in" , TXRoaType.roaIntravenous),
			new TRoute("if" , TXRoaType.roaInfusion),
			new TRoute("ifs", TXRoaType.roaInfSimple),
			new TRoute("po" , TXRoaType.roaBolus),
			new TRoute("im" , TXRoaType.roaBolus)
		};

		// Constructors

		public TModel(int? patID, int? drugID)
		{
			this.patID		= patID;
			this.drugID		= drugID;
			this.isMetabolite	= false;
		}
		/// <summary>
		/// isMetabolite switches off oral, intramuscular and metabolism features in ValidateModel
		/// and makes WriteObjects skip the global, patient and input objects.
		/// </summary>
		public TModel(int? patID, int? drugID, bool isMetabolite)
		{
			this.patID		= patID;
			this.drugID		= drugID;
			this.isMetabolite	= isMetabolite;
		}

		// Model

		public TRoute Route(string name)
		{
			TRoute route;

			// Linear, case-insensitive scan that returns null for an unknown name; ValidateModel
			// dereferences the result, so all five names must stay in routeArray.
			for (int i=0; i<routeArray.Length; i++)
			{
				route = routeArray[i];

				if (route.name.ToUpper() == name.ToUpper())
					return route;
			}

			return null;
		}

		public TSymbol Symbol(string name)
		{
			foreach (TSymbol symbol in symbolList)
			{
				if (symbol.name.ToUpper() == name.ToUpper())
					return symbol;
			}

			return null;
		}

		/// <summary>
		/// Falls back to def when the symbol is absent; MoveToDosMan passes the calculator's
		/// current value, so a missing symbol leaves that value unchanged.
		/// </summary>
		public double Symbol(string name, double def)
		{
			TSymbol symbol = Symbol(name);

			return (symbol == null) ? def : symbol.value;
		}

		/// <summary>
		/// Uses the flags from an earlier ValidateModel as they stand; Build is the variant that
		/// validates first.
		/// </summary>
		public void MoveToModMan(bool addRegimen)
		{
			BuildModel("MwpBase.mod");
			if (addRegimen && canSimulate)
			{
				MoveToDosMan();
				AddRegimen();
			}
		}

		/// <summary>
		/// Validation has to come first: it prunes symbols and sets canSimulate and the feature
		/// flags that BuildModel and the dosing step read.
		/// </summary>
		public void Build(bool addRegimen)
		{
			ValidateModel();
			BuildModel("MwpBase.mod");
			if (addRegimen && canSimulate)
			{
				DosingParms();
				AddRegimen();
			}
		}

		/// <summary>
		/// Each name and its underscore variant are removed; absent names are ignored, and only the
		/// first case-insensitive match of each is removed.
		/// </summary>
		public void DeleteSymbols(params string[] names)
		{
			foreach (string name in names)
			{
				TSymbol symbol, symr;

				symbol = Symbol(name);
				if (symbol != null) symbolList.Remove(symbol);

				symr = Symbol(name + "_");
				if (symr != null) symbolList.Remove(symr);
			}
		}

		/// <summary>
		/// In and-mode every name must exist with a nonzero value; in or-mode one existing nonzero
		/// name is enough. An empty list returns andmode. Example: Vmax 5 with Km missing gives
		/// false in and-mode and true in or-mode.
		/// </summary>
		public bool ValidateSymbols(bool andmode, params string[] names)
		{
			foreach (string name in names)
			{
				TSymbol symbol = Symbol(name);

				if (andmode)
				{
					if (symbol == null)
						return false;

					if (symbol.value == 0)
						return false;
				}
				else
				{
					if (symbol != null)
					{
						if (symbol.value != 0)
							return true;
					}
				}
			}

			return andmode;
		}

		public void ValidateModel()
		{
			ErrMsg			= "";

			// Saturation

			hasSaturation	= ValidateSymbols(true, "Vmax", "Km");
			// Saturation counts as elimination below and blocks canDose.
			if (!hasSaturation) DeleteSymbols("Vmax", "Km");
			else				ErrMsg += "(SAT)";

			// Elimination

			hasElimination	= ValidateSymbols(false, "CLm", "fr") || hasSaturation;
			if (!hasElimination) ErrMsg += "(NO_ELIM)";

			// Distribution

			if (nComp == 1)	hasDistribution = ValidateSymbols(true, "V1");
			else
			{
				if (nComp == 2)
						hasDistribution = ValidateSymbols(true, "V1", "V2", "CL12");
				else
				{
					if (nComp == 3)
						hasDistribution = ValidateSymbols(true, "V1", "V2", "V3", "CL12", "CL13");
				}
			}

			// For nComp outside 1 to 3, hasDistribution is not assigned here and keeps its earlier
			// value.
			if (!hasDistribution) ErrMsg += "(NO_DIST)";

			// Absorption (per os)

			hasOral			= ValidateSymbols(true, "ka_po", "F_po") && !isMetabolite;
			// Symbols of a failed feature are deleted so that WriteSymbols does not emit them; t0
			// goes with them although it is not checked.
			if (!hasOral) DeleteSymbols("ka_po", "F_po", "t0_po");

			// Absorption (im)

			hasMuscular		= ValidateSymbols(true, "ka_im", "F_im") && !isMetabolite;
			if (!hasMuscular) DeleteSymbols("ka_im", "F_im", "t0_im");

			// Dialysis

			hasDialysis		= ValidateSymbols(true, "Eec");
			if (!hasDialysis) DeleteSymbols("Eec");

			// Metabolism

			hasMetabolism	= ValidateSymbols(true, "fm") && !isMetabolite;
			if (!hasMetabolism)	DeleteSymbols("fm");

			// Concentration-effect link

			if (pdModel == 0)
			{
				// Sigmoidal

				hasEffect		= ValidateSymbols(true, "ke0", "E0", "Emax", "EC50", "gamma");
				if (!hasEffect) DeleteSymbols("ke0", "E0", "Emax", "EC50", "gamma");
			}
			else
			{
				// Antibiotic

				hasEffect		= ValidateSymbols(true, "ke0", "pN0", "pNmax", "lamda", "Emax", "EC50", "gamma");
				if (!hasEffect) DeleteSymbols("ke0", "pN0", "pNmax", "lamda", "Emax", "EC50", "gamma");
			}

			// Targets

			hasTargets		= ValidateSymbols(true, "Cmin", "Cmax");
			if (!hasTargets) ErrMsg += "(NO_TARGETS)";

			// Simulation & dosing

			canSimulate		= hasDistribution && hasElimination;
			canDose			= hasTargets && canSimulate && !hasSaturation;

			// The metabolite is validated before the route flags below are set, so with the shared
			// static routes the parent's oral and intramuscular flags are the ones left in place.
			if (metaModel != null)
				metaModel.ValidateModel();

			// Dialysis model

			if (hasDialysis)
			{
				if (Symbol("Ccr") != null)
					Symbol("Ccr").status = 1;
			}

			// Update Dosman parameters

			Route("in").supported	= true;
			Route("if").supported	= true;
			Route("ifs").supported	= true;

			Route("po").supported	= hasOral;
			Route("im").supported	= hasMuscular;

			// A route the model cannot support is also deselected; supported routes keep their
			// current selection.
			if (!hasOral) Route("po").selected = false;
			if (!hasMuscular) Route("im").selected = false;
		}

		// Export

		public void BuildModel(string modFile)
		{
			// Order matters: clear, load the base file from the Models folder unless modFile is
			// null, write objects of parent then metabolite, then symbols, then events only for a
			// patient; the final call builds from everything written so far.
			TActiveX.ClearModel();

			if (modFile != null)
			{
				TActiveX.LoadModel("\\" + "Models" + "\\" + modFile);
			}

			WriteObjects();
			if (metaModel != null) metaModel.WriteObjects();

			WriteSymbols();
			if (metaModel != null) metaModel.WriteSymbols();

			if (patID != null)
			{
				WriteObservations();
				WriteEvents();
			}

			TActiveX.ModManX.BuildModel(TCalcMode.cmSimulation, TCommand.cmdNone);
		}

		public void WriteObjects()
		{
			WriteLine("SIMULATION", "CalcMode", "2");

			// The M suffix lets metabolite objects sit beside the parent's in one model, for
			// example DispM.
			string P = (isMetabolite) ? "M" : "";

			if (!isMetabolite)
			{
				WriteObject("Global", "TGlobal");
				WriteLink("Global", "*");

				WriteObject("Pat", "TPatient");
				WriteLink("Pat", "*");

				WriteObject("Iinj", "TInjection");
				WriteLink("Iinj", "Disp");
				WriteObject("Iinf", "TInfusion");
				WriteLink("Iinf", "Disp");

				if (hasOral)
				{
					WriteObject("Iora", "TAbsorption");
					WriteLink("Iora", "Disp");
				}

				if (hasMuscular)
				{
					WriteObject("Imus", "TAbsorption");
					WriteLink("Imus", "Disp");
				}
			}

			// With nComp 2, this gives TDispA2Adv without saturation and TDispA2Sat with it.
			WriteObject("Disp" + P, "TDispA" + nComp.ToString() + (hasSaturation ? "Sat" : "Adv"));

			if (hasDialysis)
			{
				WriteObject("Rdia" + P, "TDialysis");
				WriteLink("Rdia" + P, "Disp" + P);
			}

			if (hasEffect)
			{
				// pdModel 0 with linkComp 1 gives TSigmoidLinkC1; pdModel 1 with linkComp 3 gives
				// TAntibioticLinkCT.
				WriteObject("Emod" + P, ((pdModel == 0) ? "TSigmoidLink" : "TAntibioticLink") + ((linkComp < 3) ? "C" + linkComp.ToString() : "CT"));
				WriteLink("Emod" + P, "Disp" + P);
			}

			if (hasMetabolism && !isMetabolite)
			{
				// Written only from the parent model; the DispM link refers to the object the
				// metabolite model writes.
				WriteObject("TMeta", "TMetabolism");
				WriteLink("Disp", "TMeta");
				WriteLink("DispM", "TMeta");
			}

			// Variables

			WriteLine("VARIABLES", null, TUtility.FormatLine(2, "Disp" + P + ".C1", "0", "1"));
			if (hasEffect)
			{
				WriteLine("VARIABLES", null, TUtility.FormatLine(2, "Emod" + P + ".E", "0", "1"));
			}
		}

		public void WriteSymbols()
		{
			foreach (TSymbol symbol in symbolList)
			{
				WriteLine(symbol);
			}
		}

		public void WriteObservations()
		{
			// The header names three columns, and each row below fills them in the same order
			// after its timestamp.
			WriteLine("OBSERVATION MATRIX", null, "Time\t\t\t" + TUtility.FormatLine(2, "Pat.Bw", "Pat.Ccr", "Disp.C1"));

			foreach (TEvent evt in eventList)
			{
				string day = evt.time.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

				// A missing value is written as -, and a creatinine value is wrapped in
				// Creat(...).
				string weight = (evt.bw == null) ? "-" : evt.bw.Value.ToString(CultureInfo.InvariantCulture);
				string ccreat = (evt.ccr == null) ? "-" : evt.ccr.Value.ToString(CultureInfo.InvariantCulture);
				string cconc  = (evt.conc == null) ? "-" : evt.conc.Value.ToString(CultureInfo.InvariantCulture);

				if (ccreat != "-") ccreat = "Creat(" + ccreat + ")";

				// An event carrying none of the three values produces no row.
				if (weight != "-" || ccreat != "-" || cconc != "-")
					WriteLine("OBSERVATION MATRIX", null, day + "\t" + TUtility.FormatLine(2, weight, ccreat, cconc));
			}
		}

		public void WriteEvents()
		{
			// The loop finds the earliest event time (toff) and the latest end of any regimen
			// (hmax), writing a dose row for each dosed event and a dialysis row when dialysis is
			// modelled.
			double hours;
			DateTime x;
			// Start at the extremes so the first event sets both bounds; with no events both are set
			// to now after the loop.
			DateTime toff = DateTime.MaxValue;
			DateTime hmax = DateTime.MinValue;
			string roa	= "";

			foreach (TEvent evt in eventList)
			{
				string day = evt.time.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

				// Null fields count as zero, so an event without a dose writes no regimen row.
				double dose = (evt.dose == null) ? 0.0 : (double)evt.dose;
				double dur  = (evt.tinf == null) ? 0.0 : (double)evt.tinf;
				double pause= (evt.tint == null) ? 0.0 : (double)evt.tint;
				int num		= (evt.ndos == null) ? 0 : (int)evt.ndos;

				double qec  = (evt.qec  == null) ? 0.0 : (double)evt.qec;
				double dec  = (evt.dec  == null) ? 0.0 : (double)evt.dec;
				double tec  = (evt.tec  == null) ? 0.0 : (double)evt.tec;
				int    nec  = (evt.nec  == null) ? 0   : (int)   evt.nec;

				// Min & Max dates

				x = evt.time;

				if (toff > x)  toff = x;
				if (hmax < x)  hmax = x;

				// Drug regimen

				if (dose != 0)
				{
					// A null route writes an empty input name.
					roa = (evt.roa != null) ? TEvent.input[(int)evt.roa] : "";
					WriteLine("EVENTS", null, day + "\t" + TUtility.FormatLine(2, roa, dose.ToString(CultureInfo.InvariantCulture), dur.ToString(CultureInfo.InvariantCulture), pause.ToString(CultureInfo.InvariantCulture), "" + num));
					// End of the regimen: num 4 and pause 12 reach 60 hours past the event time.
					x = evt.time.AddHours((num+1) * pause);

					if (hmax < x)  hmax = x;
				}

				// Dialysis regimen

				if (qec != 0 && hasDialysis)
				{
					roa = "Rdia";
					WriteLine("EVENTS", null, day + "\t" + TUtility.FormatLine(2, roa, "Flow(" + qec.ToString(CultureInfo.InvariantCulture) + ")", dec.ToString(CultureInfo.InvariantCulture), tec.ToString(CultureInfo.InvariantCulture), "" + nec));
					// Same rule for dialysis: nec 2 and tec 24 reach 72 hours past the event time.
					x = evt.time.AddHours((nec+1) * tec);

					if (hmax < x)  hmax = x;
				}
			}

			// Without events the model starts now, the time the patient's age is taken at, and spans
			// no time.
			if (eventList.Count == 0) toff = hmax = DateTime.Now;

			// Adds a 10% margin, so a 100-hour span gives 110 hours; with no events the span is
			// zero.
			hours = hmax.Subtract(toff).TotalHours * 1.1;

			WriteLine("CONSTANTS", null, "Sys.Toff\t" + toff.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture));
			WriteLine("CONSTANTS", null, "Pat.BDate\t" + birthDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
			WriteLine("SIMULATION", "Duration", hours.ToString(CultureInfo.InvariantCulture));
		}

		// Dosing

		public double CalcAge(DateTime doc, DateTime dob)
		{
			// Approximate years from year, month and day differences. Example: 30 years apart,
			// with the month 2 short and the day 10 short, gives 30 - 0.1667 - 0.0274 = 29.806.
			double age = 0.0;

			age += doc.Year  - dob.Year;
			age += (doc.Month - dob.Month)/12.0;
			age += (doc.Day   - dob.Day)/365.0;

			return age;
		}

		/// <summary>
		/// The calculator's parameters are recalculated after the change; a failure is only shown
		/// in a message box with the exception message as its caption.
		/// </summary>
		public void SetRFunc(TXRFunc fce)
		{
			try
			{
				TActiveX.DosManX.Patient.RFunc = fce;
				TActiveX.DosManX.CalcParms();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error in setting current RFunc", ex.Message.ToString());
			}
		}

		public void SetRace(TXRace Race)
		{
			try
			{
				TActiveX.DosManX.Patient.Race = Race;
				TActiveX.DosManX.CalcParms();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error in setting current Race", ex.Message.ToString());
			}
		}

		/// <summary>
		/// Reads the calculator's live state, not the symbol list.
		/// </summary>
		public TXRFunc GetRFunc()
		{
			return TActiveX.DosManX.Patient.RFunc;
		}

		public TXRace GetRace()
		{
			return TActiveX.DosManX.Patient.Race;
		}

		public void SetRoute(string name)
		{
			SetRoute(name, false);
		}

		/// <summary>
		/// isPop selects the underscore symbols for oral and intramuscular F and ka; IF takes Tinf
		/// or 0.5 hours, IFS sets only the route, and an unknown name changes nothing.
		/// </summary>
		public void SetRoute(string name, bool isPop)
		{
			string S = (isPop) ? "_" : "";

			switch (name.ToUpper())
			{
				case "IN":
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Roa  = TXRoaType.roaIntravenous;
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Tinf = 0;
					break;

				case "IF":
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Roa  = TXRoaType.roaInfusion;
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Tinf = Symbol("Tinf", 0.5);
					break;

				case "IFS":
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Roa  = TXRoaType.roaInfSimple;
					break;

				case "PO":
					TActiveX.DosManX.Drug.NormParm.F  = Symbol("F_po" + S).value;
					TActiveX.DosManX.Drug.NormParm.ka = Symbol("ka_po" + S).value;
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Roa = TXRoaType.roaBolus;
					break;

				case "IM":
					TActiveX.DosManX.Drug.NormParm.F  = Symbol("F_im" + S).value;
					TActiveX.DosManX.Drug.NormParm.ka = Symbol("ka_im" + S).value;
					TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Roa = TXRoaType.roaBolus;
					break;
			}
		}

		/// <summary>
		/// Same as MoveToDosMan(), which reads the plain, non-underscore symbols.
		/// </summary>
		public void DosingParms()
		{
			MoveToDosMan(false);
		}

		public void MoveToDosMan()
		{
			MoveToDosMan(false);
		}

		public void MoveToDosMan(bool isPop)
		{
			string S = (isPop) ? "_" : "";

			TActiveX.DosManX.Reset();

			// Regimens

			if (drugID != null)
			{
				double pinf;

				// Only the daily regimen is left to be calculated.
				TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtMaintenance).NoCalc = true;
				TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtAlternate).NoCalc	 = true;
				TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtAdjusted).NoCalc	 = true;
				TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtRescue).NoCalc		 = true;
				
				// Drug parameters

				TActiveX.DosManX.Drug.NormParm.Ncomp = (byte)nComp;

				// V1 must exist when drugID is set, since reading value from a missing symbol
				// throws; CLm and fr default to 0, and fr is loaded into CLr.
				TActiveX.DosManX.Drug.NormParm.V1  = Symbol("V1" + S).value;
				TActiveX.DosManX.Drug.NormParm.CLm = (Symbol("CLm" + S) == null) ? 0.0 : Symbol("CLm" + S).value;
				TActiveX.DosManX.Drug.NormParm.CLr = (Symbol("fr" + S) == null) ? 0.0 : Symbol("fr" + S).value;
				TActiveX.DosManX.Drug.NormParm.fd  = (Symbol("fd") == null) ? 0.0 : Symbol("fd").value;

				if (hasSaturation)
				{
				    // Vmax and Km, and V2, CL12, V3 and CL13 below, must exist with the same
				    // suffix; ValidateModel checks only the unsuffixed names.
				    TActiveX.DosManX.Drug.NormParm.Vmax = Symbol("Vmax" + S).value;
				    TActiveX.DosManX.Drug.NormParm.Km   = Symbol("Km" + S).value;
				}

				if (nComp >= 2)
				{
					TActiveX.DosManX.Drug.NormParm.V2   = Symbol("V2" + S).value;
					TActiveX.DosManX.Drug.NormParm.CL12 = Symbol("CL12" + S).value;
				}

				if (nComp == 3)
				{
					TActiveX.DosManX.Drug.NormParm.V3   = Symbol("V3" + S).value;
					TActiveX.DosManX.Drug.NormParm.CL13 = Symbol("CL13" + S).value;
				}

				// Route preference: oral, then intramuscular, then infusion when Tinf is present
				// and nonzero, else injection.
				if (hasOral)
				{
					SetRoute("po", isPop);
				}
				else if (hasMuscular)
				{
					SetRoute("im", isPop);
				}
				else
				{
					pinf = (Symbol("Tinf") == null) ? 0.0 : Symbol("Tinf").value;

					if (pinf == 0)
					{
						SetRoute("in", isPop);
					}
					else
					{
						SetRoute("if", isPop);
					}
				}

				// Concentration targets

				if (hasTargets)
				{
					// Cmin and Cmax exist here because hasTargets required them; Cav defaults to
					// 0.
					TActiveX.DosManX.Settings.Targets.Cmin = Symbol("Cmin").value;
					TActiveX.DosManX.Settings.Targets.Cmax = Symbol("Cmax").value;
					TActiveX.DosManX.Settings.Targets.Cav  = (Symbol("Cav") == null) ? 0.0 : Symbol("Cav").value;

					// Dosing with Cpeak & Cav dosing-strategy for simulation
					TActiveX.DosManX.Settings.DLTarget = TXDLTarget.dlPeak;
					if (dosCav == 0)
					{
						TActiveX.DosManX.Settings.DMTarget = TXDMTarget.dmCmin;
					}
					else
					{
						TActiveX.DosManX.Settings.DMTarget = TXDMTarget.dmCav;
					}
				}

				// Dosing units

				TActiveX.DosManX.Settings.ClearDoseUnits();

				// Dose units come from Dos01 to Dos10 and stop at the first gap, so Dos01, Dos02
				// and Dos04 load only two units, at indices 0 and 1.
				for (int i=1; i<=10; i++)
				{
					TSymbol symbol = Symbol("Dos" + i.ToString("00"));

					if (symbol == null)
						break;

					TActiveX.DosManX.Settings.set_DoseUnits(i-1, symbol.value);
				}
			}

			// Patient

			if (patID != null)
			{
				// Age is taken at the current time, the same moment WriteEvents uses as start when
				// there are no events.
				TActiveX.DosManX.Patient.Age = CalcAge(DateTime.Now, birthDate);

				TActiveX.DosManX.Patient.Bh   = Symbol("Bh", TActiveX.DosManX.Patient.Bh);
				TActiveX.DosManX.Patient.Bw   = Symbol("Bw", TActiveX.DosManX.Patient.Bw);
				TActiveX.DosManX.Patient.Ccr  = Symbol("Ccr", TActiveX.DosManX.Patient.Ccr);
				TActiveX.DosManX.Patient.dt   = Symbol("dt", TActiveX.DosManX.Patient.dt);

				TActiveX.DosManX.Patient.CLcr = Symbol("CLcr", TActiveX.DosManX.Patient.CLcr);
				TActiveX.DosManX.Patient.VF   = Symbol("VF", TActiveX.DosManX.Patient.VF);
				TActiveX.DosManX.Patient.LF   = Symbol("LF", TActiveX.DosManX.Patient.LF);

				// Sex and RFunc are stored as numbers in symbols and cast to the calculator's
				// enums.
				TActiveX.DosManX.Patient.Sex   = (TXSex)   Symbol("Sex", (double)TActiveX.DosManX.Patient.Sex);
				TActiveX.DosManX.Patient.RFunc = (TXRFunc) Symbol("RFunc", (double)TActiveX.DosManX.Patient.RFunc);
			}

			// Recalculation runs even when both IDs are null.
			TActiveX.DosManX.CalcParms();
		}

		public void AddRegimen()
		{
			CultureInfo invar  = CultureInfo.InvariantCulture;
			string      fmtday = "dd-MM-yyyy HH:mm";

			DateTime	toff = DateTime.ParseExact("01-01-2009 08:00", fmtday, invar);
			int			age1 = (int)TActiveX.DosManX.Patient.Age;
			// The birth date moves back by the truncated age, so age 45.8 places it 45 years
			// before toff.
			DateTime	bday = toff.AddYears(-age1);
 
			double		dloading = 0.0;
			double		dmaintenance = 0.0;
			double		interval = 0.0;
			int			ndoses = 0;

			double		tinf = 0.0;
			double		time = 0.0;

			// Set dosing parameters

			if (canDose)
			{
				try
				{
					// On a COM failure the tag is recorded and nothing is written.
					TActiveX.DosManX.Dosage.CalcDos(true);
				}
				catch (System.Runtime.InteropServices.COMException ex)
				{
					Debug.Print(drugName + ": " + TActiveX.ComError(ex.ErrorCode));
					ErrMsg += "(CALC_ERR)";
					return;
				}
				dloading     = TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Dl;
				dmaintenance = TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Dm;
				interval     = TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Tint;
				tinf		 = TActiveX.DosManX.Dosage.Regimen(TXRegType.rgtDaily).Tinf;
				ndoses = 10;
				// The duration covers the loading dose plus ten intervals: an interval of 12 gives
				// 132 hours.
				time   = ndoses * interval + interval;
			}
			else
			{
				// When dosing cannot be calculated, fixed doses of 100 every 24 hours stand in for
				// the regimen.
				dloading     = 100.0;
				dmaintenance = 100.0;
				interval = 24;
				ndoses   = 10;
				time     = ndoses * interval + interval;
				tinf     = 0;
			}

			WriteLine("CONSTANTS", null, "Sys.Toff\t" + toff.ToString(fmtday, invar));
			WriteLine("CONSTANTS", null, "Pat.BDate\t" + bday.ToString(fmtday, invar));

			WriteLine("SIMULATION", "Duration", time.ToString("0.0", invar));

			string obj;

			// The input object follows the same order as MoveToDosMan; Iora and Imus exist only
			// when WriteObjects wrote them for hasOral and hasMuscular.
			if (hasOral)			obj = "Iora";
			else if (hasMuscular)	obj = "Imus";
			else					obj = (tinf > 0) ? "Iinf" : "Iinj";

			// The loading dose is given once at toff; maintenance starts one interval later with
			// count ndoses-1, which is 9 here.
			WriteEvent(toff.ToString(fmtday, invar),                obj, dloading,     tinf, 0.0,      1);
			WriteEvent(toff.AddHours(interval).ToString(fmtday,invar), obj, dmaintenance, tinf, interval, ndoses-1);
		}

		// Write

		public void WriteObject(string objname, string objtype)
		{
			// Objects, links and events are written with an empty key, so each line is only a
			// value in its section.
			TActiveX.ModManX.ModFile.WriteString("OBJECTS", "", objname + "\t\t" + objtype);
		}

		public void WriteLink(string objname1, string objname2)
		{
			TActiveX.ModManX.ModFile.WriteString("LINKS", "", objname1 + "\t\t" + objname2);
		}

		/// <summary>
		/// Amounts and times are written with two decimals in invariant culture.
		/// </summary>
		public void WriteEvent(string time, string obj, double eval, double tdur, double tint, int n)
		{
			TActiveX.ModManX.ModFile.WriteString("EVENTS", "", TUtility.FormatLine(2, time, obj, eval.ToString("0.00", CultureInfo.InvariantCulture), tdur.ToString("0.00", CultureInfo.InvariantCulture), tint.ToString("0.00", CultureInfo.InvariantCulture), n.ToString()));
		}

		public void WriteLine(string section, string symbol, string line)
		{
			if (symbol != null)
				TActiveX.ModManX.ModFile.WriteString(section, symbol, line);
			else
				TActiveX.ModManX.ModFile.WriteString(section, "", line);
		}

		public void WriteLine(TSymbol symbol)
		{
			// MakeLine has to run first to fill line; keyval decides whether the symbol name is
			// written as the key.
			symbol.MakeLine();

			if (symbol.keyval)
				TActiveX.ModManX.ModFile.WriteString(symbol.section, symbol.symbol, symbol.line);
			else
				TActiveX.ModManX.ModFile.WriteString(symbol.section, "", symbol.line);
		}

		// Save

		public void Save(string modFile, string folder)
		{
			// Slashes become ~ so the name stays a single file inside folder; folder is joined as
			// given, so it needs its own trailing separator.
			modFile = modFile.Replace(@"\", "~");
			modFile = modFile.Replace("/", "~");

			TActiveX.SaveModel(folder + modFile);
		}
	}
}
