/*
 * Gives typed access to the images embedded under the resource name
 * SybeTia.WinForms.MwPharm.Properties.Resources. ResourceManager creates the manager on first use
 * and reuses it, and every image property reads through it with the culture held in Culture.
 */
namespace SybeTia.WinForms.MwPharm.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on the first access and kept in resourceMan, which serves
                // every later lookup.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SybeTia.WinForms.MwPharm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Null by default, and in that case ResourceManager lookups use the current UI
                // culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap MwPharmLogo {
            get {
                // GetObject returns null when no resource has this name, and the cast then yields
                // a null Bitmap rather than throwing.
                object obj = ResourceManager.GetObject("MwPharmLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mwpharm {
            get {
                object obj = ResourceManager.GetObject("mwpharm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mwpharmcalculating {
            get {
                object obj = ResourceManager.GetObject("mwpharmcalculating", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
