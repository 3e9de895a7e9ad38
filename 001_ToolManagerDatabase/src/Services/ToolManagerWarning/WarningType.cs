namespace ToolManager.Database.Services.ToolManagerWarning
{
    /// <summary>
    /// Each value selects a confirmation prompt. The last two cover deleting a manufacturer or
    /// grade that tools still reference.
    /// </summary>
    public enum WarningType
    {
        StdSizeOverwritingToolGeometry,
        StdSizeOverwritingHolderGeometry,
        OverwritingHolderGeometry,
        RemoveAllSegments,
        BreakToolProfileLink,
        ImportingProfileOverwritingToolParametricData,
        DeletingManufacturerUsedInTools,
        DeletingToolGradeUsedInTools,
    }
}
