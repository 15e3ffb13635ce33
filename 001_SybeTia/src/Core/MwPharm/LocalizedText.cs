/*
 * Looks up a string by key in the resource set tied to LocalizedText, and throws when the key
 * yields null or empty text.
 */
using System;
using System.Resources;
using SybeTia.WinForms.MwPharm;

namespace SybeTia.Core.MwPharm
{
    class LocalizedText{

		static ResourceManager resmgr = new ResourceManager(typeof(LocalizedText));

		public static bool UseLocalization = true;


		public static string GetStringMain(string resource)
		{

			string text = resmgr.GetString(resource);

			//if string is null or empty, then throw exception
			if (String.IsNullOrEmpty(text) ) throw new Exception(String.Format("Localized string {0} not found", resource ) );

			// The key is looked up a second time here; the check above lets this line run only
			// after the first lookup found text.
			return resmgr.GetString(resource);
		}
	}
}
