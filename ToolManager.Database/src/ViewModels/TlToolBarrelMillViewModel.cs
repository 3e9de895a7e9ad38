/*
 * Exposes a barrel mill's geometry and milling operation settings for editing, and fills them in
 * from a bounding box or from profile parameters. Each property reads and writes a nullable field
 * on either the model object or the operation parameters. It raises change notification and sets a
 * dirty flag only when the value differs. Geometry properties set ModelIsDirty and are hidden from
 * the property grid, while operation properties set ToolIsDirty and carry localized category, name
 * and description. The two-argument bounding box update derives cut values and hands them to the
 * four-argument update, which runs the base class first and then fills the barrel geometry from
 * OverallDiameter.
 */
namespace ToolManager.Database.ViewModels {
	using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
	using MastercamExtensions.Localization;

	using Prism.Events;

	using System.ComponentModel;

	using ToolDatabase;

	using ToolManager.Database.ProfileUtilities;
	using ToolManager.Database.Resources;
	using ToolManager.Database.Services.CatalogDataEditor;
	using ToolManager.Database.Services.CatalogDataManager;

	public class TlToolBarrelMillViewModel : TlToolViewModel {

		#region Constructor/Destructor

		public TlToolBarrelMillViewModel(
			IApplicationOptionsManager optionsManager,
			IEventAggregator eventAggregator,
			ICatalogDataEditor catalogDataEditor,
			ICatalogDataManager catalogDataManager,
			TlAssemblyItem ent
		) :
			base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent) {
		}

		#endregion Constructor/Destructor

		#region Bindable Properties

