namespace ToolManager.Database.ViewModels {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in TlToolBoringViewModelStrings.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TlToolBoringViewModelStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TlToolBoringViewModelStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.Database.ViewModels.TlToolBoringViewModelStrings", typeof(TlToolBoringViewModelStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The corner type of the boring bar..
        /// </summary>
        public static string Radius_Type_Desc {
            get {
                return ResourceManager.GetString("Radius_Type_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corner Type.
        /// </summary>
        public static string Radius_Type_Name {
            get {
                return ResourceManager.GetString("Radius_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The distance the boring bar shifts away from the wall before it retracts..
        /// </summary>
        public static string Shift_Desc {
            get {
                return ResourceManager.GetString("Shift_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shift.
        /// </summary>
        public static string Shift_Name {
            get {
                return ResourceManager.GetString("Shift_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The taper angle of the boring bar..
        /// </summary>
        public static string Taper_Angle_Desc {
            get {
                return ResourceManager.GetString("Taper_Angle_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Taper Angle.
        /// </summary>
        public static string Taper_Angle_Name {
            get {
                return ResourceManager.GetString("Taper_Angle_Name", resourceCulture);
            }
        }
    }
}
