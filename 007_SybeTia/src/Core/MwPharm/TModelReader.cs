/*
 * Fills a TModel from the SQL Server database named by ConString with drug settings, population
 * parameters, constants, dose presets and patient data. When asked, it also adds the patient's
 * individual parameters and dosing history. ReadModel fixes the order: ReadDrug sets the nComp and
 * logParm values that the parameter reads use, and individual parameters come after the population
 * ones so they can overwrite them. Each reader opens its own connection and turns rows into
 * TSymbol entries in model.symbolList or TEvent entries in model.eventList. A metabolite drug is
 * read as a nested TModel along the same path.
 */
using System;
using mw_ModManX;
using renneRen;
using System.Data.SqlClient;
using System.Windows.Forms;
using SybeTia.Core.MwPharm.Properties;

namespace SybeTia.Core.MwPharm
{
	public class TModelReader
	{
		/// <summary>
		/// Connection string used by every query here; it must be set before any reader runs.
		/// </summary>
		public static string ConString;

		/// <summary>
		/// Drug data loads only when drugID is set, while patient data always loads. Individual
		/// parameters and history need patID, drugID and useindividualparamifpossible all set.
		/// ValidateModel runs last on whatever was read.
		/// </summary>
		public static void ReadModel(TModel model, bool useindividualparamifpossible)
		{
			/* if no drug was associated with simulation do not load drug parameters */
			if (model.drugID != null)
			{
				ReadDrug(model);
				ReadParms(model, 0);
				// Only components 0 and nComp are read; with nComp 2, these are ComNO 0 and 2.
				ReadParms(model, model.nComp);
				ReadCons(model);
				ReadDose(model);
				// Runs after the symbol reads, since it checks for an fm symbol among them.
				ReadMeta(model);
			}

			ReadPatient(model);

			if (model.patID != null && useindividualparamifpossible && model.drugID != null)
			{
				ReadIndParms(model, 0);
				ReadIndParms(model, model.nComp);
				ReadEvents(model);
			}
			model.ValidateModel();
		}

		/// <summary>
		/// Any failure, including no row for the patient, is caught and shown in a message box, and
		/// symbols added before the failure stay in the list.
		/// </summary>
		public static void ReadPatient(TModel model)
		{
			try
			{
				string query = "SELECT * FROM Patients WHERE PatientID = @PatientID";
				SqlConnection con = new SqlConnection(ConString);
				con.Open();
				SqlCommand cmd = new SqlCommand(query, con);
				cmd.Parameters.Add("PatientID", System.Data.SqlDbType.Int);
				cmd.Parameters["PatientID"].Value = model.patID;
				SqlDataReader dar = cmd.ExecuteReader();

				dar.Read();
				model.patName = dar["FullName"].ToString();
				model.birthDate = (DateTime)dar["Dob"];
				// Needs TActiveX.DosManX from TActiveX.Initialize; when it is null, the resulting
				// exception lands in the catch below.
				double crcor = TActiveX.DosManX.Patient.CrCor;		// Get ccr correction factor
				int sex = (int)dar["Sex"];
				double bw = (double)dar["Bw"];
				// Height is divided by 100, so a stored 175 becomes 1.75.
				double bh = (double)dar["Bh"] / 100;
				// Stored clearance is scaled by CrCor; with a factor of 1.2, a stored 100 becomes
				// 120.
				double ccr = (double)dar["Ccr"] * crcor;
				model.symbolList.Add(TSymbol.Create("Sex", sex, 0, 0, 0, model.isMetabolite));
				model.symbolList.Add(TSymbol.Create("Bw", bw, 0, 0, 0, model.isMetabolite));
				model.symbolList.Add(TSymbol.Create("Bh", bh, 0, 0, 0, model.isMetabolite));
				model.symbolList.Add(TSymbol.Create("Ccr", ccr, 0, 0, 0, model.isMetabolite));

				int rfunc = 3;
				try
				{
					// The reader returns DBNull rather than null for a NULL column, so this test
					// passes whenever the column exists. A NULL value then fails the int cast and,
					// like a missing column, ends in the catch with 1, so the result is the stored
					// value or 1.
					if (dar["RenalFunction"] != null)
					{
						rfunc = (int)dar["RenalFunction"];
					}
				}
				catch (Exception)
				{
					rfunc = 1;
				}

				model.symbolList.Add(TSymbol.Create("RFunc", rfunc, 0, 0, 0, model.isMetabolite));
				dar.Close();
				con.Close();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message.ToString());
			}
		}

