/*
 * Holds shared instances of the XDosMan and XModMan components and wraps the model manager's calls
 * in static helpers. Initialize must run first: it stores the application path, creates any
 * component that is missing and loads the class file. The file helpers then build their paths from
 * AppPath and go through ModManX. Most failures are printed to the console and shown in a message
 * box rather than thrown, so callers cannot tell a failure from a success.
 */
using System;
using System.Windows.Forms;
using renneRen;
using mw_ModManX;

namespace SybeTia.Core.MwPharm
{
	public class TActiveX
	{
		/// <summary>
		/// Directory prefix joined directly to each relative path, so those paths start with a
		/// backslash, as in \Classes\MwPharm.ini.
		/// </summary>
		public static string AppPath;
		public static int ERROFF = -2147221504;

		public static XDosMan DosManX;
		public static XModMan ModManX;

		public static void Initialize(string _AppPath)
		{
			AppPath = _AppPath;
			// Only a null component is created, so a later call to Initialize keeps existing
			// instances and retries one whose construction failed; AppPath is replaced on every
			// call.
			if (DosManX == null)
			{
				try
				{
					DosManX = new XDosMan();
				}
				catch (Exception exc)
				{
					System.Console.WriteLine(exc.Message);
					System.Windows.Forms.MessageBox.Show(
						"Program cannot make new instance of XDosMan (Try to contact your " +
						"administrator. Program need access to read/write.)\n\n\n Other " +
						"possible error can be with current number separator. Its necessary " +
						"to set current separator to '.' " + exc.Message.ToString());					
				}
			}
			// The class file loads only on a call that finds ModManX null; if the construction
			// just above failed, LoadClasses reports its own error because its try covers the call
			// on ModManX.
			if (ModManX == null)
			{
				try
				{
					ModManX = new XModMan();
				}
				catch (Exception exc)
				{
					System.Console.WriteLine(exc.Message);
					System.Windows.Forms.MessageBox.Show(
						"Program cannot make new instance of XModMan (Try to contact your " +
						"administrator. Program need access to read/write.)\n\n\n Other possible " +
						"error can be with current number separator. Its necessary to set " +
						"current separator to '.' " + exc.Message.ToString());					
				}

				// Load the classes from file						
				try 
				{ 
					LoadClasses("\\Classes\\MwPharm.ini");
				}
				catch (Exception exc)
				{
					System.Console.WriteLine(exc.Message); 
					System.Windows.Forms.MessageBox.Show(
						"Program cannot load classes specifed in MwPharm.ini Check whether file " +
						"MwPharm.ini in directory Classes really exist (or try to contact your " +
						"administrator. Program need access to read/write.) \n\n\n  Other " +
						"possible error can be with current number separator. Its necessary to " +
						"set current separator to '.'" + exc.Message.ToString());					
				}
			}
		}

		/// <summary>
		/// Gives the code's offset from ERROFF; for example, -2147221503 gives 1 and ERROFF itself
		/// gives 0.
		/// </summary>
		public static int ComError(int errno)
		{
			return errno - ERROFF;
		}

		public static void LoadClasses(string iniFile)
		{
			try
			{
				ModManX.LoadClasses(AppPath + iniFile);
			}
			catch (Exception exc)
			{
				
				System.Console.WriteLine(exc.Message);
				System.Windows.Forms.MessageBox.Show("Program cannot load classes specifed in " + AppPath 
					+ iniFile +" Check whether file really exist (or try to contact your administrator. " +
					"Program need access to read/write.) \n\n\n "
					+ "Other possible error can be with current number separator. Its necessary to set " +
					"current separator to '.' " + exc.Message.ToString());					
			}
		}

		/// <summary>
		/// Loads the model file at AppPath plus modFile into ModManX; an error only shows a
		/// message.
		/// </summary>
		public static void LoadModel(string modFile)
		{
			try
			{
				ModManX.LoadModel(AppPath + modFile);
			}
			catch (Exception exc)
			{
				System.Console.WriteLine(exc.Message);
				System.Windows.Forms.MessageBox.Show(
					"Program cannot load models specifed in " + AppPath + modFile + 
					" Check whether file really exist (or try to contact your administrator. " +
					"Program need access to read/write.) \n\n\n "+ "Other possible error can be " +
					"with current number separator. Its necessary to set " +
					"current separator to '.' " + exc.Message.ToString());								
			}
		}

		public static void SaveModel(string modFile)
		{
			try
			{
				// The name is set before WriteFile so the write goes to the new path.
				ModManX.ModFile.SetName(AppPath + modFile);
				ModManX.ModFile.WriteFile();
			}
			catch (Exception exc)
			{
				System.Console.WriteLine(exc.Message);
				System.Windows.Forms.MessageBox.Show(
					"Program cannot save model to " + modFile + " file. Check whether you have rights to writing - " +
					"(try to CONTACT YOUR ADMIN ! Program need access to read/write.) \n\n\n "
					+ " Other possible error can be with current number separator. Its necessary to set " +
					"current separator to '.' " + exc.Message.ToString());					
			}

		}

		public static void ClearModel()
		{
			try
			{			
				ModManX.ClearModel();
			}
			catch (Exception exc)
			{
				System.Console.WriteLine(exc.Message);
				System.Windows.Forms.MessageBox.Show("I cannot clear ModManX model ! (Try to contact your " +
					"administrator. Program need access to read/write.) \n\n\n "
					+ "Other possible error can be with current number separator. Its necessary to set " +
					"current separator to '.' " + exc.Message.ToString());					
			}
		}

		/// <summary>
		/// Returns true only when a symbol matching symID and objID is found and its State is set.
		/// A failed lookup, including one on a null ModManX, is swallowed and returns false, while
		/// an error in setting State reaches the caller.
		/// </summary>
		public static bool SetSymbolState(string symID, string objID, byte State)
		{
			IXSymbol symbol = null;
			try {
				// stNone is passed through int into the TSymType enum, and the IDs are boxed to
				// object.
				symbol =  ModManX.ModInfo.Symbols((mw_ModManX.TSymType) ((int) TSymbolTypes.stNone), (object) symID, (object) objID);
			}
			catch {}
			if (symbol != null)
			{
				symbol.State = State;
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
