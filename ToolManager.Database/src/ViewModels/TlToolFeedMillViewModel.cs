/*
 * Exposes the geometry and milling operation values of a feed mill tool for editing, reading and
 * writing them through objects the base view model holds. Geometry properties write to the model
 * cast as TlToolFeedMill and set ModelIsDirty, while operation properties write to the milling
 * operation parameters and set ToolIsDirty. Each setter acts only when the new value differs from
 * the stored one. Two overrides fill the geometry in bulk after the base update has run: one
 * derives defaults from the overall diameter after a bounding box update, and the other copies
 * values from parsed profile parameters.
 */
using Prism.Events;

using ToolManager.Database.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;

namespace ToolManager.Database.ViewModels
{
    /// <summary>
    /// Adds feed mill geometry and rough/finish operation values to the shared tool view model; all
    /// state lives in objects held by the base, so the class has no fields of its own.
    /// </summary>
    public class TlToolFeedMillViewModel : TlToolViewModel
    {
        /// <summary>
        /// Passes every dependency and the assembly item straight to the base constructor, so the
        /// model and operation parameters used below come from the base.
        /// </summary>
        public TlToolFeedMillViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent) : base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent)
        {
        }

        #region View Properties

        /// <summary>
        /// Browsable(false) hides this value from the property grid, as it does the other five
        /// geometry values below; a null stored value reads as 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double TipDiameter
        {
            get => FeedMillModelObject.TipDiameter ?? 0;
            set
            {
                // Comparing the nullable model value with a double treats null as different from
                // every value, so assigning 0 to an unset field still stores 0 and raises the
                // notification.
                if (FeedMillModelObject.TipDiameter != value)
                {
                    FeedMillModelObject.TipDiameter = value;
                    RaisePropertyChanged(nameof(TipDiameter));
                    // Geometry edits mark the model dirty, while the operation properties further
                    // down mark the tool dirty instead.
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as TipDiameter: nothing is range-checked, so any radius or angle is stored
        /// as given.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double LowerRadius
        {
            get => FeedMillModelObject.LowerRadius ?? 0;
            set
            {
                if (FeedMillModelObject.LowerRadius != value)
                {
                    FeedMillModelObject.LowerRadius = value;
                    RaisePropertyChanged(nameof(LowerRadius));
                    ModelIsDirty = true;
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double UpperRadius
        {
            get => FeedMillModelObject.UpperRadius ?? 0;
            set
            {
                if (FeedMillModelObject.UpperRadius != value)
                {
                    FeedMillModelObject.UpperRadius = value;
                    RaisePropertyChanged(nameof(UpperRadius));
                    ModelIsDirty = true;
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double LowerTaperAngle
        {
            get => FeedMillModelObject.LowerTaperAngle ?? 0;
            set
            {
                if (FeedMillModelObject.LowerTaperAngle != value)
                {
                    FeedMillModelObject.LowerTaperAngle = value;
                    RaisePropertyChanged(nameof(LowerTaperAngle));
                    ModelIsDirty = true;
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double UpperTaperAngle
        {
            get => FeedMillModelObject.UpperTaperAngle ?? 0;
            set
            {
                if (FeedMillModelObject.UpperTaperAngle != value)
                {
                    FeedMillModelObject.UpperTaperAngle = value;
                    RaisePropertyChanged(nameof(UpperTaperAngle));
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>
        /// The bounding box update resets this to 0, and the profile update takes it from the third
        /// profile angle.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double ReliefTaperAngle
        {
            get => FeedMillModelObject.ReliefTaperAngle ?? 0;
            set
            {
                if (FeedMillModelObject.ReliefTaperAngle != value)
                {
                    FeedMillModelObject.ReliefTaperAngle = value;
                    RaisePropertyChanged(nameof(ReliefTaperAngle));
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>
        /// The operation values carry localized category, name and description attributes and have
        /// no Browsable(false), unlike the geometry above.
        /// </summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Finish_Tool_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Finish_Desc))]
        public bool IsFinish
        {
            // Reads from the milling operation parameters; a flag that was never set shows as
            // false.
            get => MillingOpParameters.IsFinish ?? false;
            set
            {
                if (MillingOpParameters.IsFinish != value)
                {
                    MillingOpParameters.IsFinish = value;
                    RaisePropertyChanged(nameof(IsFinish));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Rough_Tool_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Rough_Desc))]
        public bool IsRough
        {
            get => MillingOpParameters.IsRough ?? false;
            set
            {
                if (MillingOpParameters.IsRough != value)
                {
                    MillingOpParameters.IsRough = value;
                    RaisePropertyChanged(nameof(IsRough));
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Rough_XY_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Rough_XY_Desc))]
        public double StepoverRoughXY
        {
            get => MillingOpParameters.StepoverRoughXY ?? 0;
            set
            {
                if (MillingOpParameters.StepoverRoughXY != value)
                {
                    // A negative stepover is not stored and raises no change notification, so the
                    // previous value stays in place; 0 is accepted.
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverRoughXY = value;
                        RaisePropertyChanged(nameof(StepoverRoughXY));
                    }
                    ToolIsDirty = true;
                }
            }
        }

        /// <summary>
        /// This property is shown under the stepdown Z name and description while its own name is
        /// StepoverRoughZ; StepoverFinishZ is paired the same way.
        /// </summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Rough_Z_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Rough_Z_Desc))]
        public double StepoverRoughZ
        {
            get => MillingOpParameters.StepoverRoughZ ?? 0;
            set
            {
                if (MillingOpParameters.StepoverRoughZ != value)
                {
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverRoughZ = value;
                        RaisePropertyChanged(nameof(StepoverRoughZ));
                    }
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Finish_XY_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Finish_XY_Desc))]
        public double StepoverFinishXY
        {
            get => MillingOpParameters.StepoverFinishXY ?? 0;
            set
            {
                if (MillingOpParameters.StepoverFinishXY != value)
                {
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverFinishXY = value;
                        RaisePropertyChanged(nameof(StepoverFinishXY));
                    }
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Finish_Z_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Finish_Z_Desc))]
        public double StepoverFinishZ
        {
            get => MillingOpParameters.StepoverFinishZ ?? 0;
            set
            {
                if (MillingOpParameters.StepoverFinishZ != value)
                {
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverFinishZ = value;
                        RaisePropertyChanged(nameof(StepoverFinishZ));
                    }
                    ToolIsDirty = true;
                }
            }
        }

        #endregion // view properties
    
        #region Protected Properties

        /// <summary>
        /// The as-cast gives null when the base model is not a TlToolFeedMill, so the geometry
        /// properties require this view model to wrap a feed mill model.
        /// </summary>
        protected TlToolFeedMill FeedMillModelObject { get => ModelObject as TlToolFeedMill; }
        /// <summary>
        /// Likewise null unless the base operation parameters are TlMillingOpParams; the operation
        /// properties above dereference it directly.
        /// </summary>
        protected TlMillingOpParams MillingOpParameters { get => OpParameters as TlMillingOpParams; }
     
        #endregion // protected properties

        #region Protected Methods
        
        /// <summary>
        /// Derives default geometry from whatever OverallDiameter holds after the base update; for
        /// a diameter of 12 this gives cutting depth and shoulder length 4, tip diameter 6 and both
        /// radii 1.2, before GetRoundedValue is applied.
        /// </summary>
        protected override void DoUpdateValuesFromBoundingBox( double diameter, double length, double cutDiameter, double cutLength )
        {
            // Must run first, because every line below reads OverallDiameter as it stands after
            // the base update.
            base.DoUpdateValuesFromBoundingBox( diameter, length, cutDiameter, cutLength );
            
            CuttingDepth = GetRoundedValue( OverallDiameter / 3.0, false );
            // Copies the already rounded cutting depth, so shoulder length and cutting depth stay
            // equal.
            ShoulderLength = CuttingDepth;
            TipDiameter = GetRoundedValue( OverallDiameter / 2.0, false );
            // The three taper angles are fixed defaults that do not depend on the size of the
            // bounding box.
            UpperTaperAngle = 78.0;
            LowerRadius = GetRoundedValue( OverallDiameter / 10.0, false );
            // Copying the rounded lower radius keeps both radii identical.
            UpperRadius = LowerRadius;
            ReliefTaperAngle = 0.0;
            LowerTaperAngle = 90.0;
            // Shoulder and arbor diameters are both set to the full overall diameter.
            ShoulderDiameter = OverallDiameter;
            ArborDiameter = OverallDiameter;

        }
        
        /// <summary>
        /// Maps profile fields onto feed mill geometry: the secondary diameter becomes the tip
        /// diameter, Angle1 to Angle3 become the lower, upper and relief angles, and the two corner
        /// radii become the lower and upper radius. Lengths are rounded with the true flag and
        /// angles with the false flag.
        /// </summary>
        protected override void DoUpdateValuesFromProfileParams( ToolProfileParams profileParams )
        {
            // The base mapping runs first, so the assignments below override anything it sets on
            // the same properties.
            base.DoUpdateValuesFromProfileParams( profileParams );
            TipDiameter = GetRoundedValue( profileParams.SecondaryDiameter, true );
            LowerTaperAngle = GetRoundedValue( profileParams.Angle1, false );
            UpperTaperAngle = GetRoundedValue( profileParams.Angle2, false );
            ReliefTaperAngle = GetRoundedValue( profileParams.Angle3, false );
            LowerRadius = GetRoundedValue( profileParams.CornerRadius1, true );
            UpperRadius = GetRoundedValue( profileParams.CornerRadius2, true );
        }
        
        #endregion // protected methods

    }
}