		/// <summary>
		/// Adds one TEvent for each History row with Status 1 for this patient and drug, in the
		/// order the server returns them, since the query has no ORDER BY. A NULL column leaves its
		/// field null, but DateTime must not be NULL.
		/// </summary>
		public static void ReadEvents(TModel model)
		{
			string query = "SELECT * FROM History " +
					"WHERE PatientID = @PatientID AND " +
							"DrugID = @DrugID AND " +
							"Status = 1";

			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("PatientID", System.Data.SqlDbType.Int);
			cmd.Parameters.Add("DrugID", System.Data.SqlDbType.Int);
			cmd.Parameters["PatientID"].Value = model.patID;
			cmd.Parameters["DrugID"].Value = model.drugID;
			SqlDataReader dar = cmd.ExecuteReader();
			while (dar.Read())
			{
				TEvent evt = new TEvent((DateTime)dar["DateTime"]);
				evt.dose = dar["Dose"] == DBNull.Value ? null : (double?)dar["Dose"];
				evt.roa = dar["Roa"] == DBNull.Value ? null : (int?)dar["Roa"];
				evt.ndos = dar["Ndos"] == DBNull.Value ? null : (int?)dar["Ndos"];
				evt.tint = dar["Tint"] == DBNull.Value ? null : (double?)dar["Tint"];
				evt.tinf = dar["Tinf"] == DBNull.Value ? null : (double?)dar["Tinf"];
				evt.conc = dar["Conc"] == DBNull.Value ? null : (double?)dar["Conc"];
				evt.bw = dar["Bw"] == DBNull.Value ? null : (double?)dar["Bw"];
				evt.ccr = dar["Ccr"] == DBNull.Value ? null : (double?)dar["Ccr"];
				evt.qec = dar["Qec"] == DBNull.Value ? null : (double?)dar["Qec"];
				evt.nec = dar["Nec"] == DBNull.Value ? null : (double?)dar["Nec"];
				evt.tec = dar["Tec"] == DBNull.Value ? null : (double?)dar["Tec"];
				evt.dec = dar["Dec"] == DBNull.Value ? null : (double?)dar["Dec"];
				model.eventList.Add(evt);
			}
			dar.Close();
			con.Close();
		}

		/// <summary>
		/// Reads the drug row that sets the model's structure flags and adds them as symbols. The
		/// finally closes the reader and connection even if a cast fails, but the exception still
		/// reaches the caller.
		/// </summary>
		public static void ReadDrug(TModel model)
		{
			string query = "SELECT * FROM Drugs " + "WHERE DrugID = @DrugID";

			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("DrugID", System.Data.SqlDbType.Int);
			cmd.Parameters["DrugID"].Value = model.drugID;
			SqlDataReader dar = cmd.ExecuteReader();

			try {
			// If no row matches, Read returns false and the first column access throws.
			dar.Read();
			model.drugName = dar["DrugName"].ToString();
			model.metaID = (dar["MetaID"] == DBNull.Value) ? 0 : (int)dar["MetaID"];

			// Nc is used only while nComp is still 0, so a component count set before the read is
			// kept.
			if (model.nComp == 0)
			{
				model.nComp = (int)dar["Nc"];
			}
			
			model.pdModel = (int)dar["pdmodel"];
			model.linkComp = (int)dar["linkcomp"];
			model.dosCav = (int)dar["doscav"];
			model.logParm = (int)dar["logparm"];
			model.logConc = (int)dar["logconc"];

			model.symbolList.Add(TSymbol.Create("Nc", model.nComp, 0, 0, 0, model.isMetabolite));
			model.symbolList.Add(TSymbol.Create("pdmodel", model.pdModel, 0, 0, 0, model.isMetabolite));
			model.symbolList.Add(TSymbol.Create("linkcomp", model.linkComp, 0 , 0, 0, model.isMetabolite));
			model.symbolList.Add(TSymbol.Create("doscav", model.dosCav, 0, 0, 0, model.isMetabolite));
			model.symbolList.Add(TSymbol.Create("logparm", model.logParm, 0, 0, 0, model.isMetabolite));	
			// logparm2 gets the same logParm value as logparm.
			model.symbolList.Add(TSymbol.Create("logparm2", model.logParm, 0, 0, 0, model.isMetabolite));	
			model.symbolList.Add(TSymbol.Create("logconc", model.logConc, 0, 0, 0, model.isMetabolite));

			// Each route is selected only when its Calc column holds 1; any other value clears the
			// flag.
			model.Route("in").selected = (int)dar["Calc_IN"] == 1;
			model.Route("if").selected = (int)dar["Calc_IF"] == 1;
			model.Route("ifs").selected = (int)dar["Calc_IFS"] == 1;
			model.Route("po").selected = (int)dar["Calc_PO"] == 1;
			model.Route("im").selected = (int)dar["Calc_IM"] == 1;
			} finally {
			dar.Close();
			con.Close();
			}
		}

