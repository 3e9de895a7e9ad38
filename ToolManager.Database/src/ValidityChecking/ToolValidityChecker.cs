using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ToolManager.Database.Resources;
using ToolManager.Database.Services;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ValidityChecking
{
    public class ToolValidityChecker
    {
        /// <summary>
        /// Checks to see if the tool is a valid tool or not. Throws an InvalidToolException if the tool is invalid.
        /// </summary>
        /// <param name="mill">The tool to check</param>
        public static void CheckToolValidity(TlToolMill mill)
        {
            // The dynamic cast defers overload choice to run time, so the most specific
            // ValidateTool overload for the object's actual subclass is picked; a static call
            // would always bind to the TlToolMill overload and skip every family-specific rule.
            ValidateTool((dynamic)mill);
        }

        #region PRIVATE STATIC METHODS

        /// <summary>
        /// Defines an equal to check that allows for some small variance based on double equality issues
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private static bool IsEqualTo(double? val1, double? val2)
        {
            // A null operand counts as 0, so a missing dimension compares like a zero one. The
            // 0.00005 tolerance means 1.00004 and 1.0 count as equal.
            return Math.Abs(val1.GetValueOrDefault(0) - val2.GetValueOrDefault(0)) < ToolManagerConstants.FloatTolerance;
        }

        /// <summary>
        /// Defines an less than check that allows for some small variance based on double equality issues
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private static bool IsLessThan(double? val1, double? val2)
        {
            // True only when val2 exceeds val1 by more than the tolerance; 0.99996 is not less
            // than 1.0.
            return val2.GetValueOrDefault(0) - val1.GetValueOrDefault(0) > ToolManagerConstants.FloatTolerance;
        }

        /// <summary>
        /// Defines an less than check that allows for some small variance based on double equality issues
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private static bool IsLessThanOrEqualTo(double? val1, double? val2)
        {
            // Also true when val1 is above val2 by less than 0.00005, so values within tolerance
            // count as equal.
            return (val1.GetValueOrDefault(0) - val2.GetValueOrDefault(0)) < ToolManagerConstants.FloatTolerance;
        }

        /// <summary>
        /// Defines an greater than check that allows for some small variance based on double equality issues
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private static bool IsGreaterThan(double? val1, double? val2)
        {
            // True only when val1 exceeds val2 by more than 0.00005; nulls count as 0.
            return val1.GetValueOrDefault(0) - val2.GetValueOrDefault(0) > ToolManagerConstants.FloatTolerance;
        }

        /// <summary>
        /// Defines an greater than check that allows for some small variance based on double equality issues
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <returns></returns>
        private static bool IsGreaterThanOrEqualTo(double? val1, double? val2)
        {
            // Despite the name, this is true when val2 - val1 < 0.00005, that is when val1 >= val2
            // within tolerance (1.0 vs 1.00004 gives true).
            return val2.GetValueOrDefault(0) - val1.GetValueOrDefault(0) < ToolManagerConstants.FloatTolerance;
        }

        #endregion PRIVATE STATIC METHODS

        #region VALIDATING TOOLS AND TOOL GEOMETRY

        /// <summary>
        /// Validates that the tool has proper dimensions for its type
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTool(TlToolMill mill)
        {
            //test if there is a length function greater than 0
            if (IsLessThanOrEqualTo(mill.OverallLength, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalToolLength);
            }

            //test if there is a major diameter greater than 0
            if (IsLessThanOrEqualTo(mill.OverallDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalToolDiameter);
            }

            //tests to see if the tool has a cutting length
            if (IsLessThanOrEqualTo(mill.CuttingDepth, 0))
            {
                if (mill is TlToolSlotMill)
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalThicknessShoulderLengths);
                }
                throw new InvalidToolException(InvalidToolCode.IllegalFluteShoulderLengths);
            }

            //tests to see if the cutting length is greater than 0
            if (IsGreaterThan(mill.CuttingDepth, mill.OverallLength))
            {
                if (mill is TlToolSlotMill)
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalThickness);
                }
                throw new InvalidToolException(InvalidToolCode.IllegalFluteLength);
            }

            //tests to see if the shoulder length is greater than the overall length
            if (IsGreaterThan(mill.ShoulderLength, mill.OverallLength))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalShoulderLength);
            }

            //IMPLIED or shoulder and taper length must be larger than overall length
            if (IsGreaterThan(mill.OverallDiameter, mill.ArborDiameter))
            {
                if (IsGreaterThan(mill.ShoulderLength, mill.OverallLength))
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalShoulderLength);
                }
            }

            //test if the cutting length is greater than the shoulder length
            if (IsGreaterThan(mill.CuttingDepth, mill.ShoulderLength))
            {
                if (mill is TlToolSlotMill)
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalThicknessShoulderLengths);
                }
                throw new InvalidToolException(InvalidToolCode.IllegalFluteShoulderLengths);
            }

            //tests to see if the arbor diameter is greater than 0
            if (IsLessThanOrEqualTo(mill.ArborDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalArborDiameter);
            }
            //test reduced neck
            if (mill.TlShankType == (int)ShankTypeList.ReducedNeck)
            {
                //test neck size
                if (IsLessThanOrEqualTo(mill.NeckDiameter, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalReducedNeckRadius);
                }

                //test cone
                double? shoulderDiff = mill.ShoulderDiameter - mill.NeckDiameter;
                double? armDiff = mill.ArborDiameter - mill.NeckDiameter;
                if (IsLessThan(shoulderDiff, 0) || IsLessThan(armDiff, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.ReducedNeckLargerThanShoulderShank);
                }

                //shoulder plus taper
                double? newLength = mill.ShoulderLength + shoulderDiff;
                double? maxLength = mill.ShoulderLength + mill.TaperLength;

                //test reduced neck shoulder
                if (IsLessThan(maxLength - armDiff - newLength, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.NoNeckLength);
                }
                //test overall length
                if (IsLessThanOrEqualTo(mill.OverallLength - maxLength, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.ToolShorterThanSumOfComponents);
                }
            }
        }

        /// <summary>
        /// Validates that the endmill tool has proper dimensions for its type
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTool(TlToolEndmill mill)
        {
            // Base checks run first, so the subtype checks below may assume positive length,
            // diameter and cutting depth, and a cutting depth no longer than the shoulder length.
            ValidateTool((TlToolMill)mill);

            switch ((ToolTypeList?)mill.MCToolType)
            {
                case ToolTypeList.FlatEndmill:
                case ToolTypeList.SphericalBallNosedEndmill:
                case ToolTypeList.BullNosedEndmill:
                    ValidateEndmill(mill);
                    break;
                case ToolTypeList.RoundoverTool:
                    ValidateRoundoverTool(mill);
                    break;
                case ToolTypeList.DovetailCutter:
                    ValidateDoveTailTool(mill);
                    break;
                case ToolTypeList.LollipopCutter:
                    ValidateLollipopTool(mill);
                    break;
                case ToolTypeList.TaperedEndmill:
                    ValidateTaperMillTool(mill);
                    break;
                case ToolTypeList.FaceMill:
                    ValidateFaceMillTool(mill);
                    break;
                case ToolTypeList.EngravingBit:
                case ToolTypeList.EndmillChamfer:
                    ValidateEngraveOrChamferMillTool(mill);
                    break;
            }
        }

        /// <summary>
        /// Validates that the slot mill has proper dimensions for its type
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTool(TlToolSlotMill mill)
        {
            ValidateTool((TlToolMill)mill);

            // The keyseat or edge-break choice is made from CornerRadius alone, so the secondary
            // value is taken from the same family as the primary one.
            var cornerRad = IsGreaterThan(mill.CornerRadius, 0) ? mill.CornerRadius : mill.ChamferLength; //if the corner radius is nonzero the tool is a keyseat cutter (so use the corner radius because the chamfer length is always 0); otherwise, the corner radius is always 0 (for the sake of comparisons) and the tool is an edge-break tool
            var secCornerRad = IsGreaterThan(mill.CornerRadius, 0) ? mill.SecondaryCornerRadius : mill.SecondaryChamferDistance;

            if (IsLessThan(mill.CornerRadius, 0) || IsLessThan(mill.SecondaryCornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }

            // Each end feature may take at most half the cutting thickness; with CuttingDepth 4, a
            // radius of 2.1 fails.
            if (IsGreaterThan(cornerRad, mill.CuttingDepth / 2) || IsGreaterThan(secCornerRad, mill.CuttingDepth / 2))
            {
                throw new InvalidToolException(InvalidToolCode.CornerRadiusOrFluteLengthError);
            }

            // The two end features must fit together in the thickness; 4 allows 2 + 2 but not 2.5
            // + 2.
            if (IsLessThan(mill.CuttingDepth, cornerRad + secCornerRad))
            {
                throw new InvalidToolException(InvalidToolCode.CornerRadiusOrFluteLengthError);
            }

            // The arbor has to stay inside the cutter once the secondary feature is taken off.
            // With OverallDiameter 20, secondary 1 and ArborDiameter 19, 9.5 > 9 fails.
            if (IsGreaterThan(mill.ArborDiameter / 2, (mill.OverallDiameter / 2) - secCornerRad))
            {
                throw new InvalidToolException(InvalidToolCode.ArborDiameterTooLarge);
            }
        }

        /// <summary>
        /// Validates that the barrel mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTool(TlToolBarrelMill mill)
        {
            ValidateTool((TlToolMill)mill);

            // Determine which subtype of barrel mill we are validating
            switch ((ToolTypeList?)mill.MCToolType)
            {
                case ToolTypeList.BarrelMill:
                    ValidateBarrelMill(mill);
                    break;
                case ToolTypeList.OvalFormBarrelMill:
                    ValidateOvalFormBarrelMill(mill);
                    break;
                case ToolTypeList.TaperFormBarrelMill:
                    ValidateTaperForm(mill);
                    break;
                case ToolTypeList.LensFormBarrelMill:
                    ValidateLensForm(mill);
                    break;
                case ToolTypeList.LensBarrelMill:
                    ValidateLensBarrelForm(mill);
                    break;
            }
        }

        /// <summary>
        /// Validates the standard barrel mill
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateBarrelMill(TlToolBarrelMill mill)
        {
            // Check for type
            if (mill.MCToolType != (int)ToolTypeList.BarrelMill)
            {
                return;
            }

            // Load local variables for clarity
            double overallRad = mill.OverallDiameter.GetValueOrDefault(0) / 2;
            // Diameters are halved, so every comparison in this method is between radii, while
            // lengths stay as given.
            double shoulderRad = mill.ShoulderDiameter.GetValueOrDefault(0) / 2;
            double lowerRadius = mill.PrimaryCornerRadius.GetValueOrDefault(0);
            double profRadius = mill.ProfileRadius.GetValueOrDefault(0);

            double cuttingDepth = mill.CuttingDepth.GetValueOrDefault(0);

            //test if shoulder diameter = 0
            if (IsEqualTo(shoulderRad, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            // Check if the lower radius is larger than the profile radius
            if (IsGreaterThanOrEqualTo(lowerRadius, profRadius))
            {
                throw new InvalidToolException(InvalidToolCode.LowerRadiusLargerThanProfileRadius);
            }

            // Check if the shoulder radius is larger than the overall
            if (IsLessThan(overallRad, shoulderRad))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanToolDiameter);
            }

            // Check if the cutting depth greater than 2x the profile radius
            if (IsGreaterThan(cuttingDepth, profRadius * 2))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }

            // See if the shoulder and tool radii are compatible
            if (IsGreaterThan(overallRad - shoulderRad, profRadius))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }

            // Find distance from shoulder to flute
            double shDist = overallRad - profRadius;

            // Determine if profile radius is small enough to hit shoulder dimension
            double maxFlute = cuttingDepth - Math.Sqrt(Math.Abs(Math.Pow(profRadius, 2)
                - Math.Pow(profRadius + shoulderRad - overallRad, 2)));
            // maxFlute may not exceed the profile radius, because the arc cannot reach more than
            // one radius below the shoulder point.
            if (IsGreaterThan(maxFlute, profRadius))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }

            // Test if the cutting length is long enough 
            if (IsLessThan(maxFlute, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooLarge);
            }

            // TEST IF LOW CORNER SELECTED IS TOO LARGE
            if (IsLessThan(maxFlute, lowerRadius))
            {
                throw new InvalidToolException(InvalidToolCode.LowerRadiusLargerThanProfileRadius);
            }

            // Calculate the distance between corner centers
            double largeLegX = profRadius - lowerRadius;

            // Calculate distance from Flute to lower-corner
            double smallLegX = maxFlute - lowerRadius;

            // Calculate the Y distance between corner rad centers
            double corDist = Math.Sqrt(Math.Abs(Math.Pow(largeLegX, 2) - Math.Pow(smallLegX, 2)));

            // Make sure tool doesn't exceed the length with the corner radius added (allows radii to 
            // protrude into the Z dimension but not past)
            if (IsLessThan(shDist + corDist, 0) && IsGreaterThan(lowerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }
        }

        /// <summary>
        /// Validates the oval barrel mill
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateOvalFormBarrelMill(TlToolBarrelMill mill)
        {
            // Check for type
            if (mill.MCToolType != (int)ToolTypeList.OvalFormBarrelMill)
            {
                return;
            }

            // Load some local variables for clarity
            // Also convert from diameter to radius where applicable
            double toolRad = mill.OverallDiameter.GetValueOrDefault(0) / 2;
            double cornerRad = mill.PrimaryCornerRadius.GetValueOrDefault(0);
            double profRad = mill.ProfileRadius.GetValueOrDefault(0);
            double shoulderLen = mill.ShoulderLength.GetValueOrDefault(0);
            double cuttingDepth = mill.CuttingDepth.GetValueOrDefault(0);

            //test if shoulder diameter = 0
            if (IsLessThanOrEqualTo(toolRad, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            // Test if the profile radius is smaller than the shoulder dimension (Large enough to reach the shoulder)
            if (IsLessThanOrEqualTo(profRad, toolRad))
            {
                // For an oval form the profile arc has to be wider than the tool radius to meet
                // the shoulder, so equal values are also rejected.
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }

            // Test if the corner radius selected is larger than the tool radius (tool starts to get undercut)
            if (IsGreaterThanOrEqualTo(cornerRad, toolRad))
            {
                throw new InvalidToolException(InvalidToolCode.LowerRadiusTooLarge);
            }

            // Test if the cutting length is a sensible number (bounded above by shoulder length given this specific tool form)
            if (IsGreaterThan(cuttingDepth, shoulderLen))
            {
                throw new InvalidToolException(InvalidToolCode.CuttingLengthTooSmall);
            }

            // Calculate the minimum value of the cutting length possible (there is a sharp junction between the end mill and the oval section above
            // a certain Z location)
            double maxFlute = Math.Sqrt(Math.Abs(Math.Pow(profRad - cornerRad, 2) - Math.Pow(profRad - toolRad, 2))) + cornerRad;

            // Test if the value selected is smaller than the minimum value
            if (IsLessThan(cuttingDepth, maxFlute))
            {
                throw new InvalidToolException(InvalidToolCode.CuttingLengthTooSmall);
            }
        }

        /// <summary>
        /// Validate the taper form barrel mill
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTaperForm(TlToolBarrelMill mill)
        {
            // Returns the angle of the point in the range 0 to 2 pi
            double ATan2(double y, double x)
            {
                double result = Math.Atan2(y, x);
                if (result < 0)
                {
                    result += 2 * Math.PI;
                }
                return result;
            }

            // Check for type
            if (mill.MCToolType != (int)ToolTypeList.TaperFormBarrelMill)
            {
                return;
            }

            // Load local variables for clarity
            // Also convert from diameter to radius where applicable
            var toolRadius = mill.OverallDiameter.GetValueOrDefault(0) / 2;
            var primaryCornerRad = mill.PrimaryCornerRadius.GetValueOrDefault(0);
            var profileRadius = mill.ProfileRadius.GetValueOrDefault(0);
            var secCornerRad = mill.UpperRadius.GetValueOrDefault(0);
            var sideAngle = mill.TaperAngle.GetValueOrDefault(0) * (Math.PI / 180); // Convert from deg to rad
            var cutDepth = mill.CuttingDepth.GetValueOrDefault(0);
            var shoulderRadius = mill.ShoulderDiameter.GetValueOrDefault(0) / 2;
            var tipRadius = mill.TipDiameter.GetValueOrDefault(0) / 2;

            //test if shoulder diameter = 0
            if (IsEqualTo(shoulderRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            // Test if the shoulder is larger than the tool radius
            if (IsLessThan(toolRadius, shoulderRadius))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanToolDiameter);
            }

            // Test if the profile radius and tool angle are sensible
            if (IsLessThanOrEqualTo(sideAngle, 0) || IsGreaterThanOrEqualTo(sideAngle, (Math.PI / 2)))
            {
                throw new InvalidToolException(InvalidToolCode.CheckTaperAngle);
            }

            if (IsLessThanOrEqualTo(profileRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }
            // Both corner radii must be positive and smaller than the profile radius, so vert and
            // horiz stay positive in the angle formula below.
            if (IsLessThanOrEqualTo(profileRadius, primaryCornerRad)
                || IsLessThanOrEqualTo(profileRadius, secCornerRad)
                || IsLessThanOrEqualTo(primaryCornerRad, 0)
                || IsLessThanOrEqualTo(secCornerRad, 0))
            {
                throw new InvalidToolException(InvalidToolCode.CannotDrawProfileRadius2);
            }

            // Create a vector in the direction of the taper surface normal vector, and
            // in the normal vector at 90 degrees CW.
            Vector Project = new Vector(Math.Sin(sideAngle), Math.Cos(sideAngle));
            Vector ProjectN = new Vector(Project.Y, -Project.X);

            // Start searching for the profile arc center
            // Start at shoulder
            Vector shoulderPos = new Vector(tipRadius, primaryCornerRad);

            // Sweep in the normal vector direction to see where we will intersect with the bottom of the profile radius
            Vector interPos = shoulderPos + (primaryCornerRad - secCornerRad) * ProjectN;

            // Calculate the cutter diameter where the line starting at shoulderPos, going up
            // (-ProjectN), would intersect the profile outer arc
            double projLen = (toolRadius - secCornerRad - interPos.X) / (Project.X);

            // The center of the profile arc must be located along a line starting from shoulder
            // pos and proceeding along ProjectN some distance to profPos
            Vector profPos = new Vector(toolRadius - secCornerRad, interPos.Y + projLen * Project.Y);

            // Test if the assumption that the profile edge is at or below the shoulderPos is valid
            if (IsLessThanOrEqualTo(Vector.Multiply(profPos - shoulderPos, Project), 0))
            {
                throw new InvalidToolException(InvalidToolCode.CannotDrawProfileRadius);
            }

            // Calculate the angle and direction of the line between the taper line and profile arc

            // The distance between profPos and shoulderPos is the hypoteneuse of a triangle with one leg defined
            // by the difference in the profile radii
            Vector legVector = shoulderPos - profPos;
            // Vector is a struct, so this is a copy; normalizing it leaves legVector and its
            // Length unchanged.
            Vector legHatVector = legVector;

            legHatVector.Normalize();

            // Make a normal vector to construct the profile/taper line
            Vector tanHatVector = new Vector(legHatVector.Y, -legHatVector.X);

            // Calculate the theta angle between the taper and the profile radius upper arc
            double legLen = legVector.Length;
            double vert = profileRadius - secCornerRad;
            double horiz = profileRadius - primaryCornerRad;
            // By the law of cosines, this is the cosine of the angle at profPos in the triangle
            // with sides legLen, vert and horiz. Example: legLen 5, vert 4, horiz 3 gives (25 + 16
            // - 9) / 40 = 0.8.
            double angle = (Math.Pow(legLen, 2) + Math.Pow(vert, 2) - Math.Pow(horiz, 2)) / (2 * legLen * vert);

            // A cosine outside [-1, 1] by more than the tolerance means the triangle cannot close.
            // Small overshoots pass through, and Sqrt below stays real only when the value is
            // within [-1, 1].
            if (-1 - angle > 0.00000001 || angle - 1 > 0.00000001)
            {
                throw new InvalidToolException(InvalidToolCode.CannotDrawProfileRadius);
            }

            double sinTemp = Math.Sqrt(1 - Math.Pow(angle, 2));

            // Locate the actual profile circle
            Vector profCenter = profPos + (vert * angle) * legHatVector + (vert * sinTemp) * tanHatVector;

            // Calculate the angle that the upper arc subtends
            double topAnglePos = 0;
            double botAnglePos = 0;
            topAnglePos = ATan2(shoulderPos.Y - profCenter.Y, shoulderPos.X - profCenter.X);
            botAnglePos = ATan2(profPos.Y - profCenter.Y, profPos.X - profCenter.X);

            // This makes the sweep from topAnglePos to botAnglePos go counter-clockwise without a
            // negative span.
            if ((botAnglePos < topAnglePos))
            {
                botAnglePos = botAnglePos + (2 * Math.PI);
            }

            // Calculate the angle the lower radius subtends
            double botAngle = Math.PI * (3.0 / 2);
            double lowerAngle = topAnglePos - botAngle;

            // Calculate how much the angle is numerically, only using the portion behind (greater in the positive x) 
            // than the 270 degree (-90 in negative space) line.
            double upperAngle = (2 * Math.PI) - botAnglePos;

            // Make sure the top of the profile radius isn't too long
            if (IsLessThan(cutDepth, profPos.Y))
            {
                throw new InvalidToolException(InvalidToolCode.CuttingLengthTooSmall);
            }

            // Check that the angle does not go below the tool end point
            if (IsLessThan(lowerAngle, 0))
            {
                throw new InvalidToolException(InvalidToolCode.CheckTaperAngle);
            }

            // Check that the upper angle exists
            if (IsLessThan(upperAngle, 0))
            {
                throw new InvalidToolException(InvalidToolCode.CannotDrawUpperRadius);
            }
        }

        /// <summary>
        /// Validates the lens barrel mill
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateLensForm(TlToolBarrelMill mill)
        {
            // Check for type
            if (mill.MCToolType != (int)ToolTypeList.LensFormBarrelMill)
            {
                return;
            }

            // Load local variables for clarity
            // Also convert from diameter to radius where applicable
            double overallRad = mill.OverallDiameter.GetValueOrDefault(0) / 2;
            double profRadius = mill.ProfileRadius.GetValueOrDefault(0);
            double lowerRadius = mill.PrimaryCornerRadius.GetValueOrDefault(0);
            double cuttingDepth = mill.CuttingDepth.GetValueOrDefault(0);
            double shoulderRad = mill.ShoulderDiameter.GetValueOrDefault(0) / 2;
            double tipRad = mill.TipDiameter.GetValueOrDefault(0) / 2;

            //test if shoulder diameter = 0
            if (IsEqualTo(shoulderRad, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            // Check that the overall dimension is larger than or equal to the shoulder dimension
            if (IsLessThan(overallRad, shoulderRad))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanToolDiameter);
            }

            // Calculate cut dims and tip corner for analysis
            double sphereRad = profRadius - lowerRadius;
            // This is the radial run the lens sphere must cover between the tip and the full
            // diameter, with the corner radius taken off.
            double cutRad = overallRad - lowerRadius - tipRad;

            // Check that the desired cut length exists (based on tip and radius constraints)
            if (IsLessThanOrEqualTo(cutRad, 0))
            {
                throw new InvalidToolException(InvalidToolCode.TipDiameterCornerRadiusTooLarge);
            }

            // Test if the cutting diameter is too small given the tapered geometry
            if (IsLessThan(sphereRad, cutRad))
            {
                throw new InvalidToolException(InvalidToolCode.ProfileRadiusTooSmall);
            }

            // Calculate the length from the top of the part to the flute at the desired diameter
            double effectiveRad = Math.Sqrt(Math.Abs(Math.Pow(sphereRad, 2) - Math.Pow(cutRad, 2)));
            double maxFlute = profRadius - effectiveRad;

            // Check that the flutes are long enough, to be determined by the effective radius calculation above
            if (IsLessThan(cuttingDepth, maxFlute))
            {
                throw new InvalidToolException(InvalidToolCode.CuttingLengthTooSmall);
            }
        }

        /// <summary>
        /// Validate the lens barrel mill
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateLensBarrelForm(TlToolBarrelMill mill)
        {
            // Make sure the same dimensional rules are followed for barrel mills as for end mills
            ValidateTool((TlToolMill)mill);

            if (IsGreaterThanOrEqualTo(mill.TipDiameter, mill.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.InvalidRadiusCombination);
            }

            //test if shoulder diameter = 0
            if (IsEqualTo(mill.ShoulderDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            if (IsLessThan(mill.OverallDiameter, mill.ShoulderDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanToolDiameter);
            }

            if (IsLessThanOrEqualTo(mill.PrimaryCornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalLowerRadius);
            }

            if (IsLessThanOrEqualTo(mill.ProfileRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalMiddleRadius);
            }

            if (IsLessThanOrEqualTo(mill.UpperRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalUpperRadius);
            }

            if (IsGreaterThan(mill.BarrelLength, mill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderLengthTooShortForDiameter);
            }

            if (IsGreaterThan(mill.BarrelLength, mill.OverallLength))
            {
                throw new InvalidToolException(InvalidToolCode.ToolLengthTooShort);
            }
        }

        /// <summary>
        /// Validates that the feed mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTool(TlToolFeedMill mill)
        {
            ValidateTool((TlToolMill)mill);

            // Check that the shoulder diameter of the mill is not 0 (otherwise, the tool can't fit in the shank)
            if (IsEqualTo(mill.ShoulderDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            // A positive relief taper needs the cutting diameter to be strictly larger than the
            // shoulder, to give the taper something to run between.
            if (IsGreaterThan(mill.ReliefTaperAngle, 0)
                && IsLessThanOrEqualTo(mill.OverallDiameter, mill.ShoulderDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ReliefAngleNonZeroWithInvalidDiameters);
            }

            if (IsLessThan(mill.ReliefTaperAngle, 0) || IsGreaterThan(mill.ReliefTaperAngle, 90))
            {
                throw new InvalidToolException(InvalidToolCode.InvalidReliefTaperAngle);
            }

            if (IsLessThanOrEqualTo(mill.OverallDiameter, mill.TipDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.TipDiameterExceedsToolDiameter);
            }

            if (IsGreaterThan(mill.LowerTaperAngle, 90))
            {
                throw new InvalidToolException(InvalidToolCode.InvalidLowerTaperAngle);
            }

            if (IsGreaterThan(mill.UpperTaperAngle, 90) || IsLessThan(mill.UpperTaperAngle, 0))
            {
                throw new InvalidToolException(InvalidToolCode.InvalidUpperTaperAngle);
            }

            // The lower taper angle may not be smaller than the upper one. Together with the
            // checks above, this means that when both are set, 0 <= upper <= lower <= 90.
            if (IsLessThan(mill.LowerTaperAngle, mill.UpperTaperAngle))
            {
                throw new InvalidToolException(InvalidToolCode.InvalidLowerTaperAngle);
            }
        }

        /// <summary>
        /// Validates that the counter bore mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTool(TlToolCounterBore mill)
        {
            ValidateTool((TlToolMill)mill);
        }

        /// <summary>
        /// Validates that the boring mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="bore"></param>
        private static void ValidateTool(TlToolBoring bore)
        {
            ValidateTool((TlToolMill)bore);

            //       __            __   This section of code tests to see
            //        \  30 deg    /    if the arbor diameter is so large
            //         \          /     that the cutting tip will interfere
            //          \        /      with the arbor
            //           \______/
            //

            //tests to see if the tip diameter is less than or equal to the arbor Diam
            double radAngle = (90 - (bore.TipAngle.GetValueOrDefault(0)))
                              * (Math.PI / 180);
            double tangent = Math.Tan(radAngle);

            double maxCutDiam = (bore.OverallDiameter.GetValueOrDefault(0) / 2)
                                - ((bore.CuttingDepth.GetValueOrDefault(0)) / tangent);
            if (IsLessThan(bore.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }
            if (IsGreaterThan(bore.ArborDiameter / 2, bore.OverallDiameter / 2))
            {
                throw new InvalidToolException(InvalidToolCode.ArborRadiusExceedsToolRadius);
            }
            // An arbor equal to the tool diameter passes the check above, so it gets its own error
            // code.
            if (IsEqualTo(bore.ArborDiameter, bore.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ToolDiameterEqualsArborDiameter);
            }
            if (IsLessThanOrEqualTo(maxCutDiam, 0))
            {
                throw new InvalidToolException(InvalidToolCode.TaperAngleOrFluteLengthError);
            }
        }

        /// <summary>
        /// Validates that the drilling mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="drill"></param>
        private static void ValidateTool(TlToolDrill drill)
        {
            ValidateTool((TlToolMill)drill);

            switch ((ToolTypeList?)drill.MCToolType)
            {
                case ToolTypeList.CounterSink:
                    ValidateCounterSinkTool(drill);
                    break;
                default:
                    ValidateDrillTool(drill);
                    break;
            }
        }

        /// <summary>
        /// Validates that the center drilling mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="drill"></param>
        private static void ValidateTool(TlToolCenterDrill drill)
        {
            ValidateTool((TlToolMill)drill);

            //CHECK FOR VALID DRILL ANGLES
            double radAngle = ((90 - (drill.TipAngle.GetValueOrDefault(0) / 2))
                               * (Math.PI / 180));

            double radAngle2 = ((90 - (drill.ShoulderAngle.GetValueOrDefault(0) / 2))
                                * (Math.PI / 180));

            // Despite the name, this is the axial length of the tip cone. Example: DrillDiameter
            // 4, TipAngle 118 gives 2 * tan 31 ≈ 1.2, which must stay below DrillLength.
            double maxCutDiam = (drill.DrillDiameter.GetValueOrDefault(0) / 2)
                                * Math.Tan(radAngle);
            // This is the axial position where the shoulder cone reaches full diameter, counted
            // from the tip end of the drill section.
            double maxCutDiam2 = ((drill.OverallDiameter.GetValueOrDefault(0)
                                   - drill.DrillDiameter.GetValueOrDefault(0)) / 2)
                                 * (Math.Tan(radAngle2)) + (drill.DrillLength.GetValueOrDefault(0));

            if (IsGreaterThanOrEqualTo(maxCutDiam, drill.DrillLength))
            {
                throw new InvalidToolException(InvalidToolCode.TipAngleTooSteep);
            }

            if (IsGreaterThan(maxCutDiam2, drill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderAngleTooSteep);
            }
        }

        /// <summary>
        /// Validates that the reamer tool has proper dimensions for its type
        /// </summary>
        /// <param name="reamer"></param>
        private static void ValidateTool(TlToolReamer reamer)
        {
            ValidateTool((TlToolMill)reamer);

            // Chamfers on both sides must fit within the diameter; a diameter of 10 allows a
            // chamfer of at most 5.
            if (IsLessThan(reamer.OverallDiameter, reamer.ChamferLength * 2))
            {
                throw new InvalidToolException(InvalidToolCode.ChamferDistanceTooLargeForDiameter);
            }
        }

        /// <summary>
        /// Validates that the threading mill tool has proper dimensions for its type
        /// </summary>
        /// <param name="threading"></param>
        private static void ValidateTool(TlToolThreading threading)
        {
            ValidateTool((TlToolMill)threading);

            switch ((ToolTypeList?)threading.MCToolType)
            {
                case ToolTypeList.ThreadMill:
                    ValidateThreadMill(threading);
                    break;
                default:
                    ValidateTap(threading);
                    break;
            }
        }

        #endregion DIMENSIONAL CHECKS FOR DIFFERENT TOOLS

        #region VALIDATING TOOL TYPES AND TOOL SUBTYPES

        /// <summary>
        /// Validate the common endmill requirements
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateEndmill(TlToolEndmill mill)
        {
            //tests if the shoulder diam is zero (dont have shanks with 0 width)
            if (IsEqualTo(mill.ShoulderDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            //checks that the edge break is not too large to exceed the chamber's capabilities
            if (IsGreaterThan(mill.ChamferLength, mill.OverallDiameter / 2))
            {
                throw new InvalidToolException(InvalidToolCode.EdgeBreakDistanceTooLargeForDiameter);
            }

            //test that the corner radius is greater than or equal to 0 (not negative)
            if (IsLessThan(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }

            //test that the corner radius does not exceed the radius of the tool (invalid geometry)
            if (IsGreaterThan(mill.CornerRadius, mill.OverallDiameter / 2))
            {
                throw new InvalidToolException(InvalidToolCode.CornerRadiusTooLargeForRadius);
            }

            //test if tool length is itself too long
            if (IsGreaterThan(mill.CornerRadius, mill.OverallLength))
            {
                throw new InvalidToolException(InvalidToolCode.ToolLengthCornerRadError);
            }

            //test that the corner radius doesn't exceed the length of the shank
            if (IsGreaterThan(mill.CornerRadius, mill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderLengthCornerRadError);
            }
        }

        /// <summary>
        /// Validate the tool to be a valid type of roundover tool
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateRoundoverTool(TlToolEndmill mill)
        {
            //test that the corner radius is greater than or equal to 0 (not negative)
            if (IsLessThanOrEqualTo(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }

            //test that the corner radius doesn't exceed the length of the shank
            if (IsGreaterThan(mill.CornerRadius, mill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderLengthCornerRadError);
            }
        }

        /// <summary>
        /// Validate the tool to be a valid type of dovetail tool
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateDoveTailTool(TlToolEndmill mill)
        {
            double radAngle = (90 - (mill.TaperAngle.GetValueOrDefault(0)))
                              * (Math.PI / 180);
            double tangent = Math.Tan(radAngle);

            double maxCutDiam = (mill.OverallDiameter.GetValueOrDefault(0) / 2)
                                - ((mill.CuttingDepth.GetValueOrDefault(0)) / tangent);

            //test that the corner radius is greater than or equal to 0 (not negative)
            if (IsLessThan(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }

            //tests to see if the corner radius is too thick (larger than the flute length)
            if (IsGreaterThan(mill.CornerRadius, mill.CuttingDepth))
            {
                throw new InvalidToolException(InvalidToolCode.CornerRadiusOrFluteLengthError);
            }

            //test that the corner radius does not exceed the radius of the tool (invalid geometry)
            if (IsGreaterThan(mill.CornerRadius, mill.OverallDiameter / 2))
            {
                throw new InvalidToolException(InvalidToolCode.CornerRadiusTooLargeForRadius);
            }

            //tests that the arbor diam is less than the cutting diameter at the point of max depth of cut
            if (IsGreaterThan(mill.ArborDiameter, mill.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ArborRadiusExceedsToolRadius);
            }

            if (IsEqualTo(mill.ArborDiameter, mill.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ToolDiameterEqualsArborDiameter);
            }

            if (IsLessThanOrEqualTo(maxCutDiam, 0) && IsEqualTo(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.TaperAngleOrFluteLengthError);
            }
        }

        /// <summary>
        /// Validate the tool to be a valid type of lollipop tool
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateLollipopTool(TlToolEndmill mill)
        {
            // connectA is true for a Tapered shank. The shank is treated as a separate "left" shank
            // only when it is not connected, has a taper length and has a shoulder diameter that
            // differs from the arbor diameter.
            var connectA = ((ShankTypeList?)mill.TlShankType ==
                            ShankTypeList.Tapered); //T - non connected, F - connected
            var connectB = IsEqualTo(mill.TaperLength, 0);
            var connectC = IsEqualTo(mill.ShoulderDiameter, mill.ArborDiameter);

            //tests to see if the shoulder diameter is the same as arbor diameter
            var leftShank = (!connectA && !connectB && !connectC);

            double? overallRadius;
            double? shoulderRadius;
            double? setbackDistance;

            //test if shoulder diameter = 0 (must have something to hold a tool)
            if (IsEqualTo(mill.ShoulderDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            // The arbor-within-tool rule applies only when the shank is not separate.
            if ((!leftShank) && IsGreaterThan(mill.ArborDiameter, mill.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ArborRadiusExceedsToolRadius);
            }

            if ((leftShank) && IsEqualTo(mill.ShoulderDiameter, mill.ArborDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanArbor);
            }

            if (IsLessThan(mill.OverallLength, mill.ShoulderLength + mill.TaperLength))
            {
                throw new InvalidToolException(InvalidToolCode.ToolShorterThanSumOfComponents);
            }

            //tests to see if the shoulder diameter is smaller than the arbor diameter
            if (IsGreaterThan(mill.ShoulderDiameter, mill.ArborDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanArbor);
            }

            if (IsGreaterThan(mill.ShoulderDiameter, mill.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterLargerThanToolDiameter);
            }

            //tests if the shoulder diameter is too large for the overall length
            overallRadius = ((mill.OverallDiameter / 2) * (mill.OverallDiameter / 2));
            shoulderRadius = ((mill.ShoulderDiameter / 2) * (mill.ShoulderDiameter / 2));
            // The shoulder has to reach past the lollipop ball: the ball's radius plus the height
            // at which the ball narrows to the shoulder radius. Example: OverallDiameter 10,
            // ShoulderDiameter 6 gives sqrt(25 - 9) + 5 = 9. This needs OverallDiameter and
            // ShoulderDiameter non-null, otherwise .Value throws.
            setbackDistance = Math.Sqrt(Math.Abs((overallRadius - shoulderRadius).Value))
                              + (mill.OverallDiameter / 2);

            if (IsLessThan(mill.ShoulderLength, setbackDistance))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderLengthTooShortForDiameter);
            }
        }

        /// <summary>
        /// Validate the tool to be a valid type of tapered end mill tool
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateTaperMillTool(TlToolEndmill mill)
        {
            //test that the corner radius is greater than or equal to 0 (not negative)
            if (IsLessThan(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }
        }

        /// <summary>
        /// Validate the tool to be a valid type of face mill tool
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateFaceMillTool(TlToolEndmill mill)
        {
            // This constant must be set to validate the conditions below
            var angle = IsGreaterThanOrEqualTo(mill.TaperAngle, 90) ? 0
                : mill.TaperAngle.GetValueOrDefault(0);

            var tanAngle = Math.Tan((90 - angle) * (Math.PI / 180));

            //Confirms the geometry is valid throughout, which isn't possible if conditions 
            //for tip diam, overall diam, and taperLength are not met.
            var testVal = ((mill.TipDiameter.GetValueOrDefault(0) / 2) - (mill.OverallDiameter.GetValueOrDefault(0) / 2))
                          * tanAngle;

            // With no taper, tan 90 would be huge, so the taper height is forced to 0.
            if (IsEqualTo(angle, 0))
            {
                testVal = 0;
            }

            // Face mills need the tip at least as wide as the overall diameter, unlike the
            // engraving tools below.
            if (IsGreaterThan(mill.OverallDiameter, mill.TipDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.TipDiameterExceedsToolDiameter);
            }

            if (IsLessThan(testVal, 0) || IsGreaterThan(testVal, mill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
            }

            //test that the corner radius is greater than or equal to 0 (not negative)
            if (IsLessThan(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }

            //test if cutting length is shorter than the corner radius
            if (IsGreaterThan(mill.CornerRadius, mill.CuttingDepth))
            {
                throw new InvalidToolException(InvalidToolCode.CornerRadiusOrFluteLengthError);
            }

            //if overallDiam == tipDiam AND taperAng =/= 0, then error
            if (IsEqualTo(mill.OverallDiameter, mill.TipDiameter) && !IsEqualTo(angle, 0))
            {
                throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
            }

            //if overalDiam == tipDiam AND taperAng == 0 AND cornerRad > 0, error
            if (IsEqualTo(mill.OverallDiameter, mill.TipDiameter)
                && IsEqualTo(angle, 0) && IsGreaterThan(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
            }

            //if taperAng == 0 AND cornerRad > shoulderLen, error
            if (IsEqualTo(angle, 0) && IsGreaterThan(mill.CornerRadius, mill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
            }
        }

        /// <summary>
        /// Validate the tool to be a valid type of engraving/chamfer mill tool
        /// </summary>
        /// <param name="mill"></param>
        private static void ValidateEngraveOrChamferMillTool(TlToolEndmill mill)
        {
            // This constant must be set to validate the conditions below
            double tanAngle = Math.Tan((90 - mill.TaperAngle.GetValueOrDefault(0)) * (Math.PI / 180));

            //Confirms the geometry is valid throughout, which isn't possible if conditions 
            //for tip diam, overall diam, and taperLength are not met.
            double testVal = ((mill.OverallDiameter.GetValueOrDefault(0) / 2) - (mill.TipDiameter.GetValueOrDefault(0) / 2))
                             * tanAngle;

            // Engraving and chamfer tools narrow toward the tip, so the tip must be strictly
            // smaller than the overall diameter.
            if (IsGreaterThanOrEqualTo(mill.TipDiameter, mill.OverallDiameter))
            {
                throw new InvalidToolException(InvalidToolCode.TipDiameterExceedsToolDiameter);
            }

            if (IsLessThan(testVal, 0) || IsGreaterThan(testVal, mill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
            }
            //test that the corner radius is greater than or equal to 0 (not negative)
            if (IsLessThan(mill.CornerRadius, 0))
            {
                throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
            }
        }

        /// <summary>
        /// Validates if the tool is a counter sink chamber tool
        /// </summary>
        /// <param name="sink"></param>
        private static void ValidateCounterSinkTool(TlToolDrill sink)
        {
            double rightAngle;

            if (IsEqualTo(sink.CornerRadius, 0))
            {
                //This constant must be set to validate the conditions below
                //Angle from vertical
                double toolRadius = (sink.OverallDiameter.GetValueOrDefault(0) / 2);
                rightAngle = ((90 - (sink.TipAngle.GetValueOrDefault(0)) / 2) * (Math.PI / 180));

                //Confirms the geometry is valid throughout, which isn't possible if conditions 
                //for tip diam, overall diam, and taperLength are not met.
                double testVal = toolRadius * Math.Tan(rightAngle);
                if (IsLessThan(testVal, 0) || IsGreaterThan(testVal, sink.ShoulderLength))
                {
                    throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
                }
            }
            else
            {
                //Angle from vertical
                rightAngle = ((90 - (sink.TipAngle.GetValueOrDefault(0)) / 2) * (Math.PI / 180));

                //Confirms the geometry is valid throughout, which isn't possible if conditions 
                //for tip diam, overall diam, and taperLength are not met.
                if (IsLessThanOrEqualTo(rightAngle, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
                }

                //test that the corner radius is greater than or equal to 0 (not negative)
                if (IsLessThan(sink.CornerRadius, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
                }

                //test that the corner radius does not exceed the radius of the tool (invalid geometry)
                if (IsGreaterThan(sink.CornerRadius, sink.OverallDiameter / 2))
                {
                    throw new InvalidToolException(InvalidToolCode.CornerRadiusTooLargeForRadius);
                }
            }
        }

        /// <summary>
        /// Validates the drilling tool
        /// </summary>
        /// <param name="drill"></param>
        private static void ValidateDrillTool(TlToolDrill drill)
        {
            // The same cone-length rule as the countersink check; this method is the default for
            // every drill subtype other than the countersink.
            double toolRadius = (drill.OverallDiameter.GetValueOrDefault(0) / 2);
            double rightAngle = ((90 - (drill.TipAngle.GetValueOrDefault(0)) / 2) * (Math.PI / 180));

            //Confirms the geometry is valid throughout, which isn't possible if conditions 
            //for tip diam, overall diam, and taperLength are not met.
            double testVal = toolRadius * Math.Tan(rightAngle);
            if (IsLessThan(testVal, 0) || IsGreaterThan(testVal, drill.ShoulderLength))
            {
                throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
            }
        }

        /// <summary>
        /// Validates the tap tool
        /// </summary>
        /// <param name="tap"></param>
        private static void ValidateTap(TlToolThreading tap)
        {
            double rightAngle;
            // This uses a tighter tolerance (0.000005) than IsEqualTo, so corner radii between the
            // two tolerances take the radius branch.
            if (Math.Abs(tap.CornerRadius.GetValueOrDefault(0)) < ToolManagerConstants.ToolValidityTol)
            {
                //This constant must be set to validate the conditions below
                //Angle from vertical
                double toolRadius = (tap.OverallDiameter.GetValueOrDefault(0) / 2);
                rightAngle = ((90 - (tap.TipAngle.GetValueOrDefault(0)) / 2) * (Math.PI / 180));

                //Confirms the geometry is valid throughout, which isn't possible if conditions 
                //for tip diam, overall diam, and taperLength are not met.
                double testVal = toolRadius * Math.Tan(rightAngle);
                if (IsLessThan(testVal, 0) || IsGreaterThan(testVal, tap.ShoulderLength))
                {
                    throw new InvalidToolException(InvalidToolCode.TipToolDiameterIntersectionError);
                }
            }
            else
            {
                //Angle from vertical
                rightAngle = ((90 - (tap.TipAngle.GetValueOrDefault(0)) / 2) * (Math.PI / 180));

                //Confirms the geometry is valid throughout, which isn't possible if conditions 
                //for tip diam, overall diam, and taperLength are not met.
                if (IsLessThanOrEqualTo(rightAngle, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
                }

                //test that the corner radius is greater than or equal to 0 (not negative)
                if (IsLessThan(tap.CornerRadius, 0))
                {
                    throw new InvalidToolException(InvalidToolCode.IllegalCornerRadius);
                }

                //test that the corner radius does not exceed the radius of the tool (invalid geometry)
                if (IsGreaterThan(tap.CornerRadius, tap.OverallDiameter / 2))
                {
                    throw new InvalidToolException(InvalidToolCode.CornerRadiusTooLargeForRadius);
                }
            }
        }

        /// <summary>
        /// Validates if the tool is a thread mill tool
        /// </summary>
        /// <param name="thread"></param>
        private static void ValidateThreadMill(TlToolThreading thread)
        {
            //tests if the shoulder diam is zero (dont have shanks with 0 width)
            if (IsEqualTo(thread.ShoulderDiameter, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ShoulderDiameterCantBeZero);
            }

            //checks that the shoulder diameter is not too small so that there is no material behind the cutting edges.
            double toolRad = thread.OverallDiameter.GetValueOrDefault(0) / 2;
            double cutDepth = (thread.CuttingDepth.GetValueOrDefault(0));
            double value = (thread.ThreadPitch.GetValueOrDefault(0));
            double shoulderRad = toolRad;

            switch ((ThreadShapeList?)thread.TlThreadShape)
            {
                case ThreadShapeList.Unified:
                case ThreadShapeList.Metric:
                    // For Unified and Metric forms the height is taken as 0.866 times the pitch.
                    // Example: tool radius 5, pitch 2 leaves 5 - 1.732 = 3.268.
                    shoulderRad = toolRad - (0.866 * value);
                    break;
                case ThreadShapeList.Acme:
                shoulderRad = toolRad - (0.5 * value);
                break;
                case ThreadShapeList.AcmeStub:
                shoulderRad = toolRad - (0.3 * value);
                break;
                case ThreadShapeList.ButtressPull:
                case ThreadShapeList.ButtressPush:
                // This equals toolRad - 0.80804 * pitch.
                shoulderRad = toolRad + (0.0826 * value) - (0.89064 * value);
                break;
                case ThreadShapeList.NPT:
                // Unlike the other forms this also subtracts a term that depends on cutting
                // depth.
                shoulderRad = toolRad - (cutDepth * .03125) - (0.8657 * value);
                break;
            }

            if (IsLessThanOrEqualTo(shoulderRad, 0))
            {
                throw new InvalidToolException(InvalidToolCode.ThreadPitchTooLargeForDiameter);
            }
        }

        #endregion VALIDATING TOOL TYPES AND TOOL SUBTYPES
    }
}
