namespace ToolManager.ToolWizard.Views {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in PropertiesPageViewXaml.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class PropertiesPageViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertiesPageViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.ToolWizard.Views.PropertiesPageViewXaml", typeof(PropertiesPageViewXaml).Assembly);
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
        ///   Looks up a localized string similar to SFM.
        /// </summary>
        public static string OperationSFM_Inch_Text {
            get {
                return ResourceManager.GetString("OperationSFM_Inch_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface feet per minute.
        /// </summary>
        public static string OperationSFM_Inch_ToolTip {
            get {
                return ResourceManager.GetString("OperationSFM_Inch_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMM.
        /// </summary>
        public static string OperationSFM_Metric_Text {
            get {
                return ResourceManager.GetString("OperationSFM_Metric_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface meters per minute.
        /// </summary>
        public static string OperationSFM_Metric_ToolTip {
            get {
                return ResourceManager.GetString("OperationSFM_Metric_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        public static string Title_Text {
            get {
                return ResourceManager.GetString("Title_Text", resourceCulture);
            }
        }
    }
}
