/*
 * Numbers the reasons a tool can fail validation and gives each one a localized description. The
 * description's resource key is named with nameof against InvalidToolStrings, so a renamed or
 * missing key fails at compile time instead of at run time. Values fall into three explicitly
 * anchored blocks: geometry checks counting up from 1, custom tool file checks counting up from
 * 80, and UnknownError fixed at 99. No member has the value 0, so default(InvalidToolCode) matches
 * no name.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.ValidityChecking
{
    /// <summary>
    /// A member without an explicit value takes the previous value plus one. Inserting, deleting or
    /// reordering a member inside a run therefore shifts every later value in that run, and any
    /// stored or compared number would then name a different code.
    /// </summary>
    public enum InvalidToolCode
    {
        /// <summary>
        /// The explicit 1 anchors the first run, so IllegalToolLength is 2 and
        /// IllegalShoulderLength is 3.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalToolDiameter))]
        IllegalToolDiameter = 1,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalToolLength))]
        IllegalToolLength,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalShoulderLength))]
        IllegalShoulderLength,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalFluteLength))]
        IllegalFluteLength,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalArborDiameter))]
        IllegalArborDiameter,

        /// <summary>
        /// IllegalFluteShoulderLengths is 6, with five members above it counting from 1.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalFluteShoulderLengths))]
        IllegalFluteShoulderLengths,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ToolLengthCornerRadError))]
        ToolLengthCornerRadError,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderLengthCornerRadError))]
        ShoulderLengthCornerRadError,

        /// <summary>
        /// CornerRadiusTooLargeForRadius is 9 and IllegalCornerRadius, just below, is 10.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CornerRadiusTooLargeForRadius))]
        CornerRadiusTooLargeForRadius,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalCornerRadius))]
        IllegalCornerRadius,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ArborRadiusExceedsToolRadius))]
        ArborRadiusExceedsToolRadius,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TipToolDiameterIntersectionError))]
        TipToolDiameterIntersectionError,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ArborDiameterTooLarge))]
        ArborDiameterTooLarge,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CornerRadiusOrFluteLengthError))]
        CornerRadiusOrFluteLengthError,

        /// <summary>
        /// TipAngleTooSteep is 15 and ShoulderAngleTooSteep is 16.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TipAngleTooSteep))]
        TipAngleTooSteep,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderAngleTooSteep))]
        ShoulderAngleTooSteep,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ToolLengthTooShortForDiameter))]
        ToolLengthTooShortForDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderLengthTooShortForDiameter))]
        ShoulderLengthTooShortForDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TipDiameterExceedsToolDiameter))]
        TipDiameterExceedsToolDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CheckCornerRadius))]
        CheckCornerRadius,

        /// <summary>
        /// ToolDiameterEqualsArborDiameter is 21; removing any one member above it would make it
        /// 20.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ToolDiameterEqualsArborDiameter))]
        ToolDiameterEqualsArborDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_NoTipAngleAllowed))]
        NoTipAngleAllowed,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CheckCornerRadiusArborDiameter))]
        CheckCornerRadiusArborDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ToolLengthTooShort))]
        ToolLengthTooShort,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TaperAngleOrFluteLengthError))]
        TaperAngleOrFluteLengthError,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CheckTaperAngle))]
        CheckTaperAngle,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderDiameterLargerThanArbor))]
        ShoulderDiameterLargerThanArbor,

        /// <summary>
        /// ToolShorterThanSumOfComponents is 28.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ToolShorterThanSumOfComponents))]
        ToolShorterThanSumOfComponents,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TaperedSectionZeroLengthOnTaperedTool))]
        TaperedSectionZeroLengthOnTaperedTool,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderDiameterCantBeZero))]
        ShoulderDiameterCantBeZero,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderDiameterLargerThanShank))]
        ShoulderDiameterLargerThanShank,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TaperZeroShankAndShoulderDifferent))]
        TaperZeroShankAndShoulderDifferent,

        /// <summary>
        /// IllegalReducedNeckRadius is 33, ReducedNeckLargerThanShoulderShank is 34 and
        /// NoNeckLength is 35.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalReducedNeckRadius))]
        IllegalReducedNeckRadius,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ReducedNeckLargerThanShoulderShank))]
        ReducedNeckLargerThanShoulderShank,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_NoNeckLength))]
        NoNeckLength,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_LowerRadiusLargerThanProfileRadius))]
        LowerRadiusLargerThanProfileRadius,

        /// <summary>
        /// This member is 37. It is the only one whose resource key,
        /// InvalidTool_ShoulderDiaLargerThanToolDia, does not follow its member name, so searching
        /// the strings by member name will not find its text.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ShoulderDiaLargerThanToolDia))]
        ShoulderDiameterLargerThanToolDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ThreadPitchTooLargeForDiameter))]
        ThreadPitchTooLargeForDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ChamferDistanceTooLargeForDiameter))]
        ChamferDistanceTooLargeForDiameter,

        /// <summary>
        /// ProfileRadiusTooSmall is 40 and ProfileRadiusTooLarge is 41.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ProfileRadiusTooSmall))]
        ProfileRadiusTooSmall,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ProfileRadiusTooLarge))]
        ProfileRadiusTooLarge,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_LowerRadiusTooLarge))]
        LowerRadiusTooLarge,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_UpperRadiusTooLarge))]
        UpperRadiusTooLarge,

        /// <summary>
        /// The lower, upper and relief taper angle codes take 44, 45 and 46, in the order listed.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_InvalidLowerTaperAngle))]
        InvalidLowerTaperAngle,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_InvalidUpperTaperAngle))]
        InvalidUpperTaperAngle,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_InvalidReliefTaperAngle))]
        InvalidReliefTaperAngle,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_ReliefAngleNonZeroWithInvalidDiameters))]
        ReliefAngleNonZeroWithInvalidDiameters,

        /// <summary>
        /// EdgeBreakDistanceTooLargeForDiameter is 48.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_EdgeBreakDistanceTooLargeForDiameter))]
        EdgeBreakDistanceTooLargeForDiameter,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalThickness))]
        IllegalThickness,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalThicknessShoulderLengths))]
        IllegalThicknessShoulderLengths,

        /// <summary>
        /// IllegalThreadPitch is 51, a separate code from ThreadPitchTooLargeForDiameter at 38.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalThreadPitch))]
        IllegalThreadPitch,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CannotDrawUpperRadius))]
        CannotDrawUpperRadius,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_TipDiameterCornerRadiusTooLarge))]
        TipDiameterCornerRadiusTooLarge,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CuttingLengthTooSmall))]
        CuttingLengthTooSmall,

        /// <summary>
        /// CannotDrawProfileRadius is 55 and CannotDrawProfileRadius2 is 56. The third variant,
        /// CannotDrawProfileRadius3, sits after the custom file block at 97.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CannotDrawProfileRadius))]
        CannotDrawProfileRadius,

        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_CannotDrawProfileRadius2))]
        CannotDrawProfileRadius2,

        /// <summary>
        /// IllegalLowerRadius is 57, IllegalMiddleRadius 58 and IllegalUpperRadius 59.
        /// IllegalLowerRadius is distinct from LowerRadiusTooLarge at 42.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalLowerRadius))]
        IllegalLowerRadius,
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalMiddleRadius))]
        IllegalMiddleRadius,
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_IllegalUpperRadius))]
        IllegalUpperRadius,
        /// <summary>
        /// InvalidRadiusCombination, at 60, ends the first run, and 61 through 79 are unassigned.
        /// Up to 19 members can be appended here; a 20th would take 80 and duplicate
        /// CustomToolProblemWithFileOrData, which C# accepts without error.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings), nameof(InvalidToolStrings.InvalidTool_InvalidRadiusCombination))]
        InvalidRadiusCombination,

        /// <summary>
        /// The explicit 80 restarts numbering, so the custom file codes keep their values
        /// regardless of how many geometry members precede them, as long as that run stays below
        /// 80.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolProblemWithFileOrData))]
        CustomToolProblemWithFileOrData = 80,

        /// <summary>
        /// CustomToolFileNoProfileEnts is 81.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileNoProfileEnts))]
        CustomToolFileNoProfileEnts,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileCutLevelNotFound))]
        CustomToolFileCutLevelNotFound,

        /// <summary>
        /// CustomToolFileNoCutLevelNotFound is 83 and CustomToolFileCutNoCutLevelsEqual is 84.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileNoCutLevelNotFound))]
        CustomToolFileNoCutLevelNotFound,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileCutNoCutLevelsEqual))]
        CustomToolFileCutNoCutLevelsEqual,

        /// <summary>
        /// CustomToolFilePockBoundsNotClosed is 85.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFilePockBoundsNotClosed))]
        CustomToolFilePockBoundsNotClosed,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileLineNotInViewOne))]
        CustomToolFileLineNotInViewOne,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileArcNotInViewOne))]
        CustomToolFileArcNotInViewOne,

        /// <summary>
        /// CustomToolFileLineTooSmall is 88 and CustomToolFileArcTooSmall is 89.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileLineTooSmall))]
        CustomToolFileLineTooSmall,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileArcTooSmall))]
        CustomToolFileArcTooSmall,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileLinesAndArcsOnly))]
        CustomToolFileLinesAndArcsOnly,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileUnableToBreakArc))]
        CustomToolFileUnableToBreakArc,

        /// <summary>
        /// CustomToolFileItemsNotProcessed is 92.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileItemsNotProcessed))]
        CustomToolFileItemsNotProcessed,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileMultipleBoundaries))]
        CustomToolFileMultipleBoundaries,

        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileAllocationError))]
        CustomToolFileAllocationError,

        /// <summary>
        /// CustomToolFileLineOnYAxis is 95.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CustomToolFileLineOnYAxis))]
        CustomToolFileLineOnYAxis,

        /// <summary>
        /// IllegalChamferDistance continues the run from 80 and takes 96. Inserting anything above
        /// it in this block moves it to 97 and moves CannotDrawProfileRadius3 to 98.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_IllegalChamferDistance))]
        IllegalChamferDistance,

        /// <summary>
        /// CannotDrawProfileRadius3 is 97. One more auto-numbered member after it would take 98,
        /// and a second would take 99, the same value as UnknownError. C# compiles that without
        /// complaint, and the two names would then compare equal.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_CannotDrawProfileRadius3))]
        CannotDrawProfileRadius3,

        /// <summary>
        /// UnknownError is pinned at 99 no matter what comes above it; 98 is currently unused.
        /// </summary>
        [LocalizedDescription(typeof(InvalidToolStrings),
        nameof(InvalidToolStrings.InvalidTool_UnknownError))]
        UnknownError = 99,
    }
}
