namespace ToolManager.Database.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The texts are in ApplicationStrings.resx beside this file, embedded under the base name
    // the ResourceManager below asks for; a new key goes into both files.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ApplicationStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ApplicationStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolManager.Database.Resources.ApplicationStrings", typeof(ApplicationStrings).Assembly);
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
        ///   Looks up a localized string similar to Tool Manager.
        /// </summary>
        public static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tool database could not be created..
        /// </summary>
        public static string CreateDatabaseFailed {
            get {
                return ResourceManager.GetString("CreateDatabaseFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connection to the database was lost..
        /// </summary>
        public static string DatabaseConnectionLost {
            get {
                return ResourceManager.GetString("DatabaseConnectionLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Error.
        /// </summary>
        public static string DatabaseError {
            get {
                return ResourceManager.GetString("DatabaseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database could not be initialized..
        /// </summary>
        public static string DatabaseInitializationException {
            get {
                return ResourceManager.GetString("DatabaseInitializationException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading the database....
        /// </summary>
        public static string DatabaseLoadingMessage_Text {
            get {
                return ResourceManager.GetString("DatabaseLoadingMessage_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database was modified outside the Tool Manager. Do you want to reload it?.
        /// </summary>
        public static string DbModOutSorc {
            get {
                return ResourceManager.GetString("DbModOutSorc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database version does not match this version of the Tool Manager..
        /// </summary>
        public static string DbVersionErr {
            get {
                return ResourceManager.GetString("DbVersionErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database was made by a newer version of the Tool Manager. Upgrade the Tool Manager to open it..
        /// </summary>
        public static string DbVersionNewerErr {
            get {
                return ResourceManager.GetString("DbVersionNewerErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database file could not be deleted..
        /// </summary>
        public static string DeleteDatabaseFailed {
            get {
                return ResourceManager.GetString("DeleteDatabaseFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The favorite searches could not be read..
        /// </summary>
        public static string GetFavoriteSearchListException {
            get {
                return ResourceManager.GetString("GetFavoriteSearchListException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recent searches could not be read..
        /// </summary>
        public static string GetRecentlySearchedListException {
            get {
                return ResourceManager.GetString("GetRecentlySearchedListException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The change made to the database outside the Tool Manager could not be handled..
        /// </summary>
        public static string HandleDatabaseModifiedException {
            get {
                return ResourceManager.GetString("HandleDatabaseModifiedException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This item cannot be edited here..
        /// </summary>
        public static string HolderEditorEditError {
            get {
                return ResourceManager.GetString("HolderEditorEditError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The catalog has no holder profile for this connection type and size..
        /// </summary>
        public static string HolderEmpty {
            get {
                return ResourceManager.GetString("HolderEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holder properties.
        /// </summary>
        public static string HolderPropertyTopLabel {
            get {
                return ResourceManager.GetString("HolderPropertyTopLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holder segment.
        /// </summary>
        public static string HolderSegmentCollectionToolTip {
            get {
                return ResourceManager.GetString("HolderSegmentCollectionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The catalog holders could not be loaded..
        /// </summary>
        public static string LoadAvailableCatalogHoldersException {
            get {
                return ResourceManager.GetString("LoadAvailableCatalogHoldersException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recent search could not be moved to the top of the list..
        /// </summary>
        public static string MoveRecentSearchToTopException {
            get {
                return ResourceManager.GetString("MoveRecentSearchToTopException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The catalog database could not be recreated..
        /// </summary>
        public static string RecreateDatabaseCatalogException {
            get {
                return ResourceManager.GetString("RecreateDatabaseCatalogException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The defaults database could not be recreated..
        /// </summary>
        public static string RecreateDefaultsDatabaseException {
            get {
                return ResourceManager.GetString("RecreateDefaultsDatabaseException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user database could not be recreated..
        /// </summary>
        public static string RecreateUserDatabaseException {
            get {
                return ResourceManager.GetString("RecreateUserDatabaseException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The component could not be removed from the assembly..
        /// </summary>
        public static string RemoveAssemblyComponentException {
            get {
                return ResourceManager.GetString("RemoveAssemblyComponentException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The favorite search could not be saved..
        /// </summary>
        public static string SaveFavoriteSearchException {
            get {
                return ResourceManager.GetString("SaveFavoriteSearchException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This item cannot be edited as a tool..
        /// </summary>
        public static string ToolEditorEditError {
            get {
                return ResourceManager.GetString("ToolEditorEditError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool properties.
        /// </summary>
        public static string ToolPropertyTopLabel {
            get {
                return ResourceManager.GetString("ToolPropertyTopLabel", resourceCulture);
            }
        }
    }
}
