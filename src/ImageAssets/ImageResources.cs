/*
 * Exposes bitmaps embedded in this assembly under the resource set ImageAssets.ImageResources
 * through static accessors. A single ResourceManager is created on first use and kept in a static
 * field. Every accessor asks it for one fixed resource name, using the shared Culture value, and
 * casts the result to Bitmap. Setting Culture therefore changes all later lookups.
 */
namespace ImageAssets {
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    
    /// <summary>
    /// All members are static; the class only wraps lookups into the embedded resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageResources {
        
        /// <summary>
        /// Created lazily by the ResourceManager getter and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set. A null culture makes ResourceManager use the current
        /// thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal and empty, since nothing here uses instance state.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is bound to this type's assembly, so names are resolved in that
                // assembly and its satellite assemblies.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ImageAssets.ImageResources", typeof(ImageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// GetObject returns null when the name is not in the resource set, and the cast then
        /// yields null. An object that is not a Bitmap makes the cast throw InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap Image1() {
            object obj = ResourceManager.GetObject("u", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// Image1 through Image20 differ only in the resource name they request. A name missing for
        /// a specific culture falls back to the neutral resources.
        /// </summary>
        internal static System.Drawing.Bitmap Image2() {
            object obj = ResourceManager.GetObject("Xl7qM0q3q", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image3() {
            object obj = ResourceManager.GetObject("lMXcCIfer", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image4() {
            object obj = ResourceManager.GetObject("R6425g5JP", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image5() {
            object obj = ResourceManager.GetObject("MFJX2tSyZ", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image6() {
            object obj = ResourceManager.GetObject("q7AQ7V65R", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image7() {
            object obj = ResourceManager.GetObject("Mr9JO2tOg", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image8() {
            object obj = ResourceManager.GetObject("u9pmJd7wG", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image9() {
            object obj = ResourceManager.GetObject("aFaPRjAue", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// The resource name is matched exactly as written, with the ResourceManager's default
        /// case-sensitive lookup.
        /// </summary>
        internal static System.Drawing.Bitmap Image10() {
            object obj = ResourceManager.GetObject("RGyLhaSZT", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image11() {
            object obj = ResourceManager.GetObject("v", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image12() {
            object obj = ResourceManager.GetObject("HNvkT0MsS", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image13() {
            object obj = ResourceManager.GetObject("HksSNlZhP", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image14() {
            object obj = ResourceManager.GetObject("ORYxC1Hgy", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image15() {
            object obj = ResourceManager.GetObject("AHrbSL8LH", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image16() {
            object obj = ResourceManager.GetObject("vyoZdk6YT", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image17() {
            object obj = ResourceManager.GetObject("XUfVe5jeg", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image18() {
            object obj = ResourceManager.GetObject("aCf5nCrEI", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image19() {
            object obj = ResourceManager.GetObject("gHY6iW8PX", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap Image20() {
            object obj = ResourceManager.GetObject("qiOMUHdpm", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// The three background accessors follow the same pattern as the numbered images, including
        /// a null result when their name is absent.
        /// </summary>
        internal static System.Drawing.Bitmap LogoBackground() {
            object obj = ResourceManager.GetObject("yqdUSqZvG", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// A one-letter name is looked up like any other; only the string passed to GetObject
        /// decides which bitmap comes back.
        /// </summary>
        internal static System.Drawing.Bitmap ToolbarBackground() {
            object obj = ResourceManager.GetObject("w", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        /// Each call repeats the lookup through the shared ResourceManager instead of caching the
        /// bitmap in this class.
        /// </summary>
        internal static System.Drawing.Bitmap NavigatorBackground() {
            object obj = ResourceManager.GetObject("MDerAxFgB", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
