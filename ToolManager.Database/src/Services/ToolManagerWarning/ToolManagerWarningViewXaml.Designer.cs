namespace ToolManager.Database.Services.ToolManagerWarning {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in ToolManagerWarningViewXaml.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ToolManagerWarningViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ToolManagerWarningViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.Database.Services.ToolManagerWarning.ToolManagerWarningViewXaml", typeof(ToolManagerWarningViewXaml).Assembly);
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
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string ToolManagerWarning_Button_No_Content {
            get {
                return ResourceManager.GetString("ToolManagerWarning_Button_No_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string ToolManagerWarning_Button_Yes_Content {
            get {
                return ResourceManager.GetString("ToolManagerWarning_Button_Yes_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not show again.
        /// </summary>
        public static string ToolManagerWarning_CheckBox_DoNotShowAgain_Content {
            get {
                return ResourceManager.GetString("ToolManagerWarning_CheckBox_DoNotShowAgain_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This breaks the link between the tool and its profile. Do you want to continue?.
        /// </summary>
        public static string WarningType_BreakToolProfileLink {
            get {
                return ResourceManager.GetString("WarningType_BreakToolProfileLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools in the active database use this manufacturer. Do you want to delete it anyway?.
        /// </summary>
        public static string WarningType_DeletingManufacturerUsedInTools {
            get {
                return ResourceManager.GetString("WarningType_DeletingManufacturerUsedInTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools in the active database use this tool grade. Do you want to delete it anyway?.
        /// </summary>
        public static string WarningType_DeletingToolGradeUsedInTools {
            get {
                return ResourceManager.GetString("WarningType_DeletingToolGradeUsedInTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing the profile overwrites the parametric data of the tool. Do you want to continue?.
        /// </summary>
        public static string WarningType_ImportingProfileOverwritingToolParametricData {
            get {
                return ResourceManager.GetString("WarningType_ImportingProfileOverwritingToolParametricData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The profile will be stored with the tool and its link to the file or level removed. Do you want to continue?.
        /// </summary>
        public static string WarningType_ImportStoredProfile {
            get {
                return ResourceManager.GetString("WarningType_ImportStoredProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing overwrites the parametric values of the tool. Do you want to continue?.
        /// </summary>
        public static string WarningType_OverwriteParametricValues {
            get {
                return ResourceManager.GetString("WarningType_OverwriteParametricValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This overwrites the holder geometry. Do you want to continue?.
        /// </summary>
        public static string WarningType_OverwritingHolderGeometry {
            get {
                return ResourceManager.GetString("WarningType_OverwritingHolderGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new connection size replaces the holder segments, and changes made to them are lost. Do you want to continue?.
        /// </summary>
        public static string WarningType_PotentialSegmentListDataLoss {
            get {
                return ResourceManager.GetString("WarningType_PotentialSegmentListDataLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to remove all segments?.
        /// </summary>
        public static string WarningType_RemoveAllSegments {
            get {
                return ResourceManager.GetString("WarningType_RemoveAllSegments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A standard size overwrites the holder geometry. Do you want to continue?.
        /// </summary>
        public static string WarningType_StdSizeOverwritingHolderGeometry {
            get {
                return ResourceManager.GetString("WarningType_StdSizeOverwritingHolderGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A standard size overwrites the tool geometry. Do you want to continue?.
        /// </summary>
        public static string WarningType_StdSizeOverwritingToolGeometry {
            get {
                return ResourceManager.GetString("WarningType_StdSizeOverwritingToolGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to update this item with the dropped values? Its current values will be overwritten..
        /// </summary>
        public static string WarningType_UpdateAfterDropPosition {
            get {
                return ResourceManager.GetString("WarningType_UpdateAfterDropPosition", resourceCulture);
            }
        }
    }
}
