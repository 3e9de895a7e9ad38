namespace ToolManager.Database.ViewModels {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in TlToolDrillViewModelStrings.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TlToolDrillViewModelStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TlToolDrillViewModelStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.Database.ViewModels.TlToolDrillViewModelStrings", typeof(TlToolDrillViewModelStrings).Assembly);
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
        ///   Looks up a localized string similar to The corner radius of the drill..
        /// </summary>
        public static string Corner_Radius_Desc {
            get {
                return ResourceManager.GetString("Corner_Radius_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corner Radius.
        /// </summary>
        public static string Corner_Radius_Name {
            get {
                return ResourceManager.GetString("Corner_Radius_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The shoulder angle of the drill..
        /// </summary>
        public static string Shoulder_Angle_Desc {
            get {
                return ResourceManager.GetString("Shoulder_Angle_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shoulder Angle.
        /// </summary>
        public static string Shoulder_Angle_Name {
            get {
                return ResourceManager.GetString("Shoulder_Angle_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tip angle of the drill..
        /// </summary>
        public static string Tip_Angle_Desc {
            get {
                return ResourceManager.GetString("Tip_Angle_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip Angle.
        /// </summary>
        public static string Tip_Angle_Name {
            get {
                return ResourceManager.GetString("Tip_Angle_Name", resourceCulture);
            }
        }
    }
}
