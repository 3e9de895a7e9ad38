/*
 * Wraps one cutting-parameter entity so a property grid can show and edit it. Each scalar property
 * reads straight from the entity, turning a stored null into a default. Its setter writes only
 * when the value differs, then raises a change notification and sets ToolIsDirty. The ID-style
 * properties for grade, operation type, manufacturer and work material also reload the matching
 * entity reference after writing. Then they notify the dependent name or material properties, so
 * the grid shows data for the newly chosen row. Attributes on each property set its grid category,
 * localized label and description, value converter, visibility and refresh behaviour.
 */
namespace ToolManager.Database.ViewModels
{
	using MastercamExtensions.Localization;
	using System;
	using System.Activities.Presentation.PropertyEditing;
	using System.ComponentModel;
	using System.Data.Entity.Core.Objects.DataClasses;
	using ToolManager.Database;
	using ToolManager.Database.Converters;
	using ToolManager.Database.Resources;
	using ToolManager.Database.Services.CatalogDataEditor;
	using ToolManager.Database.Services.CatalogDataManager;
	using ToolManager.Database.ToolDatabase;
	/// <summary>
	/// Every property reads and writes through CutParamModelObject, the base class's ModelObject
	/// cast to TlCutParam. Nothing is copied into fields, so edits land on the entity at once and
	/// change tracking is left to the base's ToolIsDirty flag.
	/// </summary>
	public class TlCutParamViewModel : DatabaseViewModelBase
	{
		/// <summary>
		/// This constructor never passes an entity to the base and never assigns either data
		/// manager, so ManufacturerDataManager and ToolGradeDataManager stay null.
		/// </summary>
		public TlCutParamViewModel()
		{
		}
		/// <summary>
		/// The entity goes to the base constructor before the body runs, so CutParamModelObject is
		/// already set when the two data managers are built with a reference to this view model.
		/// </summary>
		public TlCutParamViewModel(ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlCutParam ent) :
			base(ent)
		{
			// The manager constructors take the catalog manager first and the editor second, the
			// reverse of this constructor's parameter order. Both managers also receive this view
			// model.
			ManufacturerDataManager = new CutParamManufacturerDataManagerViewModel(catalogDataManager, catalogDataEditor, this);
			ToolGradeDataManager = new CutParamGradeDataManagerViewModel(catalogDataManager, catalogDataEditor, this);
		}
		/// <summary>
		/// Hidden from the grid. It hands callers the same TlCutParam instance the view model
		/// edits, so changes made through it skip the notifications and the dirty flag.
		/// </summary>
		[Browsable(false)]
		public TlCutParam Entity
		{
			get
			{
				return CutParamModelObject;
			}
		}
		[Browsable(false)]
		public Guid ID
		{
			get
			{
				return CutParamModelObject.ID;
			}
			set
			{
				// Unlike the editable scalar setters below, changing ID raises a notification but
				// never sets ToolIsDirty.
				if (CutParamModelObject.ID != value)
				{
					CutParamModelObject.ID = value;
					RaisePropertyChanged(nameof(ID));
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Name_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Name_Desc))]
		public string Name
		{
			get
			{
				return CutParamModelObject.Name;
			}
			set
			{
				// Strings are compared by value with the string inequality operator. Assigning the
				// same text does nothing, while going from null to an empty string counts as a
				// change and marks the tool dirty.
				if (CutParamModelObject.Name != value)
				{
					CutParamModelObject.Name = value;
					RaisePropertyChanged(nameof(Name));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Desc_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Desc))]
		public string Description
		{
			get
			{
				return CutParamModelObject.Description;
			}
			set
			{
				if (CutParamModelObject.Description != value)
				{
					CutParamModelObject.Description = value;
					RaisePropertyChanged(nameof(Description));
					ToolIsDirty = true;
				}
			}
		}
		/// <summary>
		/// Only this property carries RefreshProperties.Repaint, so the grid repaints after a
		/// minimum-diameter edit. The other numeric fields here use ToolEditBoxPropertyConverter
		/// without a refresh hint.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Tool_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Min_Dia_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Min_Dia_Desc))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double MinDiameter
		{
			get
			{
				// A null column reads as 0, so the grid cannot tell an unset minimum diameter from
				// a real zero.
				return CutParamModelObject.MinDiameter.GetValueOrDefault(0);
			}
			set
			{
				// The comparison is between a nullable double and a double, and null never equals
				// a number. With MinDiameter stored as null, the getter shows 0, yet setting 0
				// writes 0, raises the event and marks the tool dirty. The same holds for every
				// nullable numeric setter below.
				if (CutParamModelObject.MinDiameter != value)
				{
					CutParamModelObject.MinDiameter = value;
					RaisePropertyChanged(nameof(MinDiameter));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Tool_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Max_Dia_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Max_Dia_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double MaxDiameter
		{
			get
			{
				return CutParamModelObject.MaxDiameter.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.MaxDiameter != value)
				{
					CutParamModelObject.MaxDiameter = value;
					RaisePropertyChanged(nameof(MaxDiameter));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cutting_Speed_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cutting_Speed_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double CutSpeed
		{
			get
			{
				return CutParamModelObject.CutSpeed.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.CutSpeed != value)
				{
					CutParamModelObject.CutSpeed = value;
					RaisePropertyChanged(nameof(CutSpeed));
					ToolIsDirty = true;
				}
			}
		}
		/// <summary>
		/// Hidden from the grid by Browsable(false), so only code can change it. A change still
		/// sets ToolIsDirty. MinCutSpeed, MaxFPT and MinFPT follow the same pattern.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[Browsable(false)]
		public double MaxCutSpeed
		{
			get
			{
				return CutParamModelObject.MaxCutSpeed.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.MaxCutSpeed != value)
				{
					CutParamModelObject.MaxCutSpeed = value;
					RaisePropertyChanged(nameof(MaxCutSpeed));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[Browsable(false)]
		public double MinCutSpeed
		{
			get
			{
				return CutParamModelObject.MinCutSpeed.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.MinCutSpeed != value)
				{
					CutParamModelObject.MinCutSpeed = value;
					RaisePropertyChanged(nameof(MinCutSpeed));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_FPT_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_FPT_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double FPT
		{
			get
			{
				return CutParamModelObject.FPT.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.FPT != value)
				{
					CutParamModelObject.FPT = value;
					RaisePropertyChanged(nameof(FPT));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[Browsable(false)]
		public double MaxFPT
		{
			get
			{
				return CutParamModelObject.MaxFPT.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.MaxFPT != value)
				{
					CutParamModelObject.MaxFPT = value;
					RaisePropertyChanged(nameof(MaxFPT));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[Browsable(false)]
		public double MinFPT
		{
			get
			{
				return CutParamModelObject.MinFPT.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.MinFPT != value)
				{
					CutParamModelObject.MinFPT = value;
					RaisePropertyChanged(nameof(MinFPT));
					ToolIsDirty = true;
				}
			}
		}
		/// <summary>
		/// Has a display name and converter but is hidden by Browsable(false), so it is reachable
		/// only from code.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Surface_Finish_Name))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		[Browsable(false)]
		public double SurfaceFinish
		{
			get
			{
				return CutParamModelObject.SurfaceFinish.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.SurfaceFinish != value)
				{
					CutParamModelObject.SurfaceFinish = value;
					RaisePropertyChanged(nameof(SurfaceFinish));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Rough_Step_Over_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Rough_Step_Over_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double RoughRadialDoC
		{
			get
			{
				return CutParamModelObject.RoughRadialDoC.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.RoughRadialDoC != value)
				{
					CutParamModelObject.RoughRadialDoC = value;
					RaisePropertyChanged(nameof(RoughRadialDoC));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Finish_Step_Over_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Finish_Step_Over_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double FinishRadialDoC
		{
			get
			{
				return CutParamModelObject.FinishRadialDoC.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.FinishRadialDoC != value)
				{
					CutParamModelObject.FinishRadialDoC = value;
					RaisePropertyChanged(nameof(FinishRadialDoC));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Rough_Depth_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Rough_Depth_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double RoughAxialDoC
		{
			get
			{
				return CutParamModelObject.RoughAxialDoC.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.RoughAxialDoC != value)
				{
					CutParamModelObject.RoughAxialDoC = value;
					RaisePropertyChanged(nameof(RoughAxialDoC));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Finish_Depth_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Finish_Depth_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double FinishAxialDoC
		{
			get
			{
				return CutParamModelObject.FinishAxialDoC.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.FinishAxialDoC != value)
				{
					CutParamModelObject.FinishAxialDoC = value;
					RaisePropertyChanged(nameof(FinishAxialDoC));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Length_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Length_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		[Browsable(false)]
		public double ToolLifeLinear
		{
			get
			{
				// Explicitly defaults to 0.0. Like SurfaceFinish it is not shown in the grid,
				// while ToolLifeMinutes just below is.
				return CutParamModelObject.ToolLifeLinear.GetValueOrDefault(0.0);
			}
			set
			{
				if (CutParamModelObject.ToolLifeLinear != value)
				{
					CutParamModelObject.ToolLifeLinear = value;
					RaisePropertyChanged(nameof(ToolLifeLinear));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Tool_Life_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Tool_Life_Desc))]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double ToolLifeMinutes
		{
			get
			{
				return CutParamModelObject.ToolLifeMinutes.GetValueOrDefault(0.0);
			}
			set
			{
				if (CutParamModelObject.ToolLifeMinutes != value)
				{
					CutParamModelObject.ToolLifeMinutes = value;
					RaisePropertyChanged(nameof(ToolLifeMinutes));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Is_Metric_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Is_Metric_Desc))]
		public bool IsMetric
		{
			get
			{
				return CutParamModelObject.IsMetric.GetValueOrDefault(false);
			}
			set
			{
				if (CutParamModelObject.IsMetric != value)
				{
					CutParamModelObject.IsMetric = value;
					RaisePropertyChanged(nameof(IsMetric));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Quality_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Quality_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		public CutQualityList TlCutQuality
		{
			get
			{
				// The column holds an int. A null becomes 0 and is cast to whichever
				// CutQualityList member has underlying value 0, or to an unnamed value if none
				// has. TMEnumToDescriptionConverter controls how the grid shows it.
				return (CutQualityList)CutParamModelObject.TlCutQuality.GetValueOrDefault(0);
			}
			set
			{
				// The enum is cast to int before comparing, because the entity stores the number
				// and not the enum. A null column and a value that casts to 0 still count as
				// different, so that write marks the tool dirty.
				var convertedValue = (int)value;

				if (CutParamModelObject.TlCutQuality != convertedValue)
				{
					CutParamModelObject.TlCutQuality = convertedValue;
					RaisePropertyChanged(nameof(TlCutQuality));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Source_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Source_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		public CutSourceList TlCutSource
		{
			get
			{
				// Same int-to-enum mapping as TlCutQuality: a missing source reads as the
				// CutSourceList value whose underlying number is 0.
				return (CutSourceList)CutParamModelObject.TlCutSource.GetValueOrDefault(0);
			}
			set
			{
				var convertedValue = (int)value;

				if (CutParamModelObject.TlCutSource != convertedValue)
				{
					CutParamModelObject.TlCutSource = convertedValue;
					RaisePropertyChanged(nameof(TlCutSource));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Proven_Desc))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Proven_Name))]
		public bool IsProven
		{
			get
			{
				// GetValueOrDefault() with no argument gives false for a null flag, so an unset
				// record shows as not proven.
				return CutParamModelObject.IsProven.GetValueOrDefault();
			}
			set
			{
				if (CutParamModelObject.IsProven != value)
				{
					CutParamModelObject.IsProven = value;
					RaisePropertyChanged(nameof(IsProven));
					ToolIsDirty = true;
				}
			}
		}
		/// <summary>
		/// Hidden from the grid and exposed only as an int. A null factor reads as 0, and any real
		/// change marks the tool dirty.
		/// </summary>
		[Browsable(false)]
		public int TlFeedFactor
		{
			get
			{
				return CutParamModelObject.TlFeedFactor.GetValueOrDefault(0);
			}
			set
			{
				if (CutParamModelObject.TlFeedFactor != value)
				{
					CutParamModelObject.TlFeedFactor = value;
					RaisePropertyChanged(nameof(TlFeedFactor));
					ToolIsDirty = true;
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Machine_Name_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Cut_Param_Machine_Name_Desc))]
		public string MachineName
		{
			get
			{
				return CutParamModelObject.MachineName;
			}
			set
			{
				if (CutParamModelObject.MachineName != value)
				{
					CutParamModelObject.MachineName = value;
					RaisePropertyChanged(nameof(MachineName));
					ToolIsDirty = true;
				}
			}
		}
		/// <summary>
		/// EditorBrowsable Never together with the CatalogDataPropertyEditor attribute makes this
		/// manager the grid entry for the tool grade. The raw TlToolGradeID below is hidden with
		/// Browsable(false). The constructor assigns this manager, and nothing in this class
		/// reassigns it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Tool_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Grade_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Grade_Desc))]
		[Editor(typeof(CatalogDataPropertyEditor), typeof(PropertyValueEditor))]
		public CutParamGradeDataManagerViewModel ToolGradeDataManager { get; set; }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Tool_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Grade_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Grade_Desc))]
		[TypeConverter(typeof(ToolGradeConverter))]
		public Guid TlToolGradeID
		{
			get
			{
				return CutParamModelObject.TlToolGradeID.GetValueOrDefault(Guid.Empty);
			}
			set
			{
				// Null and Guid.Empty are folded together before comparing. Clearing a grade that
				// was never set therefore does nothing, unlike the numeric setters, where null
				// against 0 counts as a change.
				if (CutParamModelObject.TlToolGradeID.GetValueOrDefault(Guid.Empty) != value)
				{
					CutParamModelObject.TlToolGradeID = value;

					RaisePropertyChanged(nameof(TlToolGradeID));
					ToolIsDirty = true;

					// The reference is loaded only after the foreign key changes, so TlToolGrade
					// points at the newly chosen grade. The name notification comes after the load
					// so that listeners read the new name and not the old one.
					CutParamModelObject.TlToolGradeReference.Load();

					RaisePropertyChanged(nameof(TlToolGradeName));
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Tool_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Grade_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Grade_Desc))]
		[Browsable(false)]
		public string TlToolGradeName
		{
			get
			{
				// Reads the navigation property as it stands and does not load it itself. An
				// unloaded or missing grade shows as an empty string.
				if (CutParamModelObject.TlToolGrade == null)
					return string.Empty;

				return CutParamModelObject.TlToolGrade.Name;
			}
			set
			{
				// The incoming value is ignored. Assigning this property only tells listeners to
				// re-read the name from the entity.
				RaisePropertyChanged(nameof(TlToolGradeName));
			}
		}
		[Browsable(false)]
		public Guid TlToolGroupID
		{
			get
			{
				// Derived through the tool type's group key. It has no setter, so the group can
				// change only by changing the tool type on the entity.
				return CutParamModelObject.TlToolType.TlToolGroupID.GetValueOrDefault(Guid.Empty);
			}
		}
		[Browsable(false)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Tool_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Group_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Tool_Group_Desc))]
		public string TlToolGroupName
		{
			get
			{
				// Checks both levels, the tool type and then its group, and returns an empty
				// string if either is missing.
				if (CutParamModelObject.TlToolType != null)
				{
					if (CutParamModelObject.TlToolType.TlToolGroup == null)
						return string.Empty;

					return CutParamModelObject.TlToolType.TlToolGroup.Name;
				}

				return string.Empty;
			}
			set
			{
				RaisePropertyChanged(nameof(TlToolGroupName));
			}
		}
		/// <summary>
		/// Browsable(true) with OpTypeConverter shows the raw ID in the grid. RefreshProperties.All
		/// makes the grid re-query every property after a change, which is how the read-only
		/// TlOpGroupID picks up the new group.
		/// </summary>
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Operation_Type_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Operation_Type_Desc))]
		[TypeConverter(typeof(OpTypeConverter))]
		public Guid TlOpTypeID
		{
			get
			{
				return CutParamModelObject.TlOpTypeID.GetValueOrDefault(Guid.Empty);
			}
			set
			{
				// Follows the TlToolGradeID pattern. Null and Guid.Empty count as the same value,
				// so clearing an unset operation type is a no-op.
				if (CutParamModelObject.TlOpTypeID.GetValueOrDefault(Guid.Empty) != value)
				{
					CutParamModelObject.TlOpTypeID = value;

					RaisePropertyChanged(nameof(TlOpTypeID));
					ToolIsDirty = true;

					// The new TlOpType is loaded before TlOpTypeName is raised. Both TlOpTypeName
					// and TlOpGroupID depend on the loaded navigation property and not on the key.
					CutParamModelObject.TlOpTypeReference.Load();

					RaisePropertyChanged(nameof(TlOpTypeName));
				}
			}
		}
		[Browsable(false)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Operation_Type_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Operation_Type_Desc))]
		public string TlOpTypeName
		{
			get
			{
				// Returns an empty string when no operation type is attached or loaded, and never
				// triggers a load itself.
				if (CutParamModelObject.TlOpType == null)
					return string.Empty;

				return CutParamModelObject.TlOpType.Name;
			}
			set
			{
				RaisePropertyChanged(nameof(TlOpTypeName));
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Operation_Group_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Operation_Group_Desc))]
		[TypeConverter(typeof(OpGroupConverter))]
		[ReadOnly(true)]
		public Guid TlOpGroupID
		{
			// Read-only in the grid and computed from the loaded operation type's group. A missing
			// type or a missing group both give Guid.Empty.
			get
			{
				if (CutParamModelObject.TlOpType != null)
				{
					if (CutParamModelObject.TlOpType.TlOpGroup == null)
						return Guid.Empty;

					return CutParamModelObject.TlOpType.TlOpGroup.ID;
				}
				else
					return Guid.Empty;
			}
			set
			{
				// The value is discarded. The group always follows the operation type, so this
				// setter can only prompt a refresh.
				RaisePropertyChanged(nameof(TlOpGroupID));
			}
		}
		/// <summary>
		/// The grid edits manufacturers through this manager, which uses CatalogDataPropertyEditor.
		/// The description text comes from TlAssemblyItemViewModelStrings and not from this view
		/// model's own resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Manufacturers_Data_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Manufacturer_Name_Name))]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), nameof(TlAssemblyItemViewModelStrings.Manufacturer_Description))]
		[Editor(typeof(CatalogDataPropertyEditor), typeof(PropertyValueEditor))]
		public CutParamManufacturerDataManagerViewModel ManufacturerDataManager { get; set; }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Manufacturers_Data_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Manufacturer_Name_Name))]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), nameof(TlAssemblyItemViewModelStrings.Manufacturer_Description))]
		[TypeConverter(typeof(ManufacturerConverter))]
		public Guid TlManufacturerID
		{
			get
			{
				return CutParamModelObject.TlManufacturerID.GetValueOrDefault(Guid.Empty);
			}
			set
			{
				// Null and Guid.Empty are treated as equal here too, so choosing no manufacturer
				// for a record that has none changes nothing and leaves the dirty flag alone.
				if (CutParamModelObject.TlManufacturerID.GetValueOrDefault(Guid.Empty) != value)
				{
					CutParamModelObject.TlManufacturerID = value;
					RaisePropertyChanged(nameof(TlManufacturerID));
					ToolIsDirty = true;

					// Loading after the key change makes TlManufacturer match the new ID before
					// TlManufacturerName is raised.
					CutParamModelObject.TlManufacturerReference.Load();
					RaisePropertyChanged(nameof(TlManufacturerName));


				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Manufacturers_Data_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Manufacturer_Name_Name))]
		[Browsable(false)]
		public string TlManufacturerName
		{
			get
			{
				// This is the only name getter that loads its own reference. On first read it
				// calls Load if the reference is not yet loaded, so it can hit the database from a
				// getter. The other name getters only read what is already loaded.
				if (!CutParamModelObject.TlManufacturerReference.IsLoaded)
					CutParamModelObject.TlManufacturerReference.Load();

				if (CutParamModelObject.TlManufacturer == null)
					return string.Empty;

				return CutParamModelObject.TlManufacturer.Name;
			}
			set
			{
				RaisePropertyChanged(nameof(TlManufacturerName));
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Work_Material_Name_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Work_Material_Name_Desc))]
		[TypeConverter(typeof(WorkMaterialConverter))]
		[RefreshProperties(RefreshProperties.All)]
		public Guid TlWorkMaterialID
		{
			get
			{
				return CutParamModelObject.TlWorkMaterialID.GetValueOrDefault(Guid.Empty);
			}
			set
			{
				// Uses the same null-equals-Empty comparison as the other ID setters, so only a
				// real change of material triggers the reload and the notifications below.
				if (CutParamModelObject.TlWorkMaterialID.GetValueOrDefault(Guid.Empty) != value)
				{
					CutParamModelObject.TlWorkMaterialID = value;
					RaisePropertyChanged(nameof(TlWorkMaterialID));
					ToolIsDirty = true;

					// The material reference must be loaded before FlagMaterialPropertiesAsChanged
					// runs. The four properties that method raises all read TlWorkMaterial, and
					// they would otherwise report the old material.
					CutParamModelObject.TlWorkMaterialReference.Load();
					FlagMaterialPropertiesAsChanged();

				}
			}
		}
		[Browsable(false)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Work_Material_Name_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Work_Material_Name_Desc))]
		public string TlWorkMaterialName
		{
			get
			{
				// A missing or unloaded material shows as an empty string.
				if (CutParamModelObject.TlWorkMaterial == null)
					return string.Empty;

				return CutParamModelObject.TlWorkMaterial.Name;
			}
			set
			{
				RaisePropertyChanged(nameof(TlWorkMaterialName));
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Hardness_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Hardness_Desc))]
		[ReadOnly(true)]
		[TypeConverter(typeof(ToolEditBoxPropertyConverter))]
		public double HardnessValue
		{
			get
			{
				// With no material attached, hardness reads as 0. A material whose hardness is
				// null also reads as 0 through GetValueOrDefault.
				if (CutParamModelObject.TlWorkMaterial == null)
					return 0;

				return CutParamModelObject.TlWorkMaterial.HardnessValue.GetValueOrDefault();
			}
			set
			{
				// Only notifies, and only when a material is attached. The value passed in is
				// never stored.
				if (CutParamModelObject.TlWorkMaterial != null)
				{
					RaisePropertyChanged(nameof(HardnessValue));
				}
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Material_ISO_Group_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Material_ISO_Group_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		[ReadOnly(true)]
		public ISOGroupValueList ISOGroup
		{
			get
			{
				// The material's nullable ISO group is cast to ISOGroupValueList only when it has
				// a value.
				if (CutParamModelObject.TlWorkMaterial != null)
				{
					if (CutParamModelObject.TlWorkMaterial.ISOGroup.HasValue)
						return ((ISOGroupValueList)CutParamModelObject.TlWorkMaterial.ISOGroup.Value);
				}

				// Both a missing material and a material without an ISO group fall through to
				// UNDEFINED.
				return ISOGroupValueList.UNDEFINED;
			}
			set
			{
				RaisePropertyChanged(nameof(ISOGroup));
			}
		}
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Material_Hardness_Name))]
		[LocalizedDescription(typeof(TlCutParamViewModelStrings), nameof(TlCutParamViewModelStrings.Material_Hardness_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		[ReadOnly(true)]
		public MaterialHardness HardnessUnit
		{
			get
			{
				if (CutParamModelObject.TlWorkMaterial != null)
				{
					// The nullable unit is read once into a local and then cast to
					// MaterialHardness if present.
					var hardnessUnit = CutParamModelObject.TlWorkMaterial.HardnessUnit;

					if (hardnessUnit != null)
						return ((MaterialHardness)hardnessUnit.Value);
				}
				// With no material, or no unit on the material, the unit shows as HB. So a
				// hardness of 0 with no material appears as 0 HB.
				return MaterialHardness.HB;
			}
			set
			{
				RaisePropertyChanged(nameof(HardnessUnit));
			}
		}
		/// <summary>
		/// A safe cast of the base's ModelObject. If the base holds something other than a
		/// TlCutParam, this returns null, and every property above that dereferences it would
		/// throw.
		/// </summary>
		protected TlCutParam CutParamModelObject
		{
			get
			{
				return ModelObject as TlCutParam;
			}
		}
		/// <summary>
		/// The TlWorkMaterialID setter calls this after loading the new material reference, and it
		/// is public so outside code that swaps or reloads the material can refresh the same set.
		/// It raises the three read-only material properties and the material name.
		/// </summary>
		public void FlagMaterialPropertiesAsChanged()
		{
			RaisePropertyChanged(nameof(HardnessUnit));
			RaisePropertyChanged(nameof(ISOGroup));
			RaisePropertyChanged(nameof(HardnessValue));
			RaisePropertyChanged(nameof(TlWorkMaterialName));
		}
	}
}
