/*
 * Extends the end mill view model with a secondary corner for slot mill tools, stored on the model
 * cast as TlToolSlotMill. The secondary radius type, radius and chamfer distance are linked.
 * Changing the type reinitializes the radius and chamfer from CuttingDepth, and setting the radius
 * or the chamfer clamps it to half the cutting depth, truncated to four decimals, or to zero when
 * it is negative. The clamps call back into the same setters, which stop once the value no longer
 * changes. The bounding box and profile overrides run after the end mill base, and the bounding
 * box override clears all corner values for the slotting saw type.
 */
using System.ComponentModel;

using Prism.Events;
using System;
using System.Resources;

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
    public class TlToolSlotMillViewModel : TlToolEndmillViewModel
    {
        #region Construction

        /// <summary>
        /// Forwards all dependencies to the end mill base constructor without further setup.
        /// </summary>
        public TlToolSlotMillViewModel( IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent ) : base( optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent ) { }
        #endregion 

        #region Properties and Fields  -------------------------------------------
        
        #region Protected Properties 
        
        /// <summary>
        /// Null when the wrapped model is not a TlToolSlotMill, so the secondary properties below
        /// require a slot mill model.
        /// </summary>
        protected TlToolSlotMill SlotMillModelObject { get => ModelObject as TlToolSlotMill; }
        
        #endregion // Protected Properties

        #endregion // Properties and Fields
        
        #region Methods ---------------------------------------------------

        /// <summary>
        /// Short form of the bounding box update: the cut diameter equals the diameter and the cut
        /// length is a third of it, so a diameter of 12 gives a cut length of 4 whatever the length
        /// is.
        /// </summary>
        protected override void DoUpdateValuesFromBoundingBox( double diameter, double length )
        {
            // Calls this class's four-argument override, so the saw reset below also applies on
            // this path.
            DoUpdateValuesFromBoundingBox( diameter, length, diameter, diameter / 3.0 );
        }

        protected override void DoUpdateValuesFromBoundingBox( double diameter, double length, double cutDiameter, double cutLength )
        {
            base.DoUpdateValuesFromBoundingBox( diameter, length, cutDiameter, cutLength );

            // Only the slotting saw type has its primary and secondary corners cleared; other slot
            // mills keep the values the base computed.
            if ( MCToolType == ToolTypeList.SlottingToolSaw )
            {
                TlRadiusType = CornerTypeList.NoCornerRadius;
                // Changing the type to NoCornerRadius goes through its setter, which already
                // zeroes the secondary radius and chamfer; the explicit zeros below also cover a
                // type that was already NoCornerRadius.
                SecondaryRadiusType = CornerTypeList.NoCornerRadius;
                SecondaryChamferDistance = 0.0;
                ChamferLength = 0.0;
                SecondaryCornerRadius = 0.0;
                CornerRadius = 0.0;
            }
        }

        /// <summary>
        /// SecondaryRadiusType is set before the secondary radius and chamfer. Its setter
        /// reinitializes those two values from CuttingDepth whenever the type changes, and the
        /// profile values then replace them and are clamped for the new type.
        /// </summary>
        protected override void DoUpdateValuesFromProfileParams( ToolProfileParams profileParams )
        {
            base.DoUpdateValuesFromProfileParams( profileParams );
            CornerRadius = GetRoundedValue( profileParams.CornerRadius1, true );
            SecondaryRadiusType = profileParams.CornerType;
            SecondaryCornerRadius = GetRoundedValue( profileParams.CornerRadius2, true );
            TaperAngle = GetRoundedValue( profileParams.Angle1, false );
            TipDiameter = GetRoundedValue( profileParams.SecondaryDiameter, true );
            ChamferLength = GetRoundedValue( profileParams.ChamferLength1, true );
            SecondaryChamferDistance = GetRoundedValue( profileParams.ChamferLength2, true );
        }

        #region Private helpers

        /// <summary>
        /// Called from the SecondaryRadiusType setter after the new type is stored, and gives the
        /// secondary radius and chamfer a starting value that suits that type.
        /// </summary>
        private void InitCornerParamsOnUpperCornerTypeChange()
        {
            // Explicitely update other params
            switch ( SecondaryRadiusType )
            {
                case CornerTypeList.NoCornerRadius:
                    SecondaryCornerRadius = 0.0;
                    SecondaryChamferDistance = 0.0;
                    break;
                case CornerTypeList.CornerRadius:
                    // Initialzing at cutting depth / 4 to keep the radius away from the edge.
                    SecondaryChamferDistance = 0.0;
                    // This assignment goes through the radius setter and its half-depth clamp; a
                    // quarter of the depth stays under that limit for positive depths, so a depth
                    // of 2.0 gives 0.5.
                    SecondaryCornerRadius = CuttingDepth / 4.0;
                    break;
                case CornerTypeList.CornerChamfer:
                    SecondaryCornerRadius = 0.0;
                    // The radius is zeroed first, and an eighth of the depth stays under the
                    // chamfer clamp for positive depths, so a depth of 2.0 gives 0.25.
                    SecondaryChamferDistance = CuttingDepth / 8.0;
                    break;
                // Any other corner type leaves the secondary values unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs from the SecondaryCornerRadius setter and applies only to the CornerRadius type.
        /// The limit is CuttingDepth / 2 truncated to four decimals, so a depth of 0.12345 gives
        /// 0.0617. A radius of 0.0618 is cut back to 0.0617, while 0.06174 is kept because it is
        /// within the 0.00005 tolerance.
        /// </summary>
        private void UpdateParametersOnCornerRadiusChange()
        {
            if ( SecondaryRadiusType != CornerTypeList.CornerRadius ) return;

            double cuttingDepthMaxModifier = 2;
            double trunced = Math.Floor( CuttingDepth / cuttingDepthMaxModifier * 10000 ) / 10000;
            double rounded = Math.Round( trunced, 4 );
            // Adding in an error for floating point arithmetic.
            if ( SecondaryCornerRadius - rounded > 0.00005 )
            {
                // Re-enters the setter with the limit; on that pass the difference is zero, so the
                // recursion ends after one step.
                SecondaryCornerRadius = rounded;
                return;
            }

            // A negative radius becomes 0, again through the setter.
            if ( SecondaryCornerRadius < 0 )
            {
                SecondaryCornerRadius = 0.0;
                return;
            }
        }


        /// <summary>
        /// Same clamp as the radius helper, applied to the chamfer distance and only when the type
        /// is CornerChamfer; a distance above half the cutting depth, or below zero, is replaced
        /// through the setter.
        /// </summary>
        private void UpdateParametersOnCornerChamferChange()
        {
            if ( SecondaryRadiusType != CornerTypeList.CornerChamfer ) return;

            double cuttingDepthMaxModifier = 2;
            double trunced = Math.Floor( CuttingDepth / cuttingDepthMaxModifier * 10000 ) / 10000;
            double rounded = Math.Round( trunced, 4 );
            // Adding in an error for floating point arithmetic.
            if ( SecondaryChamferDistance - rounded > 0.00005 )
            { 
                SecondaryChamferDistance = rounded;
                 return;
            }
            if ( SecondaryChamferDistance < 0 )
            {
                SecondaryChamferDistance = 0.0;
                   return;
            }
        }

       #endregion // Private helpers
        
        #endregion // Methods
        #region Properties ---------------------------------------------
        #region View Properties 

        [LocalizedCategory( typeof( TlPropertyCategoryStrings ), nameof( TlPropertyCategoryStrings.Geometry_Category ) )]
        [LocalizedDisplayName( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Chamfer_Angle_Name ) )]
        [LocalizedDescription( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Chamfer_Angle_Desc ) )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public double SecondaryChamferAngle
        {
            // Stored as given with no clamping, unlike the distance and radius below; a null model
            // value reads as 0.
            get => SlotMillModelObject.SecondaryChamferAngle ?? 0.0;
            set
            {
                if ( SlotMillModelObject.SecondaryChamferAngle != value )
                {
                    SlotMillModelObject.SecondaryChamferAngle = value;
                    RaisePropertyChanged( nameof( SecondaryChamferAngle ) );
                    ModelIsDirty = true;
                }
            }
        }

        [LocalizedCategory( typeof( TlPropertyCategoryStrings ), nameof( TlPropertyCategoryStrings.Geometry_Category ) )]
        [LocalizedDisplayName( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Chamfer_Distance_Name ) )]
        [LocalizedDescription( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Chamfer_Distance_Desc ) )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public double SecondaryChamferDistance
        {
            get => SlotMillModelObject.SecondaryChamferDistance ?? 0.0;
            set
            {
                if ( SlotMillModelObject.SecondaryChamferDistance != value )
                {
                    SlotMillModelObject.SecondaryChamferDistance = value;
                    // The clamp runs after the value is stored and before the notification, so
                    // when the clamp replaces the value the inner setter notifies first and this
                    // call then notifies again with the final value.
                    UpdateParametersOnCornerChamferChange();
                    RaisePropertyChanged( nameof( SecondaryChamferDistance ) );
                    ModelIsDirty = true;
                }
            }
        }

        [LocalizedCategory( typeof( TlPropertyCategoryStrings ), nameof( TlPropertyCategoryStrings.Geometry_Category ) )]
        [LocalizedDisplayName( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Corner_Radius_Name ) )]
        [LocalizedDescription( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Corner_Radius_Desc ) )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public double SecondaryCornerRadius
        {
            get => SlotMillModelObject.SecondaryCornerRadius ?? 0.0;
            set
            {
                if ( SlotMillModelObject.SecondaryCornerRadius != value )
                {
                    SlotMillModelObject.SecondaryCornerRadius = value;
                    // Same order as the chamfer setter: store the value, clamp it through
                    // UpdateParametersOnCornerRadiusChange, then notify.
                    UpdateParametersOnCornerRadiusChange();
                    RaisePropertyChanged( nameof( SecondaryCornerRadius ) );
                    ModelIsDirty = true;
                }
            }
        }

        [LocalizedCategory( typeof( TlPropertyCategoryStrings ), nameof( TlPropertyCategoryStrings.Geometry_Category ) )]
        [LocalizedDisplayName( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Radius_Type_Name ) )]
        [LocalizedDescription( typeof( TlToolSlotMillViewModelStrings ), nameof( TlToolSlotMillViewModelStrings.Secondary_Radius_Type_Desc ) )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        public CornerTypeList SecondaryRadiusType
        {
            // A null stored type becomes the CornerTypeList value for 0.
            get => (CornerTypeList)SlotMillModelObject.SecondaryRadiusType.GetValueOrDefault();
            set
            {
                // Compares through the getter, so when the stored type is null, assigning the enum
                // value for 0 changes nothing and stores nothing.
                if ( SecondaryRadiusType != value )
                {
                    SlotMillModelObject.SecondaryRadiusType = (int)value;
                    // The new type must be stored before this call, because the helper switches on
                    // the value read back from the model.
                    InitCornerParamsOnUpperCornerTypeChange();
                    RaisePropertyChanged( nameof( SecondaryRadiusType ) );
                    ModelIsDirty = true;
                }
            }
        }
        #endregion // View Properties
        #endregion // Properties
    }
}
