/*
 * Builds the tool wizard's geometry page: it regenerates a profile of the selected milling tool
 * for the 3D preview, overlays at most one dimension annotation chosen from the field being
 * edited, labels where a custom profile came from, and runs the commands that import, export, drop
 * or unlink a custom profile. UpdateGraphicsWindow is the one render path: it generates the
 * profile, calls AddDimensionLines and SetProfileSource, then hands a new MachineModel to View3D
 * unless generation raised an InvalidToolException. Edits that touch several tool properties set
 * DisableGraphicsUpdates first so intermediate states are not rendered, and a successful import or
 * export clears viewStateInitialized so the next render does not persist the old view. The nested
 * geometry classes rebuild the arcs of barrel-style profiles from tool parameters, only to place
 * radius and angle dimensions on them.
 */
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MachineBuilder.Models;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ToolManager.Database;
using ToolManager.Database.Options;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using ToolManager.Database.Services;
using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Views.ToolPages;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    /// <summary>
    /// Geometry wizard page for mill tools. Most members read ToolSelected, which is the base
    /// EntitySelected cast to TlToolViewModel, and dereference it without a null check, so this
    /// page expects that type to be selected.
    /// </summary>
    public class ToolWizardPageViewModel : GeometryPageViewModel
    {
        #region Constructors

        /// <summary>
        /// Each instance gets its own new ToolManagerWarning, passed to the base. The three
        /// commands pair an action with a can-execute predicate; those predicates read IsCustom,
        /// which is why RaisePropertyChanged asks WPF to requery when IsCustom changes.
        /// </summary>
        public ToolWizardPageViewModel(IEventAggregator eventAggregator, IApplicationOptionsManager optionsManager, IToolProfileGenerator toolProfileGenerator, 
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, mastercamToolProfileLoader, new ToolManagerWarning(), viewModel)
        {
            this.toolProfileGenerator = toolProfileGenerator;
            this.defaultDatabaseManager = defaultDatabaseManager;

            BreakProfileLinkCommand = new DelegateCommand(BreakCustomProfileLink, CanBreakProfileLink);
            RenderImportedToolCommand = new DelegateCommand(OnRenderImportedTool, CanRenderImportedTool);
            RenderMastercamToolCommand = new DelegateCommand(OnRenderMastercamTool, CanRenderMastercamTool);
            // False makes the first read of PersistViewState return false and flip this flag to
            // true, so only later renders can keep the view.
            viewStateInitialized = false;       // Initial render to default Mastercam/Imported what is currently stored
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read by AddDimensionLines on every redraw; only one dimension is drawn at a time. Its
        /// default, before any setter runs, is NoDimension, the first enum member.
        /// </summary>
        public DimensionType VisibleDimensionLine { get; set; }

        public ICommand BreakProfileLinkCommand { get; private set; }

        public ICommand RenderMastercamToolCommand { get; private set; }

        public ICommand RenderImportedToolCommand { get; private set; }

        /// <summary>
        /// Null when EntitySelected holds some other view model type.
        /// </summary>
        public TlToolViewModel ToolSelected
        {
            get
            {
                return this.EntitySelected as TlToolViewModel;
            }
        }

        /// <summary>
        /// Null if the base loader does not implement IMastercamToolProfileLoader; the import and
        /// export handlers below call through it without checking.
        /// </summary>
        protected IMastercamToolProfileLoader MastercamToolProfileLoader
        {
            get
            {
                return MastercamProfileLoader as IMastercamToolProfileLoader;
            }
        }

        /// <summary>
        /// The getter has a side effect. While viewStateInitialized is false the first read sets it
        /// to true and returns false. After that it returns true only for a TlToolMill that has
        /// stored profile data, is marked custom, or has the FlatEndmill tool type. Example: a
        /// non-custom drill with no profile data gives false on every render; any entity that is
        /// not a TlToolMill also gives false.
        /// </summary>
        protected bool PersistViewState
        {
            get
            {
                if (!viewStateInitialized)
                {
                    viewStateInitialized = true;
                    return false;
                }
                bool isStored = false;
                TlToolMill millTool = this.EntitySelected.Entity as TlToolMill;
                if (millTool != null)
                {
                    // IsCustom is nullable on the entity; a null value counts as not custom.
                    isStored = millTool.TlProfileDatas.Count > 0 || (millTool.IsCustom.GetValueOrDefault(false) || millTool.MCToolType == (int)ToolTypeList.FlatEndmill);
                }
                return isStored;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns at once while DisableGraphicsUpdates is set, and does nothing for entities that
        /// are not TlToolMill. Otherwise the order is: clear the error, pass the one-shot
        /// view-state flag to View3D, generate the profile, add the selected dimension, fill in the
        /// source labels, then install the model. Only InvalidToolException is caught; on it the
        /// message is shown and View3D keeps its previous MachineModel. Any other exception
        /// propagates to the caller.
        /// </summary>
        public override void UpdateGraphicsWindow()
        {
            if (DisableGraphicsUpdates) return;

            TlToolMill millTool = this.EntitySelected.Entity as TlToolMill;
            if (millTool != null)
            {
                // Created outside the try so it exists for the final assignment; its unit system
                // follows the selected tool.
                MachineBuilder.Models.MachineModel machine = new MachineBuilder.Models.MachineModel() { IsMetric = ToolSelected.IsMetric };
                // Try to create profile and catch any errors
                try
                {
                    // Clearing first means IsErrorState below reflects only this attempt, not an
                    // earlier failure.
                    ResetError();
                    // Reading PersistViewState here uses up the one-shot reset set by the
                    // constructor, imports or exports.
                    this.View3D.PersistViewState = PersistViewState;
                    ToolProfile profile = toolProfileGenerator.GenerateWithOutline(millTool);
                    // The dimension and source labels are set on the profile before it is added to
                    // the model that View3D receives.
                    AddDimensionLines(profile, millTool);
                    SetProfileSource(profile, millTool);
                    machine.Components.Add(profile);
                }
                catch (InvalidToolException exception)
                {
                    ShowErrorMessage(exception.Message);
                }
                // When generation failed, the view keeps showing the last successfully built
                // model.
                if (!IsErrorState) View3D.MachineModel = machine;
            }
        }

        /// <summary>
        /// Maps an edited field's name to the dimension to show. The match is exact and
        /// case-sensitive; any unlisted name, including null, falls through as NoDimension, which
        /// hides all dimensions. Both chamfer field names share ChamferLength. Enum members after
        /// CenterDrillLength have no name here and can only be chosen through the DimensionType
        /// overload.
        /// </summary>
        public void SetDimensionLineType(string fieldName)
        {
            DimensionType type = DimensionType.NoDimension;
            switch (fieldName)
            {
                case "CuttingLength": type = DimensionType.CuttingLength; break;
                case "CuttingDiameter": type = DimensionType.CuttingDiameter; break;
                case "ShoulderLength": type = DimensionType.ShoulderLength; break;
                case "OverallLength": type = DimensionType.OverallLength; break;
                case "ShankDiameter": type = DimensionType.ShankDiameter; break;
                case "CornerRadius": type = DimensionType.CornerRadius; break;
                case "FacemillRadius": type = DimensionType.FaceMillRadius; break;
                case "ChamferDistance": type = DimensionType.ChamferLength; break;
                case "ChamferDistanceDrill": type = DimensionType.ChamferLength; break;
                case "ShoulderChamferAngle": type = DimensionType.ShoulderTaper; break;
                case "ShoulderChamferLength": type = DimensionType.ShoulderTaperLength; break;
                case "TipDiameter": type = DimensionType.TipDiameter; break;
                case "TaperAngle": type = DimensionType.TaperAngle; break;
                case "RadMillDiameter": type = DimensionType.RadMillDiameter; break;
                case "RadMillRadius": type = DimensionType.RadMillRadius; break;
                case "TipAngle": type = DimensionType.TipAngle; break;
                case "TaperAngleBoring": type = DimensionType.TaperAngleBoring; break;
                case "TaperAngleDoveMill": type = DimensionType.TaperAngleDoveMill; break;
                case "TaperAngleChamferMill": type = DimensionType.TaperAngleChamferMill; break;
                case "TaperAngleEngraveMill": type = DimensionType.TaperAngleEngraveMill; break;
                case "TaperAngleFaceMill": type = DimensionType.TaperAngleFaceMill; break;
                case "TaperAngleTaperForm": type = DimensionType.TaperAngleTaperForm; break;
                case "ShoulderDiameter": type = DimensionType.ShoulderDiameter; break;
                case "ShoulderAngle": type = DimensionType.ShoulderAngle; break;
                case "CenterDrillDiameter": type = DimensionType.CenterDrillDiameter; break;
                case "CenterDrillLength": type = DimensionType.CenterDrillLength; break;
            }

            // Both entry points share the enum overload, so each call ends in a redraw.
            SetDimensionLineType(type);
        }

        /// <summary>
        /// Stores the choice and redraws immediately, unless DisableGraphicsUpdates makes
        /// UpdateGraphicsWindow return early.
        /// </summary>
        public void SetDimensionLineType(DimensionType type)
        {
            VisibleDimensionLine = type;
            UpdateGraphicsWindow();
        }

        /// <summary>
        /// Does not redraw; the cleared selection shows only on the next UpdateGraphicsWindow.
        /// </summary>
        public void ResetDimensionLines()
        {
            VisibleDimensionLine = DimensionType.NoDimension;
        }

        /// <summary>
        /// Adds the one dimension named by VisibleDimensionLine to the profile. Nullable tool
        /// values default to 0, so a missing value draws a zero-size dimension rather than failing.
        /// Cases that need a particular tool subtype do nothing when the cast below yields null.
        /// The trailing integer arguments are passed to the profile's Add methods unchanged.
        /// TaperAngle with a taper under Epsilon returns from the whole method, not just the
        /// switch.
        /// </summary>
        public void AddDimensionLines(ToolProfile profile, TlToolMill millTool)
        {
            // All three draw flags start off; the selected case's Add call is what puts a
            // dimension on the profile.
            profile.DrawDimensionLine1 = false;
            profile.DrawDimensionRadius = false;
            profile.DrawDimensionAngle = false;
            // Base Y from which length dimensions and tip-level diameter dimensions are placed.
            double yOffset = profile.YStartPosition;
            // Find the Max X-Coordinate of the tool
            double distanceToZero = millTool.OverallLength.GetValueOrDefault(0.0);

            // Widest X of the outline, so length dimensions sit outside the tool. Example: cutting
            // 0.25, shoulder 0.3 and non-cutting 0.2 give nonCuttingRadius 0.3 and maxXCoordinate
            // 0.3.
            double cuttingRadius = FindMaxRadius(profile.CuttingSegments);
            double shoulderRadius = FindMaxRadius(profile.ShoulderSegments);
            double nonCuttingRadius = FindMaxRadius(profile.NonCuttingSegments);
            nonCuttingRadius = Math.Max(nonCuttingRadius, shoulderRadius);
            double maxXCoordinate = Math.Max(cuttingRadius, nonCuttingRadius);

            // Tool Type Checks
            TlToolEndmill endmillTool = millTool as TlToolEndmill;
            // Each cast is null unless millTool is that type; cases below test them to choose
            // which property to read.
            TlToolDrill drillTool = millTool as TlToolDrill;
            TlToolCenterDrill centerDrillTool = millTool as TlToolCenterDrill;
            TlToolBoring boringTool = millTool as TlToolBoring;
            TlToolReamer reamerTool = millTool as TlToolReamer;
            TlToolBarrelMill barrelTool = millTool as TlToolBarrelMill;
            TlToolFeedMill feedTool = millTool as TlToolFeedMill;
            TlToolThreading threadTool = millTool as TlToolThreading;
            TlToolSlotMill slotTool = millTool as TlToolSlotMill;
            
            switch (VisibleDimensionLine)
            {
                case DimensionType.CuttingLength:
                    // Vertical dimension at the outline's widest X, from yOffset up by
                    // CuttingDepth.
                    profile.AddLengthDimension(maxXCoordinate, yOffset, millTool.CuttingDepth.GetValueOrDefault(0.0), 10, 20);
                    break;
                case DimensionType.CuttingDiameter:
                    // Diameter across the tool at yOffset, sized by OverallDiameter.
                    profile.AddDiameterDimension(yOffset, millTool.OverallDiameter.GetValueOrDefault(0.0), true, 10, 20);
                    break;
                case DimensionType.TipDiameter:
                {
                    // Takes TipDiameter from the first matching type of endmill, feed mill or
                    // barrel mill; any other type draws a zero tip diameter.
                    double tipDiameter = 0.0;
                    if (endmillTool != null)
                    {
                        tipDiameter = endmillTool.TipDiameter.GetValueOrDefault(0.0);
                    } 
                    else if(feedTool != null)
                    {
                        tipDiameter = feedTool.TipDiameter.GetValueOrDefault(0.0);
                    } 
                    else if(barrelTool != null)
                    {
                        tipDiameter = barrelTool.TipDiameter.GetValueOrDefault(0.0);
                    }
                    profile.AddDiameterDimension(yOffset, tipDiameter, true, 10, 20);
                }
                break;
                case DimensionType.ShankDiameter:
                    // Placed at Y equal to OverallLength, using ArborDiameter; unlike the other
                    // diameters it is not offset by yOffset.
                    profile.AddDiameterDimension(distanceToZero, millTool.ArborDiameter.GetValueOrDefault(0.0), false, 10, 20);
                    break;
                case DimensionType.ShoulderDiameter:
                    {
                        // Y position works out to (ShoulderLength + OverallDiameter) / 2. Example:
                        // ShoulderLength 2 and OverallDiameter 0.5 give finalLength 1.5, divLength
                        // 0.75 and distance 1.25. If either value is null the lifted arithmetic
                        // yields null and the position falls back to 0.
                        double? shoulderLength = millTool.ShoulderLength;
                        double? finalLength = millTool.ShoulderLength - millTool.OverallDiameter;
                        double? divLength = finalLength / 2;
                        double? subLength = shoulderLength - divLength;
                        double distance = subLength.GetValueOrDefault(0.0);
                        profile.AddDiameterDimension(distance, millTool.ShoulderDiameter.GetValueOrDefault(0.0), false, 0, 0, 2);
                    }
                    break;
                case DimensionType.ShoulderLength:
                    // Vertical dimension at the widest X from yOffset by ShoulderLength.
                    profile.AddLengthDimension(maxXCoordinate, yOffset, millTool.ShoulderLength.GetValueOrDefault(0.0), 10, 20);
                    break;
                case DimensionType.OverallLength:
                    // Vertical dimension at the widest X from yOffset by OverallLength.
                    profile.AddLengthDimension(maxXCoordinate, yOffset, millTool.OverallLength.GetValueOrDefault(0.0), 10, 20);
                    break;
                case DimensionType.ChamferLength:
                {
                    // Chamfer width comes from an endmill or reamer, else 0. The dimension starts
                    // that far inside the cutting radius: cuttingRadius 0.25 and chamfer 0.02
                    // start it at 0.23.
                    double radialDist = 0;
                    if (endmillTool != null)
                    {
                        radialDist = endmillTool.ChamferLength.GetValueOrDefault(0);
                    }
                    else if (reamerTool != null)
                    {
                        radialDist = reamerTool.ChamferLength.GetValueOrDefault(0);
                    }
                    profile.AddDiameterDimension(cuttingRadius - radialDist, yOffset, radialDist, 10, 20);
                }
                break;
                case DimensionType.ShoulderTaper:
                    {
                        // Drawn only when the arbor radius exceeds the shoulder radius by at least
                        // Epsilon and the taper length reaches Epsilon. Atan(width / TaperLength)
                        // is the taper's angle from the tool axis, and 90 minus it is the value
                        // passed. Example: shoulder diameter 0.5 and arbor diameter 0.75 give
                        // width 0.125; TaperLength 0.125 gives Atan(1) = 45 degrees, so 45 is
                        // passed, at Y = yOffset + ShoulderLength.
                        double shoulderRadiusTemp = millTool.ShoulderDiameter.GetValueOrDefault(0.0) / 2.0;
                        double arborRadius = millTool.ArborDiameter.GetValueOrDefault(0.0) / 2.0;
                        if (!(arborRadius - shoulderRadiusTemp < Epsilon) && !(millTool.TaperLength < Epsilon))
                        {
                            double yPos = yOffset + millTool.ShoulderLength.GetValueOrDefault(0.0);
                            double width = (arborRadius - shoulderRadiusTemp);
                            double angle = (Math.Atan(width / millTool.TaperLength.GetValueOrDefault(0.0)) * (180 / Math.PI));
                            angle = 90 - angle;
                            profile.AddUpwardAngleDimension(shoulderRadiusTemp, yPos, arborRadius, angle, false, -10, -20);
                        }
                    }
                    break;
                case DimensionType.TaperAngle:
                    // Endmills only. The taper is turned into its complement, and the end X is the
                    // tool radius plus the horizontal run of the taper over ShoulderLength.
                    // Example: OverallDiameter 0.5, TaperAngle 5 and ShoulderLength 1 give 85
                    // degrees and 0.25 + 1 / tan(85 degrees) ≈ 0.25 + 0.0875 = 0.3375.
                    if (endmillTool != null)
                    {
                        double radialDist = endmillTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double taperDegrees = endmillTool.TaperAngle.GetValueOrDefault(0.0);
                        if (taperDegrees < Epsilon) return;
                        taperDegrees = 90 - taperDegrees;
                        double xPosition = radialDist + (millTool.ShoulderLength.GetValueOrDefault(0.0) / Math.Tan(taperDegrees * (Math.PI / 180.0)));
                        profile.AddUpwardAngleDimension(radialDist, yOffset, xPosition, taperDegrees, false, -10, -20);
                    }
                    break;
                case DimensionType.TaperAngleBoring:
                case DimensionType.TaperAngleDoveMill:
                    {
                        // Downward angle from the tool radius at yOffset; a boring tool's taper
                        // wins over an endmill's, and any other type passes 0 degrees.
                        double radialDist = millTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double taperDegrees = 0;
                        if (boringTool != null)
                        {
                            taperDegrees = boringTool.TaperAngle.GetValueOrDefault(0.0);
                        }
                        else if (endmillTool != null)
                        {
                            taperDegrees = endmillTool.TaperAngle.GetValueOrDefault(0.0);
                        }
                        profile.AddDownwardAngleDimension(radialDist, yOffset, taperDegrees, false, -10, -20);
                    }
                    break;
                case DimensionType.TaperAngleChamferMill:
                case DimensionType.TaperAngleEngraveMill:
                    // Needs an endmill with a positive taper. Spans from the tip radius to the
                    // tool radius with the complement of the taper. Example: TipDiameter 0.1,
                    // OverallDiameter 0.5 and TaperAngle 45 give 0.05 to 0.25 at 45 degrees.
                    if (endmillTool != null && endmillTool.TaperAngle.GetValueOrDefault() > 0)
                    {
                        double radialDist = endmillTool.TipDiameter.GetValueOrDefault(0.0) / 2.0;
                        double radialDist2 = endmillTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double taperDegrees = 90 - endmillTool.TaperAngle.GetValueOrDefault(0.0);
                        profile.AddUpwardAngleDimension(radialDist, yOffset, radialDist2, taperDegrees, false, -10, -20);
                    }
                    break;
                case DimensionType.TaperAngleFaceMill:
                    if (endmillTool != null)
                    {
                        // Runs from the outer radius toward the tip radius with the stored
                        // TaperAngle doubled, so 45 is passed as 90; the boolean flag is true here
                        // and the first offset is 0.
                        double radialDist = endmillTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double radialDist2 = endmillTool.TipDiameter.GetValueOrDefault(0.0) / 2.0; // Is Point...
                        double taperDegrees = endmillTool.TaperAngle.GetValueOrDefault(0.0) * 2;
                        profile.AddUpwardAngleDimension(radialDist, yOffset, radialDist2, taperDegrees, true, 0, -20);
                    }
                    break;
                case DimensionType.TaperAngleTaperForm:
                    if (barrelTool != null)
                    {
                        // Both ends are points on the rebuilt arcs: start X is the lower arc's end
                        // point and end X the taper arc's end point, each centre X plus radius
                        // times the cosine of the arc's EndAngle in radians.
                        TaperFormGeoParams taperGeo = new TaperFormGeoParams(barrelTool);
                        double r = barrelTool.PrimaryCornerRadius.GetValueOrDefault(0.0);
                        double R = barrelTool.ProfileRadius.GetValueOrDefault(0.0);
                        double angle = barrelTool.TaperAngle.GetValueOrDefault(0.0);
                        double startX = taperGeo.LowerArc.CenterX + (r * Math.Cos(taperGeo.LowerArc.EndAngle));
                        double endX = taperGeo.TaperArc.CenterX + (R * Math.Cos(taperGeo.TaperArc.EndAngle));
                        profile.AddUpwardAngleDimension(startX, yOffset, endX, 90 - angle, false, -10, -20);
                    }
                    break;
                case DimensionType.ShoulderTaperLength:
                    {
                        // Starts where the shoulder ends, yOffset + ShoulderLength, and spans
                        // TaperLength.
                        profile.AddLengthDimension(maxXCoordinate, yOffset + millTool.ShoulderLength.GetValueOrDefault(0), millTool.TaperLength.GetValueOrDefault(0), 10, 20);
                    }
                    break;
                case DimensionType.RadMillDiameter:
                    if (endmillTool != null)
                    {
                        // Overall span is OverallDiameter plus both corner radii: 0.5 and 0.125
                        // give 0.75.
                        double distance = millTool.OverallDiameter.GetValueOrDefault(0) + (endmillTool.CornerRadius.GetValueOrDefault(0) * 2);
                        profile.AddDiameterDimension(yOffset, distance, true, 10, 20);
                    }
                    break;
                case DimensionType.CornerRadius:
                    {
                        // Arc centre is inset by the corner radius from both the tool's side and
                        // yOffset. Example: OverallDiameter 0.5 and CornerRadius 0.0625 put it at
                        // X 0.1875, Y yOffset + 0.0625, with the leader at 315 degrees. Endmill
                        // radius wins over drill radius; other types draw radius 0.
                        double radDist = millTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double radialDist = 0;
                        if(endmillTool != null)
                        {
                            radialDist = endmillTool.CornerRadius.GetValueOrDefault(0);
                        } else if (drillTool != null) {
                            radialDist = drillTool.CornerRadius.GetValueOrDefault(0);
                        }
                        double xPosition = radDist - radialDist;
                        double distance = yOffset + radialDist;
                        profile.AddRadiusDimension(xPosition, distance, 315, radialDist, 0, 20, 30);
                    }
                    break;
                case DimensionType.RadMillRadius:
                    if (endmillTool != null)
                    {
                        // Unlike CornerRadius, the centre X is the tool radius itself, not inset
                        // by the corner radius.
                        double radDist = millTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double radialDist = endmillTool.CornerRadius.GetValueOrDefault(0);
                        profile.AddRadiusDimension(radDist, yOffset + radialDist, 315, radialDist, 0, 20, 30);
                    }
                    break;
                case DimensionType.FaceMillRadius:
                    if (endmillTool != null)
                    {
                        // TlRadiusType 3 places the arc centre inset from the tip radius. Any
                        // other value uses half of (180 minus TaperAngle), converted to radians,
                        // to lift the point along the taper, and switches to render spot 2 with a
                        // 292.5-degree leader. Example: TaperAngle 90 gives 45 degrees, so Y =
                        // yOffset + CornerRadius × 0.707.
                        double dimRadAngle = 315;
                        double toolRadius = endmillTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        double toolTipSize = endmillTool.TipDiameter.GetValueOrDefault(0) / 2.0;
                        double cornerRadius = endmillTool.CornerRadius.GetValueOrDefault(0);
                        int renderSpot = 0;
                        double xPosition;
                        double yPosition;
                        if (endmillTool.TlRadiusType.GetValueOrDefault(0) == 3)
                        {
                            // Point
                            xPosition = toolTipSize - cornerRadius;
                            yPosition = yOffset + cornerRadius;
                        } else
                        {
                            // Taper
                            double angle =  (180 - endmillTool.TaperAngle.GetValueOrDefault(0))/2 * (Math.PI/180);
                            xPosition = toolRadius;
                            yPosition = yOffset + cornerRadius * Math.Sin(angle);
                            renderSpot = 2;
                            dimRadAngle = 292.5;
                        }
                        profile.AddRadiusDimension(xPosition, yPosition, dimRadAngle, cornerRadius, renderSpot, 20, 30);
                    }
                    break;
                case DimensionType.TipAngle:
                    // Need to draw Upwards, center of spindle axis is 0, diameter starts at 0
                    if (drillTool != null)
                    {
                        // Drawn from the axis (X 0) out to the drill radius; a center drill uses
                        // its DrillDiameter instead of OverallDiameter.
                        double radialDist = centerDrillTool == null ? drillTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0 : centerDrillTool.DrillDiameter.GetValueOrDefault(0.0) / 2.0;
                            profile.AddUpwardAngleDimension(0, yOffset, radialDist, drillTool.TipAngle.GetValueOrDefault(0), true, -10, -20);
                    }
                    break;
                case DimensionType.ShoulderAngle:
                    if (centerDrillTool != null)
                    {
                        // Center drills only: from the pilot radius at DrillLength to the body
                        // radius. This Y is DrillLength alone, not offset by yOffset, and the
                        // angle is read through the drill cast.
                        double radialDist = centerDrillTool.DrillDiameter.GetValueOrDefault(0.0) / 2.0;
                        double yPosition = centerDrillTool.DrillLength.GetValueOrDefault(0.0);
                        double xPosition = centerDrillTool.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                        profile.AddUpwardAngleDimension(radialDist, yPosition, xPosition, drillTool.ShoulderAngle.GetValueOrDefault(0), true, -10, -20);
                    }
                    break;
                case DimensionType.CenterDrillLength:
                    if (centerDrillTool != null)
                    {
                        // Vertical dimension at the widest X from yOffset by DrillLength.
                        profile.AddLengthDimension(maxXCoordinate, yOffset, centerDrillTool.DrillLength.GetValueOrDefault(0.0), 10, 20);
                    }
                    break;
                case DimensionType.CenterDrillDiameter:
                    if (centerDrillTool != null)
                    {
                        // Diameter at yOffset sized by the center drill's DrillDiameter.
                        profile.AddDiameterDimension(yOffset, centerDrillTool.DrillDiameter.GetValueOrDefault(0.0), true, 10, 20);
                    }
                    break;
                case DimensionType.LowerRadius:
                    {
                        // Defaults draw a zero radius at (0, yOffset) with a 315-degree leader for
                        // tool types not matched below. Barrel mills pick a geometry class by
                        // MCToolType; BarrelMill and OvalFormBarrelMill share BarrelFormGeoParams.
                        // The arc's HalfwayAngle is in radians, and 57.29577951308232 is 180/π, so
                        // the leader points at the arc's middle in degrees.
                        double xPosition = 0, yPosition = yOffset, dimRadAngle = 315, radialDist = 0;
                        if (barrelTool != null)
                        {
                            if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.BarrelMill ||
                                barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.OvalFormBarrelMill)
                            {
                                BarrelFormGeoParams barrelGeo = new BarrelFormGeoParams(barrelTool);
                                radialDist = barrelGeo.LowerArc.Radius;
                                xPosition = barrelGeo.LowerArc.CenterX;
                                yPosition = yOffset + barrelGeo.LowerArc.CenterY;
                                dimRadAngle = barrelGeo.LowerArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.TaperFormBarrelMill)
                            {
                                TaperFormGeoParams taperGeo = new TaperFormGeoParams(barrelTool);
                                radialDist = taperGeo.LowerArc.Radius;
                                xPosition = taperGeo.LowerArc.CenterX;
                                yPosition = yOffset + taperGeo.LowerArc.CenterY;
                                dimRadAngle = taperGeo.LowerArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.LensFormBarrelMill)
                            {
                                LensFormGeoParams lensGeo = new LensFormGeoParams(barrelTool);
                                radialDist = lensGeo.LowerArc.Radius;
                                xPosition = lensGeo.LowerArc.CenterX;
                                yPosition = yOffset + lensGeo.LowerArc.CenterY;
                                dimRadAngle = lensGeo.LowerArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.LensBarrelMill)
                            {
                                LensBarrelFormGeoParams lensBarrelGeo = new LensBarrelFormGeoParams(barrelTool);
                                radialDist = lensBarrelGeo.LowerArc.Radius;
                                xPosition = lensBarrelGeo.LowerArc.CenterX;
                                yPosition = yOffset + lensBarrelGeo.LowerArc.CenterY;
                                dimRadAngle = lensBarrelGeo.LowerArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                        } else if (feedTool != null)
                        {
                            // Feed mills: the lower arc centre is found from the tip radius and
                            // the lower taper angle, and this Y is not offset by yOffset. Example:
                            // LowerTaperAngle 0 gives 90 degrees, so X = TipDiameter/2 −
                            // LowerRadius and Y ≈ 0.
                            double lowerRadius = feedTool.LowerRadius.GetValueOrDefault(0.0);
                            double lowerAngle = feedTool.LowerTaperAngle.GetValueOrDefault(0.0);
                            double angle = (90 - lowerAngle) * (Math.PI / 180);
                            xPosition = (feedTool.TipDiameter.GetValueOrDefault(0.0) / 2) - (Math.Sin(angle) * lowerRadius);
                            yPosition = Math.Cos(angle) * lowerRadius;
                            radialDist = feedTool.LowerRadius.GetValueOrDefault(0.0);
                        }
                        profile.AddRadiusDimension(xPosition, yPosition, dimRadAngle, radialDist, 0, 20, 30);
                    }
                    break;
                case DimensionType.UpperRadius: 
                    {
                        // All four values default to 0, so unmatched tools draw a zero radius at
                        // the origin with a 0-degree leader. radDist is the tool radius used by
                        // several branches.
                        double radialDist = 0, xPosition = 0, yPosition = 0, dimRadAngle = 0;
                        double radDist = (millTool.OverallDiameter.GetValueOrDefault(0.0) / 2);
                        if (barrelTool != null)
                        {
                            if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.BarrelMill)
                            {
                                // Same indent height that BarrelFormGeoParams computes, built
                                // inline without yOffset; Abs keeps the square root real. Example:
                                // OverallDiameter 1, ProfileRadius 2, ShoulderDiameter 0.6 and
                                // CuttingDepth 1 give b 1.8, sqrt(4 − 3.24) ≈ 0.872, Y ≈ 0.128 and
                                // X = 0.5 − 2 = −1.5.
                                radialDist = barrelTool.ProfileRadius.GetValueOrDefault(0.0);
                                double barrelWidth = barrelTool.CuttingDepth.GetValueOrDefault(0.0);
                                double shoulderWidth = (millTool.ShoulderDiameter.GetValueOrDefault(0.0) / 2);
                                double b = radialDist + shoulderWidth - radDist;
                                xPosition = radDist - radialDist;
                                yPosition = barrelWidth - System.Math.Sqrt(System.Math.Abs((radialDist * radialDist) - (b * b)));
                            } 
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.TaperFormBarrelMill)
                            {
                                TaperFormGeoParams taperGeo = new TaperFormGeoParams(barrelTool);
                                radialDist = taperGeo.UpperArc.Radius;
                                xPosition = taperGeo.UpperArc.CenterX;
                                yPosition = yOffset + taperGeo.UpperArc.CenterY;
                                dimRadAngle = taperGeo.UpperArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.LensFormBarrelMill)
                            {
                                LensFormGeoParams lensGeo = new LensFormGeoParams(barrelTool);
                                // For the lens form the upper radius is the corner arc, not a
                                // separate upper arc.
                                radialDist = lensGeo.CornerArc.Radius;
                                xPosition = lensGeo.CornerArc.CenterX;
                                yPosition = yOffset + lensGeo.CornerArc.CenterY;
                                dimRadAngle = lensGeo.CornerArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            } 
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.LensBarrelMill)
                            {
                                LensBarrelFormGeoParams lensBarrelGeo = new LensBarrelFormGeoParams(barrelTool);
                                // Uses the upper arc's EndAngle, not HalfwayAngle, for the leader.
                                radialDist = lensBarrelGeo.UpperArc.Radius;
                                xPosition = lensBarrelGeo.UpperArc.CenterX;
                                yPosition = yOffset + lensBarrelGeo.UpperArc.CenterY;
                                dimRadAngle = lensBarrelGeo.UpperArc.EndAngle * 57.29577951308232; // (RadToDeg)
                            }
                            else if (barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.OvalFormBarrelMill)
                            {
                                // Oval form: centre inset by ProfileRadius from the tool radius
                                // and placed at half the cutting depth, without yOffset; the
                                // leader angle stays 0.
                                radialDist = barrelTool.ProfileRadius.GetValueOrDefault(0.0);
                                double barrelWidth = barrelTool.CuttingDepth.GetValueOrDefault(0.0);
                                xPosition = radDist - radialDist;
                                yPosition = barrelWidth / 2;
                            }
                        }
                        else if (feedTool != null)
                        {
                            // Feed mills: (xTemp, yTemp) is the lower arc centre as in
                            // LowerRadius, and (xTemp2, yTemp2) the point lowerRadius away from it
                            // along angle2. The upper flank is the line through that point with
                            // slope tan(angle2). xTop is a point on the upper arc, whose centre X
                            // is the tool radius minus UpperRadius. Evaluating the flank at xTop
                            // and subtracting xSin, which equals −UpperRadius × cos(angle2), gives
                            // the centre's Y.
                            double lowerRadius = feedTool.LowerRadius.GetValueOrDefault(0.0);
                            double upperRadius = feedTool.UpperRadius.GetValueOrDefault(0.0);
                            double lowerAngle = feedTool.LowerTaperAngle.GetValueOrDefault(0.0);
                            double upperAngle = feedTool.UpperTaperAngle.GetValueOrDefault(0.0);
                            double angle = (90 - lowerAngle) * (Math.PI / 180);
                            double angle2 = (90 - upperAngle) * (Math.PI / 180);
                            double xTemp = (feedTool.TipDiameter.GetValueOrDefault(0.0) / 2) - (Math.Sin(angle) * lowerRadius);
                            double yTemp = Math.Cos(angle) * lowerRadius;
                            double xTemp2 = xTemp + (Math.Sin(angle2) * lowerRadius);
                            double yTemp2 = yTemp - (Math.Cos(angle2) * lowerRadius);
                            xPosition = radDist - upperRadius;
                            double lowerSlope = ((3 * Math.PI / 2) + angle2);
                            double xSin = Math.Sin(lowerSlope) * upperRadius;
                            double xCos = Math.Cos(lowerSlope) * upperRadius;
                            double xTop = xPosition + xCos;
                            yPosition = Math.Tan(angle2) * (xTop - xTemp2) + (yTemp2 - xSin);
                            radialDist = feedTool.UpperRadius.GetValueOrDefault(0.0);
                        }
                        else if (slotTool != null)
                        {
                            // Slot mills: centre inset by the secondary corner radius from the
                            // tool radius and from the top of the cut, with a 45-degree leader.
                            radialDist = slotTool.SecondaryCornerRadius.GetValueOrDefault(0.0);
                            xPosition = radDist - radialDist;
                            yPosition = yOffset + slotTool.CuttingDepth.GetValueOrDefault(0.0) - radialDist;
                            dimRadAngle = 45;
                        }
                        profile.AddRadiusDimension(xPosition, yPosition, dimRadAngle, radialDist, 0, 20, 30);
                    }
                    break;
                case DimensionType.TaperRadius:
                    {
                        // Only taper-form and lens-barrel barrel mills have a taper or middle arc;
                        // anything else draws a zero radius at the origin.
                        double radialDist = 0, xPosition = 0, yPosition = 0, dimRadAngle = 0;
                        if (barrelTool != null )
                        {
                            if (barrelTool.MCToolType.GetValueOrDefault() == (int)ToolTypeList.TaperFormBarrelMill)
                            {
                                TaperFormGeoParams taperGeo = new TaperFormGeoParams(barrelTool);
                                radialDist = taperGeo.TaperArc.Radius;
                                xPosition = taperGeo.TaperArc.CenterX;
                                yPosition = yOffset + taperGeo.TaperArc.CenterY;
                                dimRadAngle = taperGeo.TaperArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                            else if(barrelTool.MCToolType.GetValueOrDefault() == (int) ToolTypeList.LensBarrelMill)
                            {
                                LensBarrelFormGeoParams lensBarrelGeo = new LensBarrelFormGeoParams(barrelTool);
                                radialDist = lensBarrelGeo.MiddleArc.Radius;
                                xPosition = lensBarrelGeo.MiddleArc.CenterX;
                                yPosition = yOffset + lensBarrelGeo.MiddleArc.CenterY;
                                dimRadAngle = lensBarrelGeo.MiddleArc.HalfwayAngle * 57.29577951308232; // (RadToDeg)
                            }
                        }
                        profile.AddRadiusDimension(xPosition, yPosition, dimRadAngle, radialDist, 0, 20, 30);
                    }
                    break;
                case DimensionType.BarrelLength:
                    if (barrelTool != null)
                    {
                        // Vertical dimension at the widest X from yOffset by BarrelLength.
                        profile.AddLengthDimension(maxXCoordinate, yOffset, barrelTool.BarrelLength.GetValueOrDefault(0.0), 10, 20);
                    }
                    break;
                case DimensionType.UpperTaperAngle:
                    if (feedTool != null)
                    {
                        // Repeats the feed-mill construction to find where the upper flank starts.
                        // The angle dimension begins there at 0 degrees, sweeps angle2 converted
                        // back to degrees, and spans from the tip radius out to the tool radius.
                        double lowerRadius = feedTool.LowerRadius.GetValueOrDefault(0.0);
                        double lowerAngle = feedTool.LowerTaperAngle.GetValueOrDefault(0.0);
                        double upperAngle = feedTool.UpperTaperAngle.GetValueOrDefault(0.0);
                        double angle = (90 - lowerAngle) * (Math.PI / 180);
                        double angle2 = (90 - upperAngle) * (Math.PI / 180);
                        double xTemp = (feedTool.TipDiameter.GetValueOrDefault(0.0) / 2) - (Math.Sin(angle) * lowerRadius);
                        double yTemp = Math.Cos(angle) * lowerRadius;
                        double xTemp2 = xTemp + (Math.Sin(angle2) * lowerRadius);
                        double yTemp2 = yTemp - (Math.Cos(angle2) * lowerRadius);

                        double radialDist = (feedTool.TipDiameter.GetValueOrDefault(0.0) / 2);
                        double radialDist2 = (millTool.OverallDiameter.GetValueOrDefault(0.0) / 2);
                        profile.AddAngleDimension(xTemp2, yTemp2, 0, (angle2 * 57.29577951308232), radialDist2 - radialDist, -10, -20);
                    }
                    break;
                case DimensionType.LowerTaperAngle:
                    if (feedTool != null)
                    {
                        // Begins at the tip radius on yOffset. Example: LowerTaperAngle 30 becomes
                        // 60 degrees after the radian round trip, spanning OverallDiameter/2 −
                        // TipDiameter/2.
                        double lowerAngle = feedTool.LowerTaperAngle.GetValueOrDefault(0.0);
                        double angle = (90 - lowerAngle) * (Math.PI / 180);
                        double xTemp = (feedTool.TipDiameter.GetValueOrDefault(0.0) / 2);

                        double radialDist2 = (millTool.OverallDiameter.GetValueOrDefault(0.0) / 2);
                        profile.AddAngleDimension(xTemp, yOffset, 0, (angle * 57.29577951308232), radialDist2 - xTemp, -10, -20);
                    }
                    break;
                case DimensionType.ReliefTaperAngle:
                    if (feedTool != null)
                    {
                        // Recomputes the upper flank height exactly as the feed-mill branch of
                        // UpperRadius, then draws the relief angle from the tool radius at yOffset
                        // + that height, starting at 270 degrees, with a span equal to the height.
                        double lowerRadius = feedTool.LowerRadius.GetValueOrDefault(0.0);
                        double upperRadius = feedTool.UpperRadius.GetValueOrDefault(0.0);
                        double lowerAngle = feedTool.LowerTaperAngle.GetValueOrDefault(0.0);
                        double upperAngle = feedTool.UpperTaperAngle.GetValueOrDefault(0.0);
                        double angle = (90 - lowerAngle) * (Math.PI / 180);
                        double angle2 = (90 - upperAngle) * (Math.PI / 180);
                        double xTemp = (feedTool.TipDiameter.GetValueOrDefault(0.0) / 2) - (Math.Sin(angle) * lowerRadius);
                        double yTemp = Math.Cos(angle) * lowerRadius;
                        double xTemp2 = xTemp + (Math.Sin(angle2) * lowerRadius);
                        double yTemp2 = yTemp - (Math.Cos(angle2) * lowerRadius);

                        double radialDist2 = (millTool.OverallDiameter.GetValueOrDefault(0.0) / 2);
                        double xTemp3 = radialDist2 - upperRadius;
                        double lowerSlope = ((3 * Math.PI / 2) + angle2);
                        double xSin = Math.Sin(lowerSlope) * upperRadius;
                        double xCos = Math.Cos(lowerSlope) * upperRadius;
                        double xTop = xTemp3 + xCos;
                        double upperFlankHeight = Math.Tan(angle2) * (xTop - xTemp2) + (yTemp2 - xSin);
                        double yPosition = yOffset + upperFlankHeight;

                        double endAngle = feedTool.ReliefTaperAngle.GetValueOrDefault(0.0);
                        profile.AddAngleDimension(radialDist2, yPosition, 270, endAngle, upperFlankHeight, -10, -20);
                    }
                    break;
                case DimensionType.ThreadPitch:
                    if (threadTool != null)
                    {
                        // Shown as a vertical dimension at the widest X from yOffset by
                        // ThreadPitch.
                        profile.AddLengthDimension(maxXCoordinate, yOffset, threadTool.ThreadPitch.GetValueOrDefault(0.0), 10, 20);
                    }
                    break;
                 case DimensionType.NeckDiameter:
                    // Placed halfway up the taper: ShoulderLength 1.5 and TaperLength 0.5 give
                    // 1.75. There is no subtype check, so every mill tool takes this path.
                    double neckLength = millTool.ShoulderLength.GetValueOrDefault(0.0) +
                                        (millTool.TaperLength.GetValueOrDefault(0.0) / 2);
                    profile.AddDiameterDimension(neckLength, millTool.NeckDiameter.GetValueOrDefault(0.0), false, 0, 0, 2);
                    break;
                case DimensionType.UpperChamferDistance:
                    if (slotTool != null)
                    {
                        // Slot mills: at the cutting radius and the top of the cut, with the
                        // chamfer width passed negated.
                        double width = slotTool.SecondaryChamferDistance.GetValueOrDefault(0.0);
                        profile.AddDiameterDimension(cuttingRadius, yOffset + slotTool.CuttingDepth.GetValueOrDefault(0.0), -width, 10, 20);
                    }
                    break;
                default:
                    // Flags are already off from the top of the method, so NoDimension and any
                    // value without a case add nothing.
                    profile.DrawDimensionLine1 = false;
                    profile.DrawDimensionRadius = false;
                    profile.DrawDimensionAngle = false;
                    break;
            }
        }

        /// <summary>
        /// Sets the labels the 3D view shows for a profile's origin. SourceDescription is reset
        /// first, so Parametric and unlisted display types end with an empty source. The file case
        /// casts to TlToolMill; UpdateGraphicsWindow passes a TlToolMill, so the cast holds on that
        /// path. The level number is formatted with the invariant culture.
        /// </summary>
        public void SetProfileSource(ToolProfile profile, TlTool tool)
        {
            profile.SourceDescription = string.Empty;
            // Save Source For Profile To View Source in 3d
            switch (tool.CustomDisplayType)
            {
                case (int)ToolDisplayType.CustomFile:
                    profile.SourceDescription = string.Format("{0} ", ToolDefinePageViewXaml.Source_Text);
                    profile.SourceFile = string.Format("{0}", ((TlToolMill)tool).ToolFileName);
                    break;
                case (int)ToolDisplayType.CustomLayer:
                    profile.SourceDescription = string.Format(ToolDefinePageViewXaml.Level_Text, tool.LevelNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case (int)ToolDisplayType.StoredProfile:
                    profile.SourceDescription = string.Format("{0}", ToolDefinePageViewXaml.StoredProfile_Text);
                    break;
            }

            // For non-parametric tools the two labels are opposites: when the profile renders as
            // the imported tool, the outline is labelled as the Mastercam tool, and the other way
            // round.
            if (tool.CustomDisplayType != (int)ToolDisplayType.Parametric)
            {
                string importedToolString = ToolDefinePageViewXaml.Label_ImportedTool_Text;
                string mastercamToolString = ToolDefinePageViewXaml.Label_MastercamTool_Text;
                profile.RenderDescription = string.Format(ToolDefinePageViewXaml.RenderLabel_Base_Text, (profile.RenderAsImportedTool ? importedToolString : mastercamToolString));
                profile.OutlineDescription = string.Format(ToolDefinePageViewXaml.OutlineLabel_Base_Text, (profile.RenderAsImportedTool ? mastercamToolString : importedToolString)); 
            }
        }

        /// <summary>
        /// Returns the largest X reached by any segment, starting from 0, so an empty list or
        /// all-negative X gives 0. Lines contribute both endpoints. For arcs X0 is the centre, and
        /// the start angle is first brought into the range −2π to 2π. If start and end lie on
        /// opposite sides of angle 0, the arc passes its rightmost point, centre + radius. Example:
        /// centre 0.2, radius 0.05, start −0.1, sweep 0.3 gives end 0.2 and a result of 0.25.
        /// Otherwise only the two end points are compared.
        /// </summary>
        public double FindMaxRadius(IEnumerable<ToolProfile.ProfileSegment> segments)
        {
            double maxRadius = 0.0;
            foreach (ToolProfile.ProfileSegment seg in segments)
            {
                if (seg.Type == ToolProfile.SegmentType.Line)
                {
                    maxRadius = Math.Max(maxRadius, seg.X0);
                    maxRadius = Math.Max(maxRadius, seg.X1);
                }
                else if (seg.Type == ToolProfile.SegmentType.Arc)
                {
                    double x0 = 0.0, x1 = 0;
                    double sAngle = seg.StartAngle;
                    // Map the start angle to 0 - 360
                    while (sAngle > 2 * Math.PI)
                    {
                        sAngle = sAngle - (2 * Math.PI);
                    }

                    while (sAngle < -2 * Math.PI)
                    {
                        sAngle = sAngle + (2 * Math.PI);
                    }

                    double eAngle = sAngle + seg.SweepAngle;

                    // If the angles wrap right or left through zero, the maximum X coordinate is simply X + R
                    if ((sAngle >= 0 && eAngle < 0) || ((eAngle >= 0 && sAngle < 0)))
                    {
                        // In this branch x0 and x1 stay 0, so the two Max calls below cannot lower
                        // the result.
                        maxRadius = Math.Max(maxRadius, (seg.X0 + seg.Radius));
                    }
                    else
                    {
                        // Otherwise calculate the end points of the arc and see which is farther to the right
                        x0 = seg.X0 + seg.Radius * Math.Cos(sAngle);
                        x1 = seg.X0 + seg.Radius * Math.Cos(eAngle);
                    }

                    maxRadius = Math.Max(maxRadius, x0);
                    maxRadius = Math.Max(maxRadius, x1);
                }
            }
            return maxRadius;
        }

        /// <summary>
        /// Passed as the prompt delegate in ImportCustomProfile. A new tool whose geometry is
        /// untouched is overwritten without asking. Otherwise the dialog decides, and a null
        /// result, such as a closed dialog, counts as refusal.
        /// </summary>
        public bool PromptOverwriteParametricValues()
        {
            if (IsCreating && !GeometryParametersChanged) return true;
            return ToolWizardWarning.ShowDialog(WarningType.OverwriteParametricValues) ?? false;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs a loader import with redraws suppressed so half-applied changes are not rendered.
        /// The finally block always re-enables graphics. Only when importFunc returns true is the
        /// view-state reset armed and the model marked dirty; a false return or an
        /// InvalidToolException leaves both alone. This method does not redraw itself.
        /// </summary>
        protected void ImportCustomProfile(Func<TlToolViewModel, PromptBeforeImportDelegate, bool> importFunc)
        {
            ResetError();
            DisableGraphicsUpdates = true;

            bool isStoredProfileUpdated = false;
            try
            {
                if (importFunc.Invoke(this.ToolSelected, PromptOverwriteParametricValues)) isStoredProfileUpdated = true;
            }
            catch (InvalidToolException exception)
            {
                ShowErrorMessage(exception.Message);
            }
            finally
            {
                DisableGraphicsUpdates = false;
                if (isStoredProfileUpdated)
                {
                    viewStateInitialized = false;
                    ToolSelected.ModelIsDirty = true;
                }
            }
        }
        
        /// <summary>
        /// Dropping needs an editable, custom tool, and a flat endmill additionally needs stored
        /// profile data. Example: a custom flat endmill with no profile rows cannot drop.
        /// </summary>
        protected override bool CanDropProfile()
        {
            return !IsReadOnly && ToolSelected.IsCustom && 
                (
                    (ToolSelected.MCToolType != ToolTypeList.FlatEndmill) || 
                    (ToolSelected.Entity.TlProfileDatas.Count > 0)
                );
        }

        /// <summary>
        /// Raises the shoulder length to the cutting depth when the depth exceeds it; a shorter
        /// depth leaves the shoulder as it is.
        /// </summary>
        protected void KeepShoulderLengthAtCuttingDepth()
        {
            if (ToolSelected.CuttingDepth > ToolSelected.ShoulderLength)
                ToolSelected.ShoulderLength = ToolSelected.CuttingDepth;
        }

        protected override void OnCustomFileClick()
        {
            // The loader's file import is handed in as a method group, so the shared import path
            // is the same for files and layers.
            ImportCustomProfile(MastercamToolProfileLoader.LoadCustomToolProfileFromFileIntoTool);
        }

        protected override void OnCustomLayerClick()
        {
            // Same import path as the file import, using the layer loader.
            ImportCustomProfile(MastercamToolProfileLoader.LoadCustomToolProfileFromLayerIntoTool);
        }

        /// <summary>
        /// DisableGraphicsUpdates is cleared on success, on a false return, and on
        /// InvalidToolException.
        /// </summary>
        protected override void OnSaveToLayerClick()
        {
            try
            {
                ResetError();
                DisableGraphicsUpdates = true;
                // On a true return the next render resets the view and the model is marked dirty;
                // a false return changes neither.
                if(MastercamToolProfileLoader.ExportToolProfileToLayer(ToolSelected))
                {
                    viewStateInitialized = false;
                    DisableGraphicsUpdates = false;
                    ToolSelected.ModelIsDirty = true;
                }
                else
                {
                    DisableGraphicsUpdates = false;
                }
            }
            catch (InvalidToolException exception)
            {
                DisableGraphicsUpdates = false;
                ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Reverts the tool to a plain parametric one: stored profile rows are cleared and the
        /// custom flag, level, display type and file name are reset. Redraws triggered during these
        /// edits return early. Dirty is set only after graphics are re-enabled.
        /// </summary>
        protected override void OnDropProfileClick()
        {
            DisableGraphicsUpdates = true;
            EntitySelected.Entity.TlProfileDatas.Clear();
            
            ToolSelected.IsCustom = false;
            ToolSelected.CustomLevel = 0;
            ToolSelected.CustomDisplayType = ToolDisplayType.Parametric;
            ToolSelected.ToolFileName = string.Empty;

            ResetError();
            DisableGraphicsUpdates = false;
            ToolSelected.ModelIsDirty = true;
        }

        protected bool CanBreakProfileLink()
        {
            // Only file- or layer-linked custom tools qualify, and only when the wizard could
            // finish; stored-profile and parametric tools cannot be unlinked.
            return CanWizardFinish() && ToolSelected.IsCustom && (ToolSelected.CustomDisplayType == ToolDisplayType.CustomFile || ToolSelected.CustomDisplayType == ToolDisplayType.CustomLayer);
        }
 
        protected void BreakCustomProfileLink()
        {
            // Only an explicit true proceeds; false or null cancels. Switching to StoredProfile
            // drops the file and level link but keeps the profile data already on the tool.
            if (ToolWizardWarning.ShowDialog(WarningType.ImportStoredProfile) == true)
            {
                DisableGraphicsUpdates = true;

                ToolSelected.CustomDisplayType = ToolDisplayType.StoredProfile;
                ToolSelected.ToolFileName = string.Empty;
                ToolSelected.CustomLevel = 0;

                DisableGraphicsUpdates = false;

                ToolSelected.ModelIsDirty = true;
            }
        }

        protected bool CanRenderMastercamTool()
        {
            // Enabled under the same condition as CanRenderImportedTool.
            return ToolSelected.Entity.TlProfileDatas.Count > 0 || ToolSelected.IsCustom;
        }

        protected void OnRenderMastercamTool()
        {
            // Changes the shared GeneralOptions object, publishes it to other subscribers, then
            // redraws. Nothing happens if Mastercam rendering is already selected.
            var options = OptionsManager.Find<GeneralOptions>();
            if (options.RenderImportedToolInWizard == true)
            {
                options.RenderImportedToolInWizard = false;
                EventAggregator.GetEvent<ApplicationOptionsUpdatedEvent>().Publish(options);
                UpdateGraphicsWindow();
            }
        }

        protected bool CanRenderImportedTool()
        {
            // Enabled under the same condition as CanRenderMastercamTool.
            return ToolSelected.Entity.TlProfileDatas.Count > 0 || ToolSelected.IsCustom;
        }

        protected void OnRenderImportedTool()
        {
            // Mirror of OnRenderMastercamTool: switches the shared option to imported rendering,
            // publishes and redraws, and does nothing if imported rendering is already selected.
            var options = OptionsManager.Find<GeneralOptions>();
            if (options.RenderImportedToolInWizard == false)
            {
                options.RenderImportedToolInWizard = true;
                EventAggregator.GetEvent<ApplicationOptionsUpdatedEvent>().Publish(options);
                UpdateGraphicsWindow();
            }
        }

        protected override void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // nameof yields just "IsCustom", so any property by that name raised through this view
            // model triggers a requery, letting the command predicates that read IsCustom
            // re-evaluate.
            if (propertyName == nameof(TlToolViewModel.IsCustom))
            {
                CommandManager.InvalidateRequerySuggested();
            }
            base.RaisePropertyChanged(propertyName);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Tolerance for the near-zero checks in ShoulderTaper and TaperAngle and for IsLessThan
        /// and IsEqualTo in LensBarrelFormGeoParams.
        /// </summary>
        private const double Epsilon = 5e-05;

        /// <summary>
        /// Builds the profile in UpdateGraphicsWindow; InvalidToolException from it is shown as a
        /// page error.
        /// </summary>
        private readonly IToolProfileGenerator toolProfileGenerator;
        private readonly IDefaultDatabaseManager defaultDatabaseManager;
        /// <summary>
        /// One-shot flag read by PersistViewState; set to false after successful imports and layer
        /// exports.
        /// </summary>
        private bool viewStateInitialized;

        #endregion

        #region ArcGeoParams Class

        /// <summary>
        /// One arc of a rebuilt profile, with angles in radians. HalfwayAngle positions radius
        /// leaders, and EndAngle locates end points for the taper-form angle dimension.
        /// </summary>
        class ArcGeoParams
        {
            public double CenterX { get; set; }
            public double CenterY { get; set; }
            public double Radius { get; set; }
            public double StartAngle { get; set; }
            public double HalfwayAngle { get; set; }
            public double EndAngle { get; set; }
        }

        #endregion

        #region BarrelFormGeoParams Class

        /// <summary>
        /// Rebuilds only the lower corner arc of a barrel profile. Example: OverallDiameter 1,
        /// ShoulderDiameter 0.6, CuttingDepth 1, ProfileRadius 2 and corner radius 0.1 give
        /// shankIndentHeight 1.8, indent −1.5 and cutIndentHeight ≈ 0.128. Then leg length 1.9 and
        /// height 0.028 give halfArcLenRad ≈ 1.556 and chord ≈ 1.8998, so the centre sits at
        /// (0.3998, 0.1). EndAngle holds halfArcLenRad itself, not an angle offset from 270
        /// degrees.
        /// </summary>
        class BarrelFormGeoParams
        {
            public ArcGeoParams LowerArc { get; } = new ArcGeoParams();

            public BarrelFormGeoParams(TlToolBarrelMill barrelMill)
            {
                double toolRadius = barrelMill.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                double shankRadius = barrelMill.ShoulderDiameter.GetValueOrDefault(0.0) / 2;
                double cutDepth = barrelMill.CuttingDepth.GetValueOrDefault(0.0);
                double biArcRadius = barrelMill.ProfileRadius.GetValueOrDefault(0.0);
                double lowerRadius = barrelMill.PrimaryCornerRadius.GetValueOrDefault(0.0);

                // Find delta distances
                double shankIndentHeight = biArcRadius + shankRadius - toolRadius;
                double indentDepthFromRadius = toolRadius - biArcRadius;

                // Find cut indent height
                double desiredRadius = biArcRadius;
                double y = cutDepth;
                double b = shankIndentHeight;
                // Abs keeps the square root real when the shank indent exceeds the profile radius.
                double cutIndentHeight = y - (System.Math.Sqrt(System.Math.Abs((desiredRadius * desiredRadius) - (b * b))));

                double sweepLegLen = biArcRadius - lowerRadius;
                double sweepLegHeight = cutIndentHeight - lowerRadius;
                double lowerIntersectEnd = 1.5 * Math.PI;   // 270 degrees

                // If |sweepLegHeight| exceeds sweepLegLen, Acos returns NaN, and the NaN flows
                // into HalfwayAngle and EndAngle.
                double halfArcLenRad = System.Math.Acos(sweepLegHeight / sweepLegLen);
                double xLowerChordLen = (Math.Sqrt(Math.Abs((sweepLegLen * sweepLegLen) - (sweepLegHeight * sweepLegHeight))));

                LowerArc.CenterX = xLowerChordLen + indentDepthFromRadius;
                LowerArc.CenterY = lowerRadius;
                LowerArc.Radius = lowerRadius;
                LowerArc.StartAngle = lowerIntersectEnd;
                LowerArc.HalfwayAngle = lowerIntersectEnd + halfArcLenRad / 2;
                LowerArc.EndAngle = halfArcLenRad;
            }
        }

        #endregion

        #region TaperFormGeoParams Class

        /// <summary>
        /// Rebuilds the three arcs of a taper-form barrel: a lower corner arc of radius r centred
        /// at (tipRadius, r), a taper arc of radius R, and an upper arc of radius r2 centred at
        /// (toolRadius − r2, UpperArc.CenterY). The taper arc touches both smaller arcs from
        /// outside them, so its centre is R − r from the lower centre and R − r2 from the upper
        /// one. The law of cosines on those lengths and the lower-to-upper centre distance gives
        /// its direction and sweep.
        /// </summary>
        class TaperFormGeoParams
        {
            const double HalfPi = Math.PI / 2;
            public ArcGeoParams LowerArc { get; } = new ArcGeoParams();
            public ArcGeoParams TaperArc { get; } = new ArcGeoParams();
            public ArcGeoParams UpperArc { get; } = new ArcGeoParams();

            public TaperFormGeoParams(TlToolBarrelMill barrelMill)
            {
                double toolRadius = barrelMill.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                double r = barrelMill.PrimaryCornerRadius.GetValueOrDefault(0.0);  
                double r2 = barrelMill.UpperRadius.GetValueOrDefault(0.0);    
                double R = barrelMill.ProfileRadius.GetValueOrDefault(0.0);     
                double halfAngle = barrelMill.TaperAngle.GetValueOrDefault(0.0) * (Math.PI / 180); 
                double tipRadius = barrelMill.TipDiameter.GetValueOrDefault(0.0) / 2.0; 

                // yleg0 holds the lower centre's X and xleg0 its Y; they are reused in the leg and
                // upper centre formulas below.
                double yleg0 = tipRadius, xleg0 = r;
                double yleg1 = (toolRadius - (r2 - (Math.Cos(halfAngle) * r2)) - (Math.Cos(halfAngle) * r) - tipRadius) / Math.Tan(halfAngle);
                yleg1 += xleg0;
                double xLen = toolRadius - r2;
                // The two squared terms are the Y and X differences between the upper centre,
                // whose Y matches UpperArc.CenterY below, and the lower centre at (tipRadius, r).
                double legDistance = System.Math.Sqrt(System.Math.Pow(yleg1 - xleg0 + (r - (Math.Sin(halfAngle) * r)) + (Math.Sin(halfAngle) * r2) - xleg0, 2) + System.Math.Pow(xLen - yleg0, 2));

                double bigArcRadiusLen = R - r;
                double smallArcRadiusLen = R - r2;
                // First Acos is the triangle's angle at the lower centre opposite the R − r2 side;
                // added to Acos(xLen / legDistance) it gives the direction from the lower centre
                // to the taper arc centre.
                double sumArcLenAngle = System.Math.Acos((System.Math.Pow(bigArcRadiusLen, 2) + System.Math.Pow(legDistance, 2) - Math.Pow(smallArcRadiusLen, 2)) / (2 * bigArcRadiusLen * legDistance)) + System.Math.Acos((xLen) / (legDistance));
                // Angle at the taper centre between its two legs, which is the taper arc's sweep.
                double smallArcAngle = System.Math.Acos((System.Math.Pow(bigArcRadiusLen, 2) + System.Math.Pow(smallArcRadiusLen, 2) - Math.Pow(legDistance, 2)) / (2 * bigArcRadiusLen * smallArcRadiusLen));
                // Simplifies to π + sumArcLenAngle: the direction pointing away from the taper
                // centre, where the lower arc touches the taper arc.
                double p1LowerIntersectEnd = (3 * HalfPi) + ((HalfPi - (Math.PI - sumArcLenAngle)));
                double p2LowerIntersectEnd = smallArcAngle;

                // lowerArcStartAng and lowerArcEndAng are reused below as start and sweep holders
                // for each arc in turn.
                double lowerArcStartAng = 3 * HalfPi;
                double lowerArcEndAng = p1LowerIntersectEnd - lowerArcStartAng;


                LowerArc.CenterX = tipRadius;
                LowerArc.CenterY = r;
                LowerArc.Radius = r;
                LowerArc.StartAngle = lowerArcStartAng;
                LowerArc.HalfwayAngle = lowerArcStartAng + lowerArcEndAng / 2;
                LowerArc.EndAngle = lowerArcStartAng + lowerArcEndAng;


                // Lower centre moved R − r along the direction found above.
                TaperArc.CenterX = Math.Cos(sumArcLenAngle) * bigArcRadiusLen + tipRadius;
                TaperArc.CenterY = Math.Sin(sumArcLenAngle) * bigArcRadiusLen + r;
                TaperArc.Radius = R;
                lowerArcStartAng = p1LowerIntersectEnd;
                lowerArcEndAng = p2LowerIntersectEnd;
                TaperArc.StartAngle = p1LowerIntersectEnd;
                TaperArc.HalfwayAngle = p1LowerIntersectEnd + lowerArcEndAng / 2;
                TaperArc.EndAngle = p1LowerIntersectEnd + lowerArcEndAng;

                lowerArcStartAng = p1LowerIntersectEnd + lowerArcEndAng;
                // The upper arc takes whatever sweep is left to 2π.
                lowerArcEndAng = (Math.PI * 2) - lowerArcStartAng;

                UpperArc.CenterX = toolRadius - r2;
                UpperArc.CenterY = yleg1 - xleg0 + (r - (Math.Sin(halfAngle) * r)) + (Math.Sin(halfAngle) * r2);
                UpperArc.Radius = r2;
                UpperArc.StartAngle = lowerArcStartAng;
                UpperArc.HalfwayAngle = lowerArcStartAng + lowerArcEndAng / 2;
                UpperArc.EndAngle = lowerArcStartAng + lowerArcEndAng;
            }
        }

        #endregion

        #region LensFormGeoParams Class

        /// <summary>
        /// Rebuilds a lens form: a large lower arc whose radius r is the ProfileRadius (this class
        /// swaps the r and r2 roles used by TaperFormGeoParams), centred above the tip, and a
        /// corner arc of radius r2 inside it. The corner centre is r − r2 from the large centre,
        /// which gives the sweep. Example: tool radius 0.5, r 2, r2 0.1 and tip 0 give legDistance
        /// 0.4, xLen ≈ 1.857, a sweep of Asin(0.4 / 1.9) ≈ 0.212 rad and a corner centre at (0.4,
        /// 0.143).
        /// </summary>
        class LensFormGeoParams
        {
            const double HalfPi = Math.PI / 2;
            public ArcGeoParams LowerArc { get; } = new ArcGeoParams();
            public ArcGeoParams CornerArc { get; } = new ArcGeoParams();

            public LensFormGeoParams(TlToolBarrelMill barrelMill)
            {
                double toolRadius = barrelMill.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                double r = barrelMill.ProfileRadius.GetValueOrDefault(0.0);     
                double r2 = barrelMill.PrimaryCornerRadius.GetValueOrDefault(0.0);   
                double tipRadius = barrelMill.TipDiameter.GetValueOrDefault(0.0) / 2.0;     

                double bigArcRadiusLen = r - r2;
                double legDistance = toolRadius - r2 - tipRadius;
                // Vertical drop between the two centres by Pythagoras; Abs keeps the root real.
                double xLen = System.Math.Sqrt(System.Math.Abs(System.Math.Pow(bigArcRadiusLen, 2) - Math.Pow(legDistance, 2)));

                // Asin returns NaN when legDistance exceeds r − r2, and that NaN then reaches both
                // arcs' angles.
                double sumArcLenAngle = System.Math.Asin(legDistance / bigArcRadiusLen);

                double startLowerArc = 3 * HalfPi; // 270 Deg

                LowerArc.CenterX = tipRadius;
                LowerArc.CenterY = r;
                LowerArc.Radius = r;
                LowerArc.StartAngle = startLowerArc;
                LowerArc.HalfwayAngle = startLowerArc + sumArcLenAngle / 2;
                LowerArc.EndAngle = startLowerArc + sumArcLenAngle;

                // The corner arc covers the rest of the turn, from the lower arc's end to 2π.
                sumArcLenAngle = (2 * Math.PI) - LowerArc.EndAngle;
                CornerArc.CenterX = legDistance + tipRadius;
                CornerArc.CenterY = r - xLen;
                CornerArc.Radius = r2;
                CornerArc.StartAngle = LowerArc.EndAngle;
                CornerArc.HalfwayAngle = LowerArc.EndAngle + sumArcLenAngle / 2;
                CornerArc.EndAngle = (2 * Math.PI);
            }
        }

        #endregion

        #region LensBarrelFormGeoParams Class

        /// <summary>
        /// Rebuilds a lens-barrel profile from up to three arcs: lower (r at the tip), middle (R)
        /// and upper (r2, centred at the tool radius minus r2 and BarrelLength). Radii equal within
        /// Epsilon merge into one shared arc object, so reading MiddleArc or UpperArc can return
        /// LowerArc's data. All three equal gives one arc from 270 to 360 degrees; two equal gives
        /// two arcs; otherwise the middle centre is placed by the law of cosines.
        /// </summary>
        class LensBarrelFormGeoParams
        {
            const double HalfPi = Math.PI / 2;
            public ArcGeoParams LowerArc { get; } = new ArcGeoParams();
            public ArcGeoParams MiddleArc { get; } = new ArcGeoParams();
            public ArcGeoParams UpperArc { get; } = new ArcGeoParams();

            public LensBarrelFormGeoParams(TlToolBarrelMill barrelMill)
            {
                double toolRadius = barrelMill.OverallDiameter.GetValueOrDefault(0.0) / 2.0;
                double r = barrelMill.PrimaryCornerRadius.GetValueOrDefault(0.0);     
                double R = barrelMill.ProfileRadius.GetValueOrDefault(0.0);  
                double r2 = barrelMill.UpperRadius.GetValueOrDefault(0.0);     
                double tipRadius = barrelMill.TipDiameter.GetValueOrDefault(0.0) / 2.0;
                double D = barrelMill.BarrelLength.GetValueOrDefault(0.0);  

                LowerArc.CenterX = tipRadius;
                LowerArc.CenterY = r;
                LowerArc.Radius = r;
                LowerArc.StartAngle = 3 * HalfPi;

                MiddleArc.Radius = R;

                UpperArc.CenterX = toolRadius - r2;
                UpperArc.CenterY = D;
                UpperArc.Radius = r2;
                UpperArc.EndAngle = 2 * Math.PI;

                if (IsEqualTo(LowerArc.Radius, MiddleArc.Radius) && IsEqualTo(MiddleArc.Radius, UpperArc.Radius))
                {
                    // Halfway is 15π/8, midway between 3π/2 and 2π, and the three properties then
                    // point at this one object.
                    LowerArc.HalfwayAngle = (15 * Math.PI) / 8;
                    LowerArc.EndAngle = UpperArc.EndAngle;
                    UpperArc = MiddleArc = LowerArc;
                }
                else if (IsEqualTo(LowerArc.Radius, MiddleArc.Radius) || IsEqualTo(MiddleArc.Radius, UpperArc.Radius))
                {
                    double intersectEndAngle = 0.0;
                    if (IsLessThan(UpperArc.Radius, LowerArc.Radius))
                    {
                        // Meeting angle of the two arcs, measured from 270 degrees; the smaller
                        // radius decides which formula applies.
                        intersectEndAngle = 3 * HalfPi + Math.Acos((LowerArc.Radius - UpperArc.CenterY) / (LowerArc.Radius - UpperArc.Radius));
                    } else
                    {
                        intersectEndAngle = 3 * HalfPi + ((HalfPi) - Math.Acos((UpperArc.Radius - LowerArc.CenterX) / (UpperArc.Radius - LowerArc.Radius)));
                    }
                    double arcLength = intersectEndAngle - (3 * HalfPi);
                    LowerArc.HalfwayAngle = intersectEndAngle - (arcLength / 2);
                    LowerArc.EndAngle = intersectEndAngle;
                    double arcLength2 = (2 * Math.PI) - intersectEndAngle;
                    UpperArc.StartAngle = intersectEndAngle;
                    UpperArc.HalfwayAngle = intersectEndAngle + (arcLength2 / 2);

                    // The middle arc aliases whichever arc shares its radius, so callers reading
                    // MiddleArc get that arc's angles.
                    MiddleArc = IsEqualTo(LowerArc.Radius, MiddleArc.Radius) ? LowerArc : UpperArc;
                } else
                {
                    // The earlier branches leave the middle radius differing from both others by
                    // at least Epsilon, so sideA and sideC are non-zero. sideA and sideC are the
                    // centre distances for tangent arcs, and sideB is the lower-to-upper centre
                    // distance.
                    double sideC = Math.Abs(MiddleArc.Radius - UpperArc.Radius);
                    double sideA = Math.Abs(MiddleArc.Radius - LowerArc.Radius);
                    double sideB = Math.Sqrt(Math.Pow(UpperArc.CenterX - LowerArc.CenterX, 2) + Math.Pow(UpperArc.CenterY - LowerArc.CenterY, 2));

                    // Angle at the lower centre opposite sideC; Acos returns NaN if the three
                    // lengths cannot form a triangle.
                    double angleC = Math.Acos((Math.Pow(sideA, 2) + Math.Pow(sideB, 2) - Math.Pow(sideC, 2)) / (2 * sideA * sideB));
                    double avgBetweenLowUpper = CalcSlope(LowerArc.CenterX, LowerArc.CenterY, UpperArc.CenterX, UpperArc.CenterY);

                    bool lessThanLower = IsLessThan(MiddleArc.Radius, LowerArc.Radius);
                    bool lessThanUpper = IsLessThan(MiddleArc.Radius, UpperArc.Radius);
                    // The angle is subtracted from the lower-to-upper direction when the middle
                    // radius is smaller than exactly one neighbour, and added otherwise.
                    double slopeMiddle = ((lessThanLower != lessThanUpper) ? avgBetweenLowUpper - angleC : avgBetweenLowUpper + angleC);
                    MiddleArc.CenterX = LowerArc.CenterX + Math.Cos(slopeMiddle) * sideA;
                    MiddleArc.CenterY = LowerArc.CenterY + Math.Sin(slopeMiddle) * sideA;

                    // Lower Arc
                    LowerArc.EndAngle = (IsLessThan(MiddleArc.Radius, LowerArc.Radius)) ? CalcSlope(LowerArc.CenterX, LowerArc.CenterY, MiddleArc.CenterX, MiddleArc.CenterY) : CalcSlope(MiddleArc.CenterX, MiddleArc.CenterY, LowerArc.CenterX, LowerArc.CenterY);
                    // Sweep from 270 degrees to the tangent direction; EndAngle is rewritten with
                    // the same value so HalfwayAngle and EndAngle share one base.
                    double lowerArcLength = LowerArc.EndAngle - (3 * HalfPi);
                    LowerArc.HalfwayAngle = (3 * HalfPi) + (lowerArcLength / 2);
                    LowerArc.EndAngle = (3 * HalfPi) + (lowerArcLength);

                    // Middle Arc
                    MiddleArc.StartAngle = LowerArc.EndAngle;
                    MiddleArc.EndAngle = (IsLessThan(MiddleArc.Radius, UpperArc.Radius)) ? CalcSlope(UpperArc.CenterX, UpperArc.CenterY, MiddleArc.CenterX, MiddleArc.CenterY) : CalcSlope(MiddleArc.CenterX, MiddleArc.CenterY, UpperArc.CenterX, UpperArc.CenterY);
                    double middleArcLength = MiddleArc.EndAngle - LowerArc.EndAngle;
                    MiddleArc.HalfwayAngle = LowerArc.EndAngle + middleArcLength / 2;

                    // Upper Arc
                    UpperArc.StartAngle = MiddleArc.EndAngle;
                    // The upper arc keeps its EndAngle of 2π set earlier, so it takes the
                    // remaining sweep.
                    double upperArcLength = (2 * Math.PI) - MiddleArc.EndAngle;
                    UpperArc.HalfwayAngle = MiddleArc.EndAngle + (upperArcLength / 2);
                }
            }

            /// <summary>
            /// Direction from the first point to the second, mapped into [0, 2π). Example: (0, 0)
            /// to (0, −1) gives −π/2, returned as 3π/2.
            /// </summary>
            private static double CalcSlope(double ep1X, double ep1Y, double ep2X, double ep2Y)
            {
                // slope in this situation is done backwards, tangent will be 90 degrees to the slope of a line
                double angle = Math.Atan2(ep2Y - ep1Y, ep2X - ep1X);
                if (angle < 0.0)
                {
                    angle += Math.PI * 2;
                }
                return angle;
            }

            /// <summary>
            /// True only when value1 is below value2 by more than Epsilon; values within tolerance
            /// are not less.
            /// </summary>
            private static bool IsLessThan(double value1, double value2) => (value2 - value1 > Epsilon);

            /// <summary>
            /// True when the two values differ by less than Epsilon, in either order.
            /// </summary>
            private static bool IsEqualTo(double value1, double value2) => (Math.Abs(value2 - value1) < Epsilon);
        }

        #endregion

        #region DimensionType Enum

        /// <summary>
        /// The dimension kinds AddDimensionLines can draw. NoDimension is the zero value and so the
        /// default. Members from LowerRadius on have no field-name mapping in SetDimensionLineType.
        /// </summary>
        public enum DimensionType
        {
            NoDimension,
            CuttingLength,
            CuttingDiameter,
            CornerRadius,
            ShankDiameter,
            ShoulderTaper,
            ShoulderLength,
            OverallLength,
            ChamferLength,
            TaperAngle,
            TipDiameter,
            RadMillDiameter,
            RadMillRadius,
            FaceMillRadius,
            TipAngle,
            TaperAngleBoring,
            TaperAngleDoveMill,
            TaperAngleChamferMill,
            TaperAngleEngraveMill,
            TaperAngleFaceMill,
            TaperAngleTaperForm,
            ShoulderDiameter,
            ShoulderTaperLength,
            ShoulderAngle,
            CenterDrillDiameter,
            CenterDrillLength,
            LowerRadius,
            UpperRadius,
            TaperRadius,
            LowerTaperAngle,
            UpperTaperAngle,
            ReliefTaperAngle,
            ThreadPitch,
            NeckDiameter,
            UpperChamferDistance,
            BarrelLength
        }
        #endregion
    }
}
