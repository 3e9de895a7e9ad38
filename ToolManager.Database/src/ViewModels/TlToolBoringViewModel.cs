/*
 * Extends the drill view model with boring geometry (taper angle, corner radius type) and a shift
 * value, all stored on the model object cast to TlToolBoring. Setters write only on change, raise
 * notifications and mark the model or tool dirty. Both update overrides run the base update first,
 * then overwrite boring fields with fixed defaults from a bounding box or rounded profile values.
 */
using ToolManager.Database.Converters;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;
using Prism.Events;
using System.ComponentModel;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
	public class TlToolBoringViewModel : TlToolDrillViewModel
	{
		public TlToolBoringViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent)
			: base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent)
		{
		}

		#region "Geometry Properties"

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
		[LocalizedDisplayName(typeof(TlToolBoringViewModelStrings), "Taper_Angle_Name")]
		[LocalizedDescription(typeof(TlToolBoringViewModelStrings), "Taper_Angle_Desc")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double TaperAngle
		{
			get { return ToolBoringModelObject.TaperAngle.GetValueOrDefault(0); }
			set
			{
				// A null stored taper angle is never replaced here, since the check needs a value;
				// the getter reports 0 for it. A change also copies the value into TipAngle.
				if (ToolBoringModelObject.TaperAngle != null && ToolBoringModelObject.TaperAngle.Value != value)
				{
					TipAngle = value;
					ToolBoringModelObject.TaperAngle = value;
					RaisePropertyChanged("TaperAngle");
					ModelIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
		[LocalizedDisplayName(typeof(TlToolBoringViewModelStrings), "Radius_Type_Name")]
		[LocalizedDescription(typeof(TlToolBoringViewModelStrings), "Radius_Type_Desc")]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public CornerTypeList TlRadiusType
		{
			get { return (CornerTypeList)ToolBoringModelObject.TlRadiusType.GetValueOrDefault(0); }
			set
			{
				var newValue = (short)value;
				// The corner radius is derived from CuttingDepth only when the type actually
				// changes. For example, a CuttingDepth of 2.0 gives a radius of 0.5, and type 0
				// gives 0. This setter raises notifications and sets the dirty flag on a change.
				if (ToolBoringModelObject.TlRadiusType != newValue)
				{
					ToolBoringModelObject.TlRadiusType = newValue;
					//Don't go off the bottom of the tip AND make the flat smaller than allowable by the application rules.
					ToolBoringModelObject.CornerRadius = (newValue == (short)CornerTypeList.NoCornerRadius) ? 0 : ToolBoringModelObject.CuttingDepth / 4;
					RaisePropertyChanged("TlRadiusType");
					RaisePropertyChanged("CornerRadius");
					ModelIsDirty = true;
				}
			}
		}

		#endregion "Geometry Properties"

		#region "Operational Properties"

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
		[LocalizedDisplayName(typeof(TlToolBoringViewModelStrings), "Shift_Name")]
		[LocalizedDescription(typeof(TlToolBoringViewModelStrings), "Shift_Desc")]
		public double Shift
		{
			get { return ToolBoringModelObject.Shift.GetValueOrDefault(0); }
			set
			{
				// As with TaperAngle, a null Shift stays null; a change marks ToolIsDirty rather
				// than ModelIsDirty.
				if (ToolBoringModelObject.Shift != null && ToolBoringModelObject.Shift.Value != value)
				{
					ToolBoringModelObject.Shift = value;
					RaisePropertyChanged("Shift");
					ToolIsDirty = true;
				}
			}
		}

		#endregion "Operational Properties"

		/// <summary>
		/// The as-cast yields null when ModelObject is not a TlToolBoring, and the properties above
		/// would then throw.
		/// </summary>
		protected TlToolBoring ToolBoringModelObject { get { return ModelObject as TlToolBoring; } }
		protected override void DoUpdateValuesFromBoundingBox(double diameter, double length)
		{
			// The diameter doubles as the cut diameter, and a quarter of it, rounded, becomes the
			// cut length; a diameter of 10 gives 2.5 before rounding.
			base.DoUpdateValuesFromBoundingBox(diameter, length, diameter, GetRoundedValue(diameter / 4, false));
		}

		protected override void DoUpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength)
		{
			base.DoUpdateValuesFromBoundingBox(diameter, length, cutDiameter, cutLength);

			// Zeroing the radius first keeps it 0 either way: the type setter rewrites
			// CornerRadius only when the type changes, and then writes 0 for NoCornerRadius.
			CornerRadius = 0;
			TlRadiusType = CornerTypeList.NoCornerRadius;
			TaperAngle = 45;
			// Half the OverallDiameter left by the base call, rounded, and copied to the shoulder;
			// an overall diameter of 20 gives 10 before rounding.
			ArborDiameter = GetRoundedValue(OverallDiameter / 2, false);
			ShoulderDiameter = ArborDiameter;
		}

		protected override void DoUpdateValuesFromProfileParams(ToolProfileParams profileParams)
		{
			base.DoUpdateValuesFromProfileParams(profileParams);

			// The type is set before CornerRadius because a type change overwrites CornerRadius
			// with 0 or CuttingDepth / 4; assigning the profile radius afterwards lets it win.
			TlRadiusType = profileParams.CornerType;
			CornerRadius = GetRoundedValue(profileParams.CornerRadius1, true);
			// Through the TaperAngle setter this also sets TipAngle to the rounded Angle1 whenever
			// that setter applies.
			TaperAngle = GetRoundedValue(profileParams.Angle1, false);
			ShoulderAngle = GetRoundedValue(profileParams.Angle3, false);
		}
	}
}
