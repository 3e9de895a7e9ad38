namespace ToolManager.Database.Resources {

    ///<summary>
    ///Default types for Database Context Setting
    ///</summary>
    public enum DatabaseContextTypes { Assembly, MillTool, MillHolder, LatheHolder, Catalog, Defaults, Search, CutParametersAndMaterials };
}
