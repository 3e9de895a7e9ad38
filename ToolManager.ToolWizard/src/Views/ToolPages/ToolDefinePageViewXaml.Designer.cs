namespace ToolManager.ToolWizard.Views.ToolPages {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in ToolDefinePageViewXaml.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ToolDefinePageViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ToolDefinePageViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.ToolWizard.Views.ToolPages.ToolDefinePageViewXaml", typeof(ToolDefinePageViewXaml).Assembly);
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
        ///   Looks up a localized string similar to imported tool.
        /// </summary>
        public static string Label_ImportedTool_Text {
            get {
                return ResourceManager.GetString("Label_ImportedTool_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to parametric tool.
        /// </summary>
        public static string Label_MastercamTool_Text {
            get {
                return ResourceManager.GetString("Label_MastercamTool_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level {0}.
        /// </summary>
        public static string Level_Text {
            get {
                return ResourceManager.GetString("Level_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outline: {0}.
        /// </summary>
        public static string OutlineLabel_Base_Text {
            get {
                return ResourceManager.GetString("OutlineLabel_Base_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendered: {0}.
        /// </summary>
        public static string RenderLabel_Base_Text {
            get {
                return ResourceManager.GetString("RenderLabel_Base_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File:.
        /// </summary>
        public static string Source_Text {
            get {
                return ResourceManager.GetString("Source_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stored profile.
        /// </summary>
        public static string StoredProfile_Text {
            get {
                return ResourceManager.GetString("StoredProfile_Text", resourceCulture);
            }
        }
    }
}