		/// <summary>
		/// Read the metabolite model
		/// </summary>
		public static void ReadMeta(TModel model)
		{
			// Loads the metabolite only for a parent model that has a metaID and an fm symbol. The
			// nested model is read with individual parameters allowed, and the isMetabolite test
			// keeps a metabolite from loading another.
			if (model.metaID != 0 && model.ValidateSymbols(true, "fm") && !model.isMetabolite)
			{
				model.metaModel = new TModel(model.patID, model.metaID, true);
				ReadModel(model.metaModel, true);
			}

		}

		/// <summary>
		/// Adds one symbol per Dosages row, named by position, so the first row gives Dos01 and the
		/// twelfth gives Dos12; row order is whatever the server returns.
		/// </summary>
		public static void ReadDose(TModel model)
		{
			string query = "SELECT * FROM Dosages WHERE DrugID = @DrugID";

			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("DrugID", System.Data.SqlDbType.Int);
			cmd.Parameters["DrugID"].Value = model.drugID;
			SqlDataReader dar = cmd.ExecuteReader();

			for (int i = 0; dar.Read(); i++)
			{
				string name = "Dos" + (i + 1).ToString("00");
				double value = (double)dar["Dose"];
				TSymbol symbol = TSymbol.Create(name, value, 0, 0, 0, model.isMetabolite);
				// When TSymbol.Create yields null, a placeholder TSymbol built from the name and
				// "UNKNOWNS" is added instead, so each row still gets its DosNN entry.
				if (symbol == null)
					symbol = new TSymbol(name, name, "", "UNKNOWNS");
				model.symbolList.Add(symbol);
			}
			dar.Close();
			con.Close();
		}

		public static void ReadCons(TModel model)
		{
			string query = "SELECT * FROM Constants WHERE DrugID = @DrugID";

			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("DrugID", System.Data.SqlDbType.Int);
			cmd.Parameters["DrugID"].Value = model.drugID;
			SqlDataReader dar = cmd.ExecuteReader();

			// Constants use distribution 0 and isParm false, so their Sd and Status columns are
			// not read and stay 0.
			ReadSymbols(dar, model, 0, false);
			dar.Close();
			con.Close();
		}

		/// <summary>
		/// Reads the population parameters of one component; ReadDrug must have run first so that
		/// model.logParm, passed as the distribution, is set.
		/// </summary>
		public static void ReadParms(TModel model, int comp)
		{
			string query = "SELECT * FROM PopulationParameters WHERE DrugID = @DrugID AND ComNO = @ComNO";

			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("DrugID", System.Data.SqlDbType.Int);
			cmd.Parameters.Add("ComNO", System.Data.SqlDbType.Int);
			cmd.Parameters["DrugID"].Value = model.drugID;
			cmd.Parameters["ComNO"].Value = comp;
			SqlDataReader dar = cmd.ExecuteReader();

			ReadSymbols(dar, model, model.logParm, true);
			dar.Close();
			con.Close();
		}

		/// <summary>
		/// Reads the patient's own parameters for one component and merges them over the population
		/// symbols instead of appending them.
		/// </summary>
		public static void ReadIndParms(TModel model, int comp)
		{
			string query = "SELECT * FROM IndividualParameters " +
							"WHERE PatientID = @PatientID AND DrugID = @DrugID AND ComNO = @ComNO";

			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("PatientID", System.Data.SqlDbType.Int);
			cmd.Parameters.Add("DrugID", System.Data.SqlDbType.Int);
			cmd.Parameters.Add("ComNO", System.Data.SqlDbType.Int);
			cmd.Parameters["PatientID"].Value = model.patID;
			cmd.Parameters["DrugID"].Value = model.drugID;
			cmd.Parameters["ComNO"].Value = comp;
			SqlDataReader dar = cmd.ExecuteReader();

			UpdateSymbols(dar, model, model.logParm, true);
			dar.Close();
			con.Close();

		}

