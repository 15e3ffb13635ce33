namespace SybeTia.WinForms.Properties
{
    /// <summary>
    /// Typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager(typeof(Resources));

        /// <summary>
        /// The map page GoogleMap shows (googlemap.html).
        /// </summary>
        internal static string googlemap
        {
            get { return resourceMan.GetString("googlemap"); }
        }
    }
}
