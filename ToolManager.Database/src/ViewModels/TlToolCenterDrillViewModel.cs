/*
 * Extends the drill view model with a center drill's pilot diameter and length, and derives a
 * center drill shape from a bounding box or from profile parameters. Both properties read and
 * write nullable fields on the model cast to TlToolCenterDrill, read null as 0 and set
 * ModelIsDirty on change. The bounding box update calls the base first, then sizes the pilot from
 * ArborDiameter and computes the cutting depth from the shoulder cone.
 */
namespace ToolManager.Database.ViewModels {
	using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
	using MastercamExtensions.Localization;

	using Prism.Events;

	using System;
	using System.ComponentModel;

	using ToolDatabase;

	using ToolManager.Database.ProfileUtilities;
	using ToolManager.Database.Services.CatalogDataEditor;
	using ToolManager.Database.Services.CatalogDataManager;

	public class TlToolCenterDrillViewModel : TlToolDrillViewModel {

		#region Constructor/Destructor

		public TlToolCenterDrillViewModel(
		IApplicationOptionsManager optionsManager,
		IEventAggregator eventAggregator,
		ICatalogDataEditor catalogDataEditor,
		ICatalogDataManager catalogDataManager,
		TlAssemblyItem ent) :
		base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent) {
		}

		#endregion Constructor/Destructor

		#region Bindable Properties

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlToolCenterDrillViewModelStrings), nameof(TlToolCenterDrillViewModelStrings.Drill_Diameter_Name))]
		[LocalizedDescription(typeof(TlToolCenterDrillViewModelStrings), nameof(TlToolCenterDrillViewModelStrings.Drill_Diameter_Desc))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double DrillDiameter {
			get { return CenterDrillModelObject.DrillDiameter ?? 0; }
			set {
				if (CenterDrillModelObject.DrillDiameter != value) {
					CenterDrillModelObject.DrillDiameter = value;
					RaisePropertyChanged(nameof(DrillDiameter));
					ModelIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlToolCenterDrillViewModelStrings), nameof(TlToolCenterDrillViewModelStrings.Drill_Length_Name))]
		[LocalizedDescription(typeof(TlToolCenterDrillViewModelStrings), nameof(TlToolCenterDrillViewModelStrings.Drill_Length_Desc))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double DrillLength {
			get { return CenterDrillModelObject.DrillLength ?? 0; }
			set {
				if (CenterDrillModelObject.DrillLength != value) {
					CenterDrillModelObject.DrillLength = value;
					RaisePropertyChanged(nameof(DrillLength));
					ModelIsDirty = true;
				}
			}
		}

		#endregion Bindable Properties

		#region Data Binding Helpers

		/// <summary>
		/// Null when ModelObject is not a TlToolCenterDrill, so both properties above throw
		/// NullReferenceException on access.
		/// </summary>
		protected TlToolCenterDrill CenterDrillModelObject => ModelObject as TlToolCenterDrill;

		#endregion Data Binding Helpers

		#region Tool Updating Methods

		protected override void DoUpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength) {
			base.DoUpdateValuesFromBoundingBox(diameter, length, cutDiameter, cutLength);
			// Reads ArborDiameter after the base call; the pilot is a third of it and is made as
			// long as it is wide.
			DrillDiameter = GetRoundedValue(ArborDiameter / 3, false);
			DrillLength = DrillDiameter;
			TipAngle = 118.0;
			ShoulderAngle = 60;

			const double DegreesToRadians = Math.PI / 180.0;
			// ShoulderAngle is the included angle, so the half-angle is 30 degrees and tan(90 -
			// 30) turns the radial step from outer to pilot diameter into an axial length: with
			// OverallDiameter 6 and DrillDiameter 2, (6 - 2) / 2 * tan(60°) ≈ 3.464.
			double shoulderTransition = (OverallDiameter - DrillDiameter) / 2.0 * Math.Tan((90.0 - (ShoulderAngle / 2.0)) * DegreesToRadians);
			// Adding DrillLength 2 gives about 5.464 before rounding, and ShoulderLength then
			// copies that depth.
			CuttingDepth = GetRoundedValue(shoulderTransition + DrillLength, false);

			ShoulderLength = CuttingDepth;
		}

		protected override void DoUpdateValuesFromProfileParams(ToolProfileParams profileParams) {
			base.DoUpdateValuesFromProfileParams(profileParams);

			DrillLength = GetRoundedValue(profileParams.PilotLength, true);
			DrillDiameter = GetRoundedValue(profileParams.PilotDiameter, true);
			TipAngle = GetRoundedValue(profileParams.Angle1, false);
			// Angles use false as the rounding flag, while the length and diameter above use true.
			ShoulderAngle = GetRoundedValue(profileParams.Angle3, false);
		}

		#endregion Tool Updating Methods
	}
}