		/// <summary>
		/// Adds each row as a new symbol without checking for an existing name. Value must be
		/// non-NULL, since it is cast straight to double; Sd and Status are read only for
		/// parameters and stay 0 when NULL.
		/// </summary>
		public static void ReadSymbols(SqlDataReader dar, TModel model, int dist, bool isParm)
		{
			while(dar.Read())
			{
				string name = dar["Symbol"].ToString();
				double value = (double)dar["Value"];
				double val_sd = 0;
				int val_status = 0;
				if (isParm)
				{
					if (dar["Sd"] != DBNull.Value) 
						val_sd = (double)dar["Sd"];
					if (dar["Status"] != DBNull.Value)						
						val_status = (int)dar["Status"];
				}
                Console.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%% CREATING POPULATION PARAMETERS %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
				Console.WriteLine("- symbol.name = " + Convert.ToString(name));
				Console.WriteLine("- symbol.value = " + Convert.ToString(value));
				Console.WriteLine("- symbol.status = " + Convert.ToString(val_status));

				TSymbol symbol = TSymbol.Create(name, value, val_sd, val_status, dist, model.isMetabolite);
				model.symbolList.Add(symbol);
				// A PARAMETERS symbol also gets a copy named with a trailing underscore, so a row
				// for Vd adds both Vd and Vd_ with the same value.
				if (symbol.section == "PARAMETERS") //takes the value for TDMS parameters
				{
					TSymbol symbol_ = TSymbol.Create(name + "_", value, val_sd, val_status, dist, model.isMetabolite);
					model.symbolList.Add(symbol_);
				}
			}
		}

		public static void UpdateSymbols(SqlDataReader dar, TModel model, int dist, bool isParm)
		{
			while(dar.Read())
			{
                
				Console.WriteLine("%%%%%%%%%%%%%%%%%%%%%%%%% REPLEACING POPULATION BY INDIVIDUAL PARAMETERS %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
				string name = dar["Symbol"].ToString();
				double value = (double)dar["Value"];
				double val_sd = 0;
				int val_status = 0;
				if (isParm)
				{
					if (dar["Sd"] != DBNull.Value) 
						val_sd = (double)dar["Sd"];
					if (dar["Status"] != DBNull.Value)						
						val_status = (int)dar["Status"];
				}
				// An existing symbol keeps its distribution and only has its value, sd and status
				// replaced; its underscore copy is left as it was.
				TSymbol symbol = model.Symbol(name);
				if (symbol != null)
				{
					symbol.value = value;
					symbol.sd = val_sd;
					symbol.status = val_status;
					Console.WriteLine("- symbol.name = " + Convert.ToString(name));
					Console.WriteLine("- symbol.value = " + Convert.ToString(value));
					Console.WriteLine("- symbol.status = " + Convert.ToString(val_status));

				}
				else
				{
					// A name not yet present is created as in ReadSymbols, and its underscore copy
					// is added only when none exists.
					symbol = TSymbol.Create(name, value, val_sd, val_status, dist, model.isMetabolite);
					model.symbolList.Add(symbol);
					if (symbol.section == "PARAMETERS") //takes the value for TDMS parameters
					{
						symbol = model.Symbol(name + "_");
						if (symbol == null)
						{
							symbol = TSymbol.Create(name + "_", value, val_sd, val_status, dist, model.isMetabolite);
							model.symbolList.Add(symbol);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the DrugID of one History row for the patient whose drug exists in Drugs, or 0
		/// when there is none. Without ORDER BY, the server decides which row TOP 1 picks.
		/// </summary>
		public static int FirstDrugInHistory(int patID)
		{
			int? drugID = null;
			string query = "SELECT TOP 1 * FROM History INNER JOIN Drugs ";
				   query+= "ON History.DrugID = Drugs.DrugID ";
				   query+= "WHERE PatientID = @PatientID AND History.DrugID IS NOT NULL";
			SqlConnection con = new SqlConnection(ConString);
			con.Open();
			SqlCommand cmd = new SqlCommand(query, con);
			cmd.Parameters.Add("PatientID", System.Data.SqlDbType.Int);
			cmd.Parameters["PatientID"].Value = patID;
			SqlDataReader dar = cmd.ExecuteReader();
			if (dar.Read() && dar["DrugID"] != DBNull.Value)
			{
				drugID = (int)dar["DrugID"];
			}
			dar.Close();
			con.Close();

			return (drugID == null) ? 0 : (int)drugID;
		}
	}
}