		[Browsable(false)]
		public double BarrelLength {
			// A null model field reads as 0, but the setter compares the nullable field itself, so
			// writing 0 to a null field still stores 0 and raises the notification.
			get { return BarrelMillModelObject.BarrelLength ?? 0; }
			set {
				if (BarrelMillModelObject.BarrelLength != value) {
					BarrelMillModelObject.BarrelLength = value;
					RaisePropertyChanged(nameof(BarrelLength));
					// Geometry edits flag the model, not the tool; the operation properties
					// further down set ToolIsDirty instead.
					ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public double PrimaryCornerRadius {
			get { return BarrelMillModelObject.PrimaryCornerRadius ?? 0; }
			set {
				if (BarrelMillModelObject.PrimaryCornerRadius != value) {
					BarrelMillModelObject.PrimaryCornerRadius = value;
					RaisePropertyChanged(nameof(PrimaryCornerRadius));
					ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public double ProfileRadius {
			get { return BarrelMillModelObject.ProfileRadius ?? 0; }
			set {
				if (BarrelMillModelObject.ProfileRadius != value) {
					BarrelMillModelObject.ProfileRadius = value;
					RaisePropertyChanged(nameof(ProfileRadius));
					ModelIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Finish_Tool_Name))]
		[LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Finish_Desc))]
		public bool IsFinish {
			// Null reads as false, so an unset flag and an explicit false look the same to the
			// binding.
			get { return MillingOpParameters.IsFinish ?? false; }
			set {
				if (MillingOpParameters.IsFinish != value) {
					MillingOpParameters.IsFinish = value;
					RaisePropertyChanged(nameof(IsFinish));
					ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Rough_Tool_Name))]
		[LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Rough_Desc))]
		public bool IsRough {
			get { return MillingOpParameters.IsRough ?? false; }
			set {
				if (MillingOpParameters.IsRough != value) {
					MillingOpParameters.IsRough = value;
					RaisePropertyChanged(nameof(IsRough));
					ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Rough_XY_Name))]
		[LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Rough_XY_Desc))]
		public double StepoverRoughXY {
			get { return MillingOpParameters.StepoverRoughXY ?? 0; }
			set {
				if (MillingOpParameters.StepoverRoughXY != value) {
					// A negative value is not stored and raises no notification, so the getter
					// keeps returning the old value, yet ToolIsDirty below is still set because
					// the value differed.
					if (value >= 0d) {
						MillingOpParameters.StepoverRoughXY = value;
						RaisePropertyChanged(nameof(StepoverRoughXY));
					}
					ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Rough_Z_Name))]
		[LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Rough_Z_Desc))]
		public double StepoverRoughZ {
			get { return MillingOpParameters.StepoverRoughZ ?? 0; }
			set {
				if (MillingOpParameters.StepoverRoughZ != value) {
					if (value >= 0d) {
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
		public double StepoverFinishXY {
			get { return MillingOpParameters.StepoverFinishXY ?? 0; }
			set {
				if (MillingOpParameters.StepoverFinishXY != value) {
					if (value >= 0d) {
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
		public double StepoverFinishZ {
			get { return MillingOpParameters.StepoverFinishZ ?? 0; }
			set {
				if (MillingOpParameters.StepoverFinishZ != value) {
					if (value >= 0d) {
						MillingOpParameters.StepoverFinishZ = value;
						RaisePropertyChanged(nameof(StepoverFinishZ));
					}
					ToolIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public double UpperRadius {
			get { return BarrelMillModelObject.UpperRadius ?? 0; }
			set {
				if (BarrelMillModelObject.UpperRadius != value) {
					BarrelMillModelObject.UpperRadius = value;
					RaisePropertyChanged(nameof(UpperRadius));
					ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public double TaperAngle {
			get { return BarrelMillModelObject.TaperAngle ?? 0; }
			set {
				if (BarrelMillModelObject.TaperAngle != value) {
					BarrelMillModelObject.TaperAngle = value;
					RaisePropertyChanged(nameof(TaperAngle));
					ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public double TipDiameter {
			get { return BarrelMillModelObject.TipDiameter ?? 0; }
			set {
				if (BarrelMillModelObject.TipDiameter != value) {
					BarrelMillModelObject.TipDiameter = value;
					RaisePropertyChanged(nameof(TipDiameter));
					ModelIsDirty = true;
				}
			}
		}

		#endregion Bindable Properties

		#region Data Binding Helpers

		/// <summary>
		/// Null when ModelObject is not a TlToolBarrelMill, in which case every geometry property
		/// above throws NullReferenceException on access.
		/// </summary>
		protected TlToolBarrelMill BarrelMillModelObject => ModelObject as TlToolBarrelMill;

		/// <summary>
		/// Same cast pattern for the operation parameters; the rough, finish and stepover
		/// properties all need OpParameters to be a TlMillingOpParams.
		/// </summary>
		protected TlMillingOpParams MillingOpParameters => OpParameters as TlMillingOpParams;

		#endregion Data Binding Helpers

		#region Tool Updating Methods

		/// <summary>
		/// Derives cut values from the outer size before passing them on: a diameter of 10 gives
		/// cutLength 20 and shankDiameter 5, before rounding.
		/// </summary>
		protected override void DoUpdateValuesFromBoundingBox(double diameter, double length) {

			// The four-argument overload takes (diameter, length, cutDiameter, cutLength): the
			// shank diameter is half the outer size, the outer size is the cutting diameter, and
			// the cut length is twice the outer size.
			double cutLength = GetRoundedValue(diameter * 2, false);
			double shankDiameter = GetRoundedValue(diameter / 2, false);
			// A virtual call, so it runs the four-argument override below or a further subclass
			// override; an outer size of 10 arrives there as diameter 5, cutDiameter 10, cutLength
			// 20.
			DoUpdateValuesFromBoundingBox(shankDiameter, length, diameter, cutLength);
		}

		protected override void DoUpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength) {
			// Everything below reads OverallDiameter only after the base call, and replaces any of
			// these fields the base may have assigned.
			base.DoUpdateValuesFromBoundingBox(diameter, length, cutDiameter, cutLength);

			// With OverallDiameter 10, CuttingDepth becomes 20 before rounding, and barrel length,
			// shoulder length and profile radius all copy that rounded value through their
			// setters.
			CuttingDepth = GetRoundedValue(OverallDiameter * 2, false);
			BarrelLength = CuttingDepth;
			ShoulderLength = CuttingDepth;

			ProfileRadius = CuttingDepth;

			// The corner radius is reset to 0 on every bounding box update rather than kept from
			// earlier edits.
			PrimaryCornerRadius = 0;

			// Oval form barrel mills keep whatever shoulder and arbor diameters they already had;
			// other types get half the outer size, 5 for a diameter of 10.
			if (MCToolType != ToolTypeList.OvalFormBarrelMill) {
				ShoulderDiameter = GetRoundedValue(OverallDiameter / 2, false);
				ArborDiameter = ShoulderDiameter;
			}
		}

		protected override void DoUpdateValuesFromProfileParams(ToolProfileParams profileParams) {
			base.DoUpdateValuesFromProfileParams(profileParams);

			// Profile fields map onto barrel geometry as follows: corner radius 2 feeds the
			// profile radius, pilot length the upper radius, pilot diameter the barrel length and
			// secondary diameter the tip diameter.
			PrimaryCornerRadius = GetRoundedValue(profileParams.CornerRadius1, true);
			ProfileRadius = GetRoundedValue(profileParams.CornerRadius2, true);
			UpperRadius = GetRoundedValue(profileParams.PilotLength, true);
			BarrelLength = GetRoundedValue(profileParams.PilotDiameter, true);
			// The angle is rounded with false as the second argument, unlike the lengths and radii
			// around it.
			TaperAngle = GetRoundedValue(profileParams.Angle1, false);
			TipDiameter = GetRoundedValue(profileParams.SecondaryDiameter, true);
		}

		#endregion Tool Updating Methods
	}
}
