namespace ToolManager.ToolWizard.ImportExport {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in FileImportExportStrings.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class FileImportExportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FileImportExportStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.ToolWizard.ImportExport.FileImportExportStrings", typeof(FileImportExportStrings).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing exchange file (*.dxf).
        /// </summary>
        internal static string FileImport_DXF_Desc {
            get {
                return ResourceManager.GetString("FileImport_DXF_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DXF File.
        /// </summary>
        internal static string FileImport_DXF_Name {
            get {
                return ResourceManager.GetString("FileImport_DXF_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part file of the host CAD program (*.mcam).
        /// </summary>
        internal static string FileImport_MCAM_Desc {
            get {
                return ResourceManager.GetString("FileImport_MCAM_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MCAM File.
        /// </summary>
        internal static string FileImport_MCAM_Name {
            get {
                return ResourceManager.GetString("FileImport_MCAM_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solid part file (*.sldprt).
        /// </summary>
        internal static string FileImport_Sldprt_Desc {
            get {
                return ResourceManager.GetString("FileImport_Sldprt_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLDPRT File.
        /// </summary>
        internal static string FileImport_Sldprt_Name {
            get {
                return ResourceManager.GetString("FileImport_Sldprt_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STEP model file (*.stp).
        /// </summary>
        internal static string FileImport_STEP_Desc {
            get {
                return ResourceManager.GetString("FileImport_STEP_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STEP File.
        /// </summary>
        internal static string FileImport_STEP_Name {
            get {
                return ResourceManager.GetString("FileImport_STEP_Name", resourceCulture);
            }
        }
    }
}
