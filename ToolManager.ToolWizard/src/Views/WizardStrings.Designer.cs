namespace ToolManager.ToolWizard.Views {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in WizardStrings.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class WizardStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WizardStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.ToolWizard.Views.WizardStrings", typeof(WizardStrings).Assembly);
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
        ///   Looks up a localized string similar to Edit Holder.
        /// </summary>
        public static string EditHolderWizardTitle_Text {
            get {
                return ResourceManager.GetString("EditHolderWizardTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Live Center.
        /// </summary>
        public static string EditLiveCenterWizardTitle_Text {
            get {
                return ResourceManager.GetString("EditLiveCenterWizardTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Tool.
        /// </summary>
        public static string EditToolWizardTitle_Text {
            get {
                return ResourceManager.GetString("EditToolWizardTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Holder.
        /// </summary>
        public static string HolderWizardTitle_Text {
            get {
                return ResourceManager.GetString("HolderWizardTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live center properties.
        /// </summary>
        public static string LiveCenterPropertiesTopLabel_Text {
            get {
                return ResourceManager.GetString("LiveCenterPropertiesTopLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Live Center.
        /// </summary>
        public static string LiveCenterWizardTitle_Text {
            get {
                return ResourceManager.GetString("LiveCenterWizardTitle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Tool.
        /// </summary>
        public static string ToolWizardTitle_Generic_Text {
            get {
                return ResourceManager.GetString("ToolWizardTitle_Generic_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Tool - {0}.
        /// </summary>
        public static string ToolWizardTitle_Partial_Text {
            get {
                return ResourceManager.GetString("ToolWizardTitle_Partial_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} (Read Only).
        /// </summary>
        public static string WizardTitle_ReadOnlyFormat_Text {
            get {
                return ResourceManager.GetString("WizardTitle_ReadOnlyFormat_Text", resourceCulture);
            }
        }
    }
}
