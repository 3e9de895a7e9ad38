namespace ToolManager.Database.Services.ToolManagerWarning
{
    /// <summary>
    /// Each value selects a confirmation prompt. DeletingManufacturerUsedInTools and
    /// DeletingToolGradeUsedInTools cover deleting a manufacturer or grade that tools still reference.
    /// </summary>
    public enum WarningType
    {
        StdSizeOverwritingToolGeometry,
        StdSizeOverwritingHolderGeometry,
        OverwritingHolderGeometry,
        BreakToolProfileLink,
        ImportingProfileOverwritingToolParametricData,
        DeletingManufacturerUsedInTools,
        DeletingToolGradeUsedInTools,
        UpdateAfterDropPosition,
        PotentialSegmentListDataLoss,
        OverwriteParametricValues,
        ImportStoredProfile,
        RemoveAllSegments,
    }
}
