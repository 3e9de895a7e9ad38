/*
 * Keeps a milling tool's corner type, tool type code and corner sizes consistent with each other,
 * changing the passed tool in place with no shared state. CorrectCornerTypeOnRadiusChange starts
 * from the sizes already on the tool: it picks a private checker by tool type, and that checker
 * limits chamfer length or corner radius to a maximum derived from the overall diameter (cutting
 * depth for slotting saws) and moves the corner type, and for plain endmills the tool type, to
 * match. CorrectRadiusOnCornerTypeChange works the other way round: given the corner type now set
 * on the tool, it writes default radius and chamfer sizes and, for endmill families, the tool type
 * that goes with that corner. Both act only on TlToolEndmill instances; any other TlToolMill
 * passes through unchanged.
 */
using System;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ValidityChecking
{
    /// <summary>
    /// This class holds methods to help resolve issues between the dependant 
    /// database relationships for various tool types.  These methods should 
    /// be used to ensure the integrity of the tool data being stored 
    /// is adhering to proper data format.
    /// </summary>
    public class ToolConverters
    {
        /// <summary>
        /// This method examines the tooltype of the tool, corrects the corner 
        /// values against the tool size, then sets the ToolType to the correct value.
        /// </summary>
        /// <param name="millTool">The tool undergoing this correction.</param>
        public static bool CorrectCornerTypeOnRadiusChange(TlToolMill millTool)
        {
            // Only the endmill checker reports back, so this stays false for slotting saws and
            // tapered endmills even when their checkers change values.
            bool corrected = false;

            // A tool that is not a TlToolEndmill yields null here, is left untouched, and the
            // method returns false.
            TlToolEndmill tool = millTool as TlToolEndmill;

            if (tool != null)
            {
                // A null tool type becomes 0 before the cast; any value not listed below matches
                // no case and nothing is changed.
                switch ((ToolTypeList)(millTool.MCToolType ?? 0))
                {
                    // Flat, ball and bull-nosed endmills share one checker because it may move the
                    // tool between these three types as the radius changes.
                    case ToolTypeList.FlatEndmill:
                        corrected = CorrectEndmillCornerType(tool);

                        break;

                    case ToolTypeList.SphericalBallNosedEndmill:
                        corrected = CorrectEndmillCornerType(tool);

                        break;

                    case ToolTypeList.BullNosedEndmill:
                        corrected = CorrectEndmillCornerType(tool);

                        break;

                    // Slotting saws are limited by cutting depth rather than diameter, and their
                    // tool type is never changed.
                    case ToolTypeList.SlottingToolSaw:
                        CorrectSlotMillCornerType(tool);

                        break;

                    // Tapered endmills may change corner type but keep their tool type.
                    case ToolTypeList.TaperedEndmill:
                        CorrectTaperMillCornerType(tool);

                        break;
                }
            }

            return corrected;
        }

        /// <summary>
        /// This method examines the corner type of the tool, modifies the corner 
        /// radius and chamfer length, then sets the ToolType to the correct value.
        /// </summary>
        /// <param name="millTool">The tool undergoing this correction.</param>
        public static void CorrectRadiusOnCornerTypeChange(TlToolMill millTool)
        {
            // Same cast rule as above: non-endmill tools return at once with no change.
            TlToolEndmill tool = millTool as TlToolEndmill;

            if (tool == null)

                return;

            // The outer switch selects the rule set for the current tool type; for endmill
            // families the inner switch then rewrites MCToolType to the type matching the chosen
            // corner, so the outer value only picks which table applies.
            switch ((ToolTypeList)(millTool.MCToolType ?? 0))
            {
                case ToolTypeList.FlatEndmill:

                    // TlRadiusType is compared as a nullable int against the enum values, so a
                    // null corner type matches no case and leaves the tool as it was.
                    switch (tool.TlRadiusType)
                    {
                        // A chamfer keeps a flat endmill and sizes the chamfer at an eighth of the
                        // diameter; for example a diameter of 0.5 gives a chamfer length of 0.0625
                        // and a radius of 0.
                        case (int)CornerTypeList.CornerChamfer:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = tool.OverallDiameter / 8;

                            break;

                        // A quarter of the diameter is half the largest allowed radius, so
                        // CorrectEndmillCornerType keeps it as bull-nosed; for example a diameter
                        // of 0.5 gives a radius of 0.125 against a maximum of 0.25.
                        case (int)CornerTypeList.CornerRadius:
                            tool.MCToolType = (int)ToolTypeList.BullNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        // A roundover uses the same quarter-diameter radius as a corner radius but
                        // records the roundover tool type.
                        case (int)CornerTypeList.CornerRoundover:
                            tool.MCToolType = (int)ToolTypeList.RoundoverTool;
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        // A full radius is half the diameter, for example 0.25 for a 0.5 tool,
                        // which equals the maximum the endmill checker allows.
                        case (int)CornerTypeList.FullRadius:
                            tool.MCToolType = (int)ToolTypeList.SphericalBallNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 2;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.NoCornerRadius:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;
                    }

                    break;

                // A ball-nosed endmill uses the same table as a flat endmill, so any corner change
                // can turn it back into another endmill type.
                case ToolTypeList.SphericalBallNosedEndmill:

                    switch (tool.TlRadiusType)
                    {
                        case (int)CornerTypeList.CornerChamfer:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = tool.OverallDiameter / 8;

                            break;

                        case (int)CornerTypeList.CornerRadius:
                            tool.MCToolType = (int)ToolTypeList.BullNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.CornerRoundover:
                            tool.MCToolType = (int)ToolTypeList.RoundoverTool;
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.FullRadius:
                            tool.MCToolType = (int)ToolTypeList.SphericalBallNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 2;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.NoCornerRadius:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;
                    }

                    break;

                // Unlike the other endmill tables, this branch sets only the type and the radius;
                // ChamferLength keeps whatever value it had.
                case ToolTypeList.RoundoverTool:
                    switch (tool.TlRadiusType)
                    {
                        case (int)CornerTypeList.CornerChamfer:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;

                            break;

                        case (int)CornerTypeList.CornerRadius:
                            tool.MCToolType = (int)ToolTypeList.BullNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 4;

                            break;

                        case (int)CornerTypeList.CornerRoundover:
                            tool.MCToolType = (int)ToolTypeList.RoundoverTool;
                            tool.CornerRadius = tool.OverallDiameter / 4;

                            break;

                        case (int)CornerTypeList.FullRadius:
                            tool.MCToolType = (int)ToolTypeList.SphericalBallNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 2;

                            break;

                        case (int)CornerTypeList.NoCornerRadius:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;

                            break;
                    }

                    break;

                // Bull-nosed endmills follow the same table as flat and ball-nosed endmills.
                case ToolTypeList.BullNosedEndmill:
                    switch (tool.TlRadiusType)
                    {
                        case (int)CornerTypeList.CornerChamfer:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = tool.OverallDiameter / 8;

                            break;

                        case (int)CornerTypeList.CornerRadius:
                            tool.MCToolType = (int)ToolTypeList.BullNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.CornerRoundover:
                            tool.MCToolType = (int)ToolTypeList.RoundoverTool;
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.FullRadius:
                            tool.MCToolType = (int)ToolTypeList.SphericalBallNosedEndmill;
                            tool.CornerRadius = tool.OverallDiameter / 2;
                            tool.ChamferLength = 0;

                            break;

                        case (int)CornerTypeList.NoCornerRadius:
                            tool.MCToolType = (int)ToolTypeList.FlatEndmill;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;
                    }

                    break;

                // Face mills keep their tool type; each corner choice sets TaperAngle, and radius
                // sizes come from cutting depth instead of diameter.
                case ToolTypeList.FaceMill:
                    switch (tool.TlRadiusType)
                    {
                        case (int)CornerTypeList.CornerChamfer:
                            tool.TaperAngle = 45;
                            tool.CornerRadius = 0;

                            break;

                        case (int)CornerTypeList.CornerRadius:
                            tool.TaperAngle = 45;
                            tool.CornerRadius = tool.CuttingDepth / 4;

                            break;

                        // A roundover is not kept on a face mill: the corner type is rewritten to
                        // chamfer with a 45-degree angle and no radius.
                        case (int)CornerTypeList.CornerRoundover:
                            tool.TlRadiusType = (int)CornerTypeList.CornerChamfer;
                            tool.TaperAngle = 45;
                            tool.CornerRadius = 0;

                            break;

                        // The radius is set before TipDiameter is computed from it; for example a
                        // diameter of 2 and a cutting depth of 0.25 give a radius of 0.25 and a
                        // tip diameter of 2.5.
                        case (int)CornerTypeList.FullRadius:
                            tool.TaperAngle = 90;
                            tool.CornerRadius = tool.CuttingDepth;
                            tool.TipDiameter = tool.OverallDiameter + (tool.CornerRadius * 2);

                            break;

                        // Choosing no corner on a face mill is also turned into a chamfer, so a
                        // face mill always ends with a chamfer, a radius or a full radius.
                        case (int)CornerTypeList.NoCornerRadius:
                            tool.TlRadiusType = (int)CornerTypeList.CornerChamfer;
                            tool.TaperAngle = 45;
                            tool.CornerRadius = 0;

                            break;
                    }

                    break;

                case ToolTypeList.SlottingToolSaw:
                    // The nullable corner type is defaulted to 0 before the cast, so a null value
                    // is handled as whatever corner type 0 is.
                    switch ((CornerTypeList)(tool.TlRadiusType ?? 0))
                    {
                        case CornerTypeList.CornerChamfer:
                            tool.CornerRadius = 0;
                            // The chamfer is an eighth of the cutting depth; for example a depth
                            // of 0.5 gives 0.0625.
                            tool.ChamferLength = tool.CuttingDepth / 8;

                            break;

                        case CornerTypeList.CornerRadius:
                            tool.ChamferLength = 0;
                            tool.CornerRadius = tool.CuttingDepth / 4;

                            break;

                        // A roundover on a slotting saw is rewritten as a corner radius of a
                        // quarter of the cutting depth.
                        case CornerTypeList.CornerRoundover:
                            tool.ChamferLength = 0;
                            tool.TlRadiusType = (int)CornerTypeList.CornerRadius;
                            tool.CornerRadius = tool.CuttingDepth / 4;

                            break;

                        // Half the cutting depth equals the limit used by
                        // CorrectSlotMillCornerType, so the checker leaves this value in place.
                        case CornerTypeList.FullRadius:
                            tool.ChamferLength = 0;
                            tool.CornerRadius = tool.CuttingDepth / 2;

                            break;

                        case CornerTypeList.NoCornerRadius:
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;
                    }
                    break;

                case ToolTypeList.TaperedEndmill:
                    // Tapered endmills keep their tool type; chamfers and roundovers are not kept
                    // and fall back to no corner radius.
                    switch ((CornerTypeList)(tool.TlRadiusType ?? 0))
                    {
                        case CornerTypeList.CornerChamfer:
                            // A chamfer or roundover is reset to no corner radius.
                            tool.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
                            tool.ChamferLength = 0;
                            tool.CornerRadius = 0;

                            break;

                        case CornerTypeList.CornerRadius:
                            // A quarter of the diameter stays below the half-diameter limit, so
                            // CorrectTaperMillCornerType keeps the corner type as a radius.
                            tool.CornerRadius = tool.OverallDiameter / 4;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.CornerRoundover:
                            tool.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.FullRadius:
                            // OverallDiameter must be set here, because radius.Value throws
                            // InvalidOperationException when it is null.
                            var radius = tool.OverallDiameter / 2;
                            tool.CornerRadius = radius;
                            // Flooring to four decimals truncates rather than rounds, matching the
                            // maxRadius calculation in CorrectTaperMillCornerType; for example a
                            // diameter of 0.3125 gives 0.15625, which becomes 0.1562, and the
                            // earlier assignment is overwritten with that value.
                            var trimRadius = Math.Floor(radius.Value * 10000) / 10000;
                            var trimmedRadius = Math.Round(trimRadius, 4);
                            
                            tool.CornerRadius = trimmedRadius;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.NoCornerRadius:
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;
                    }

                    break;

                case ToolTypeList.DovetailCutter:
                    // A dovetail cutter accepts only a corner radius or none; every other corner
                    // type resets the corner type to none and clears both sizes.
                    switch ((CornerTypeList)(tool.TlRadiusType ?? 0))
                    {
                        case CornerTypeList.CornerChamfer:
                            tool.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.CornerRadius:
                            // On a dovetail cutter the radius is a quarter of the cutting depth,
                            // not of the diameter.
                            tool.CornerRadius = tool.CuttingDepth / 4;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.CornerRoundover:
                            tool.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.FullRadius:
                            tool.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;

                        case CornerTypeList.NoCornerRadius:
                            tool.CornerRadius = 0;
                            tool.ChamferLength = 0;

                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// This method checks the radius of an endmill tool to see if the corner 
        /// chamfer or corner radius is too large for that tool, then sets the 
        /// corresponding values in the ToolType and CornerRadius appropriately.
        /// </summary>
        /// <param name="millTool">The tool undergoing this correction.</param>
        private static bool CorrectEndmillCornerType(TlToolEndmill millTool)
        {
            // The flag is set only when the corner type or tool type changes; clamping an
            // oversized chamfer alone leaves it false.
            bool corrected = false;
            // The largest allowed corner is half the diameter truncated to four decimals, with
            // Math.Round removing floating-point residue; a null diameter gives 0, and a diameter
            // of 0.3125 gives 0.1562.
            var maxRadius = Math.Round(Math.Floor(((millTool.OverallDiameter ?? 0) / 2) * 10000) / 10000, 4);
            // Enum.ToObject accepts undefined numbers, and such values match no case below, so the
            // tool is left unchanged.
            CornerTypeList radial = (CornerTypeList)Enum.ToObject(typeof(CornerTypeList), millTool.TlRadiusType ?? 0);

            switch (radial)
            {
                case CornerTypeList.CornerRoundover:
                    // A roundover with no radius becomes a flat endmill with no corner; its
                    // chamfer length is not touched.
                    if (millTool.CornerRadius == 0)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.FlatEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.NoCornerRadius;

                        corrected = true;
                    }

                    break;

                case CornerTypeList.CornerChamfer:
                    // A chamfer of zero or less is cleared and the corner type becomes none, while
                    // a chamfer at or above the limit is cut down to it; the tool type is not
                    // changed in either case.
                    if (millTool.ChamferLength <= 0)
                    {
                        millTool.ChamferLength = 0;
                        millTool.TlRadiusType = (Int32)CornerTypeList.NoCornerRadius;

                        corrected = true;
                    }
                    else if (millTool.ChamferLength >= maxRadius)
                        millTool.ChamferLength = maxRadius;

                    break;

                case CornerTypeList.NoCornerRadius:
                    // A radius on a tool marked as having no corner changes its type: with a 0.5
                    // diameter (limit 0.25), a radius of 0.1 makes it bull-nosed and a radius of
                    // 0.3 makes it ball-nosed with the radius cut to 0.25. A null radius fails
                    // every comparison and changes nothing.
                    if (millTool.CornerRadius > 0 && millTool.CornerRadius < maxRadius)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.BullNosedEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.CornerRadius;

                        corrected = true;
                    }
                    else if (millTool.CornerRadius >= maxRadius)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.SphericalBallNosedEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.FullRadius;
                        millTool.CornerRadius = maxRadius;

                        corrected = true;
                    }

                    break;

                case CornerTypeList.CornerRadius:
                    // A zero radius turns the tool flat, a radius at or above the limit turns it
                    // ball-nosed and clamps it, and any value in between is kept as a corner
                    // radius.
                    if (millTool.CornerRadius == 0)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.FlatEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.NoCornerRadius;

                        corrected = true;
                    }
                    else if (millTool.CornerRadius >= maxRadius)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.SphericalBallNosedEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.FullRadius;
                        millTool.CornerRadius = maxRadius;

                        corrected = true;
                    }

                    break;

                case CornerTypeList.FullRadius:
                    // A full-radius tool with no radius becomes flat, and one with a radius below
                    // the limit becomes bull-nosed; a radius at or above the limit changes
                    // nothing.
                    if (millTool.CornerRadius == 0)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.FlatEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.NoCornerRadius;

                        corrected = true;
                    }
                    else if (millTool.CornerRadius > 0 && millTool.CornerRadius < maxRadius)
                    {
                        millTool.MCToolType = (Int32)ToolTypeList.BullNosedEndmill;
                        millTool.TlRadiusType = (Int32)CornerTypeList.CornerRadius;

                        corrected = true;
                    }

                    break;
            }

            return corrected;
        }

        /// <summary>
        /// This method checks the radius of a slot mill tool to see if the corner 
        /// chamfer or corner radius is too large for that tool, then limits the 
        /// ChamferLength and CornerRadius appropriately.
        /// </summary>
        /// <param name="millTool">The tool undergoing this correction.</param>
        private static void CorrectSlotMillCornerType(TlToolEndmill millTool)
        {
            // The limit for a slotting saw is half its cutting depth, truncated to four decimals;
            // for example a depth of 0.25 gives 0.125, and a null depth gives 0.
            var maxRadius = Math.Round(Math.Floor(((millTool.CuttingDepth ?? 0) / 2) * 10000) / 10000, 4);
            CornerTypeList radial = (CornerTypeList)Enum.ToObject(typeof(CornerTypeList), millTool.TlRadiusType ?? 0);

            // Only chamfer and corner radius are bounded here; every other corner type passes
            // through, and neither the corner type nor the tool type is ever changed.
            switch (radial)
            {
                case CornerTypeList.CornerChamfer:
                    if (millTool.ChamferLength <= 0)
                    {
                        millTool.ChamferLength = 0;
                    }
                    else if (millTool.ChamferLength >= maxRadius)
                    {
                        millTool.ChamferLength = maxRadius;
                    }
                    break;

                case CornerTypeList.CornerRadius:
                    // A negative radius is raised to 0 and an oversized one lowered to the limit,
                    // so the radius ends between 0 and half the cutting depth.
                    if (millTool.CornerRadius <= 0)
                    {
                        millTool.CornerRadius = 0;
                    }
                    else if (millTool.CornerRadius >= maxRadius)
                    {
                        millTool.CornerRadius = maxRadius;
                    }
                    break;
            }
        }

        /// <summary>
        /// This method checks the radius of a taper mill tool to see if the corner 
        /// radius is too large for that tool, then sets the 
        /// corresponding values in the radius type and CornerRadius appropriately.
        /// </summary>
        /// <param name="millTool">The tool undergoing this correction.</param>
        private static void CorrectTaperMillCornerType(TlToolEndmill millTool)
        {
            // The limit for a tapered endmill is half the overall diameter truncated to four
            // decimals, the same value its full-radius default uses.
            var maxRadius = Math.Round(Math.Floor(((millTool.OverallDiameter ?? 0) / 2) * 10000) / 10000, 4);
            CornerTypeList radial = (CornerTypeList)Enum.ToObject(typeof(CornerTypeList), millTool.TlRadiusType ?? 0);

            switch (radial)
            {
                // These rules match the endmill checker but change only the corner type, so
                // MCToolType stays tapered.
                case CornerTypeList.NoCornerRadius:
                    if (millTool.CornerRadius > 0 && millTool.CornerRadius < maxRadius)
                    {
                        millTool.TlRadiusType = (Int32)CornerTypeList.CornerRadius;
                    }
                    else if (millTool.CornerRadius >= maxRadius)
                    {
                        millTool.CornerRadius = maxRadius;
                        millTool.TlRadiusType = (Int32)CornerTypeList.FullRadius;
                    }

                    break;

                case CornerTypeList.CornerRadius:
                    // A radius of zero or less clears the radius and drops the corner type to
                    // none, while a radius at or above the limit is clamped and becomes a full
                    // radius.
                    if (millTool.CornerRadius <= 0)
                    {
                        millTool.TlRadiusType = (Int32)CornerTypeList.NoCornerRadius;
                        millTool.CornerRadius = 0;
                    }
                    else if (millTool.CornerRadius >= maxRadius)
                    {
                        millTool.CornerRadius = maxRadius;
                        millTool.TlRadiusType = (Int32)CornerTypeList.FullRadius;
                    }

                    break;

                case CornerTypeList.FullRadius:
                    // A full radius of zero drops to no corner, and one below the limit becomes a
                    // plain corner radius; values at or above the limit are left unchanged.
                    if (millTool.CornerRadius == 0)
                    {
                        millTool.TlRadiusType = (Int32)CornerTypeList.NoCornerRadius;
                        millTool.CornerRadius = 0;
                    }
                    else if (millTool.CornerRadius > 0 && millTool.CornerRadius < maxRadius)
                    {
                        millTool.TlRadiusType = (Int32)CornerTypeList.CornerRadius;
                    }

                    break;
            }
        }
    }
}
