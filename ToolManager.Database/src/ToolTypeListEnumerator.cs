/*
 * Lists the tool geometries as plain members without description attributes, so
 * TMEnumToDescriptionConverter shows the member names.
 */
namespace ToolManager.Database
{
    public enum ToolTypeListEnumerator
    {
        FlatEndmill,
        CenterDrill,
        Standarddrill,
        SpotDrill,
        BradPointDrill,
        Reamer,
        RightHandedTap,
        BullNosedEndmill,
        SphericalBallNosedEndmill,
        TaperedEndmill,
        EndmillChamfer,
        Roundovertool,
        LollipopCutter,
        CounterBore,
        EngravingBit,
        DovetailCutter,
        SaltswitchDrill,
        SlottingToolSaw,
        ThreadMill,
        LeftHandedTap,
        FaceMill,
        CounterSink,
        FineBoringTool,
        HighFeedMill,
        BarrelMill,
        LensFormBarrelMill,
        LensBarrelMill,
        TaperFormBarrelMill,
        OvalFormBarrelMill,
        CustomTool,
        /// <summary>
        /// There are 31 members, so DebugToolType99999 has value 30, not 99999, and CustomTool has
        /// 29.
        /// </summary>
        DebugToolType99999
    }
}
