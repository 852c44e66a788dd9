/*
 * Gives strongly typed access to the images embedded as "RaldeRa.Properties.Resources". One lazily
 * created ResourceManager serves every accessor, and each accessor looks up its name with
 * resourceCulture and casts the result to Bitmap. Most accessors are methods, while icon_close and
 * icon_close_h are properties, so callers must use the matching syntax. Lookups are by exact name,
 * so renaming a resource entry also requires changing the string here.
 */
namespace RaldeRa.Properties {
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Never assigned in this class, so it stays null and GetObject uses the current UI
        /// culture, falling back to the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first use only; without this check every access would
                // build a new one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name; otherwise the first
                    // lookup throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldeRa.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap Bx7aFUtIO() {
            // GetObject returns null for an unknown name, and casting null yields null, so a
            // missing image reaches callers as null. An entry that is not a Bitmap throws
            // InvalidCastException instead.
            object obj = ResourceManager.GetObject("Bx7aFUtIO", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap CpvgokImX() {
            object obj = ResourceManager.GetObject("CpvgokImX", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap EcdLGAAgl() {
            object obj = ResourceManager.GetObject("EcdLGAAgl", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap FcpqooFaF() {
            object obj = ResourceManager.GetObject("FcpqooFaF", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap KBxGBYviV0() {
            object obj = ResourceManager.GetObject("KBxGBYviV0", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap O7Ki24mR2() {
            object obj = ResourceManager.GetObject("O7Ki24mR2", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap SHEpTMli7() {
            object obj = ResourceManager.GetObject("SHEpTMli7", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap UBP5jrWnr() {
            object obj = ResourceManager.GetObject("UBP5jrWnr", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap aj() {
            object obj = ResourceManager.GetObject("aj", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap bx5r865EM() {
            object obj = ResourceManager.GetObject("bx5r865EM", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap c1ARYLptLJ() {
            object obj = ResourceManager.GetObject("c1ARYLptLJ", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap cooYFTUMB() {
            object obj = ResourceManager.GetObject("cooYFTUMB", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// A property rather than a method, but with the same lookup and cast as the methods.
        /// </summary>
        internal static System.Drawing.Bitmap icon_close {
            get {
                object obj = ResourceManager.GetObject("icon_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_close_h {
            get {
                object obj = ResourceManager.GetObject("icon_close_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lHMRoXaADE() {
            object obj = ResourceManager.GetObject("lHMRoXaADE", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap uIy72W0u2() {
            object obj = ResourceManager.GetObject("uIy72W0u2", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap ymC0TOjM3() {
            object obj = ResourceManager.GetObject("ymC0TOjM3", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
