using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Localized the text of the application
    /// </summary>
    internal class LocalizedText
    {
        /// <summary>
        /// This object is used to retrieve the localized strings.  For more
        /// details see http://msdn.microsoft.com/en-us/library/8a7ddak5.aspx.
    /// </summary>
        static ResourceManager resmgr = new ResourceManager(typeof(LocalizedText));
        /// <summary>
        /// Returns the localized string for a given resource name, or an empty
        /// string when none is found.
        /// </summary>
        /// <param name="resource"></param>
        public static string GetString (string resource)
        {

            // ResourceManager returns null for a missing name; the check below turns that into an
            // empty string so callers never get null.
            string s = resmgr.GetString(resource);
            //This occurs for some silly reason when the
            //target framework is set to .NET 4.0
            if (String.IsNullOrEmpty(s))
                s = "";
            // Callers cannot tell a missing resource from one whose text is empty, since both come
            // back as "".
            return s;
        }

    }
}
