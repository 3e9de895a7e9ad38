namespace ToolManager.Database.Services.CatalogDataEditor {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in CatalogDataEditorViewXaml.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CatalogDataEditorViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CatalogDataEditorViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.Database.Services.CatalogDataEditor.CatalogDataEditorViewXaml", typeof(CatalogDataEditorViewXaml).Assembly);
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
        ///   Looks up a localized string similar to Add New.
        /// </summary>
        public static string CatalogDataEditor_Title_AddNew {
            get {
                return ResourceManager.GetString("CatalogDataEditor_Title_AddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string CatalogDataEditor_Title_Edit {
            get {
                return ResourceManager.GetString("CatalogDataEditor_Title_Edit", resourceCulture);
            }
        }
    }
}
