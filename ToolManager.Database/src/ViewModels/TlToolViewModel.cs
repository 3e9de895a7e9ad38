using MachineBuilder.Models;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;
using Prism.Events;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using ToolManager.Database.Controls;
using ToolManager.Database.Converters;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using static MastercamExtensions.Localization.EnumExtensions;

namespace ToolManager.Database.ViewModels
{
	public class TlToolViewModel : TlAssemblyItemViewModel
	{
		[Browsable(false)]
		private string badProfileMsg;
		[Browsable(false)]
		private ToolProfile profile;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="optionsManager"></param>
		public TlToolViewModel(IApplicationOptionsManager optionsManager)
			: base(optionsManager)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TlToolViewModel(
			IApplicationOptionsManager optionsManager,
			IEventAggregator events,
			ICatalogDataEditor catalogDataEditor,
			ICatalogDataManager catalogDataManager,
			TlAssemblyItem ent)
			: base(optionsManager, catalogDataEditor, catalogDataManager, ent)
		{
			EventAggregator = events;
			// The grade manager is created only by this constructor. With the options-only
			// constructor it stays null.
			ToolGradeDataManager = new ToolGradeDataManagerViewModel(catalogDataManager, catalogDataEditor, this);
		}

		/// <summary>
		/// Gets or sets the event aggregator
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Edit_Tool_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Edit_Tool_Desc))]
		[Editor(typeof(ToolEditor), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		public IEventAggregator EventAggregator { get; set; }

		/// <summary>
		/// Gets or sets the length offset number
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Length_Offset_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Length_Offset_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public int LengthOffsetNum
		{
			get
			{
				return ToolMillModelObject.LengthOffsetNum.GetValueOrDefault(0);
			}

			set
			{
				// A null stored offset is never overwritten through this property. Negative values
				// are not stored, but the tool is still marked dirty.
				if (ToolMillModelObject.LengthOffsetNum.HasValue)
				{
					if (ToolMillModelObject.LengthOffsetNum.Value != value)
					{
						if (value >= 0)
						{
							ToolMillModelObject.LengthOffsetNum = value;
							RaisePropertyChanged("LengthOffsetNum");
						}

						ToolIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the overall length of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Overall_Length_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Overall_Length_Desc))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		public double OverallLength
		{
			get
			{
				return ToolMillModelObject.OverallLength.GetValueOrDefault(0);
			}
			set
			{
				if (ToolMillModelObject.OverallLength != null)
				{
					if (ToolMillModelObject.OverallLength != value)
					{
						ToolMillModelObject.OverallLength = value;
						RaisePropertyChanged("OverallLength");
						ModelIsDirty = true;

						// For the listed tool types, a shoulder longer than the new overall length
						// is reset to the larger of the overall length and the cutting depth.
						if (ShoulderLength > OverallLength)
						{
							//special handling for some tool types
							if (MCToolType == ToolTypeList.LeftHandedTap ||
								MCToolType == ToolTypeList.RightHandedTap ||
								MCToolType == ToolTypeList.FineBoringTool ||
								MCToolType == ToolTypeList.Reamer ||
								MCToolType == ToolTypeList.DovetailCutter ||
								MCToolType == ToolTypeList.SlottingToolSaw)
							{
								ShoulderLength = Math.Max(OverallLength, CuttingDepth);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the diameter offset number
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Diameter_Offset_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Diameter_Offset_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public int DiameterOffsetNum
		{
			get
			{
				return ToolMillModelObject.DiameterOffsetNum.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.DiameterOffsetNum.HasValue)
				{
					if (ToolMillModelObject.DiameterOffsetNum.Value != value)
					{
						if (value >= 0)
						{
							ToolMillModelObject.DiameterOffsetNum = value;
							RaisePropertyChanged("DiameterOffsetNum");
						}

						ToolIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the length of the tool's shoulder
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Shoulder_Length_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Shoulder_Length_Desc))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		public double ShoulderLength
		{
			get
			{
				return ToolMillModelObject.ShoulderLength.GetValueOrDefault(0);
			}
			set
			{
				if (ToolMillModelObject.ShoulderLength != null)
				{
					if (ToolMillModelObject.ShoulderLength != value)
					{
						ToolMillModelObject.ShoulderLength = value;
						RaisePropertyChanged("ShoulderLength");
						ModelIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the cutting depth of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Cutting_Depth_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Cutting_Depth_Desc))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		public double CuttingDepth
		{
			get
			{
				if (ToolMillModelObject.CuttingDepth == null)
				{
					return 0.0;
				}

				return ToolMillModelObject.CuttingDepth.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.CuttingDepth != null)
				{
					if (ToolMillModelObject.CuttingDepth != value)
					{
						ToolMillModelObject.CuttingDepth = value;
						RaisePropertyChanged("CuttingDepth");
						ModelIsDirty = true;

						//special handling of Centerdrill
						if (MCToolType == ToolTypeList.CenterDrill && ShoulderLength > CuttingDepth)
						{
							ShoulderLength = CuttingDepth;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the arbor diameter of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Arbor_Diameter_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Arbor_Diameter_Desc))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		public double ArborDiameter
		{
			get
			{
				return ToolMillModelObject.ArborDiameter.GetValueOrDefault(0);
			}
			set
			{
				if (ToolMillModelObject.ArborDiameter != null)
				{
					if (ToolMillModelObject.ArborDiameter != value)
					{
						ToolMillModelObject.ArborDiameter = value;
						RaisePropertyChanged("ArborDiameter");

						if (MCToolType == ToolTypeList.TaperedEndmill)
						{
							NameAdornerTriggered = true;
						}

						ModelIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the MC tool type
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.MC_Tool_Type_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.MC_Tool_Type_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public ToolTypeList MCToolType
		{
			get
			{
				return (ToolTypeList)ToolMillModelObject.MCToolType.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.MCToolType.GetValueOrDefault(0) != (short)value)
				{
					ToolMillModelObject.MCToolType = (short)value;
					RaisePropertyChanged("MCToolType");
					ToolIsDirty = true;
					ModelIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the required pilot diameter
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Required_Pilot_Diameter_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Required_Pilot_Diameter_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double RequiredPilotDiameter
		{
			get
			{
				return ToolMillModelObject.RequiredPilotDiameter.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.RequiredPilotDiameter != null)
				{
					if (ToolMillModelObject.RequiredPilotDiameter != value)
					{
						ToolMillModelObject.RequiredPilotDiameter = value;
						RaisePropertyChanged("RequiredPilotDiameter");
						ModelIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the spindle direction of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Spindle_Direction_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Spindle_Direction_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		public SpindleDirectionList SpindleDir
		{
			get
			{
				return (SpindleDirectionList)ToolMillModelObject.TlSpindleDir.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.TlSpindleDir != (short)value)
				{
					ToolMillModelObject.TlSpindleDir = (short)value;
					RaisePropertyChanged("SpindleDir");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the grade name
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Grade_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Grade_Desc))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public string GradeName
		{
			get
			{
				if (ToolMillModelObject.TlToolGrade != null)
				{
					return ToolMillModelObject.TlToolGrade.Name;
				}

				return string.Empty;
			}

			set
			{
				//null setter, but needed to avoid error when propertygrid is rendering
				RaisePropertyChanged("GradeName");
			}
		}

		/// <summary>
		/// Gets or sets the viewmodel for the Tool Grade data manager
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Grade_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Grade_Desc))]
		[Editor(typeof(CatalogDataPropertyEditor), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public ToolGradeDataManagerViewModel ToolGradeDataManager { get; set; }

		/// <summary>
		/// Gets or sets the tool grade guid
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Grade_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Grade_Desc))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public Guid TlGradeID
		{
			get
			{
				return ToolMillModelObject.TlGradeID.GetValueOrDefault();
			}

			set
			{
				if (ToolMillModelObject.TlGradeID != value)
				{
					ToolMillModelObject.TlGradeID = value;
					RaisePropertyChanged("TlGradeID");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Material SFM adjustment
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.SFM_Adjustment_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.SFM_Adjust_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public double MaterialSFMAdjust
		{
			get
			{
				return OpParameters.MaterialSFMAdjust.GetValueOrDefault(0);
			}

			set
			{
				// Changes under 5e-05 are treated as no change, so no notification or dirty flag
				// is raised.
				if (Math.Abs(MaterialSFMAdjust - value) > 5e-05)
				{
					OpParameters.MaterialSFMAdjust = value;
					RaisePropertyChanged("MaterialSFMAdjust");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Material FPT adjustment
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.FPT_Adjust_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.FPT_Adjust_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public double MaterialFPTAdjust
		{
			get
			{
				return OpParameters.MaterialFPTAdjust.GetValueOrDefault(0);
			}

			set
			{
				if (Math.Abs(MaterialFPTAdjust - value) > 5e-05)
				{
					OpParameters.MaterialFPTAdjust = value;
					RaisePropertyChanged("MaterialFPTAdjust");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the manufacturing tool code
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.MFG_Tool_Code_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.MFG_Tool_Code_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		public string MfgToolCode
		{
			get
			{
				return ToolMillModelObject.MfgToolCode;
			}

			set
			{
				if (ToolMillModelObject.MfgToolCode != value)
				{
					ToolMillModelObject.MfgToolCode = value;
					RaisePropertyChanged("MfgToolCode");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the chuck ID for the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Chuck_ID_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Chuck_ID_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		public string Chuck
		{
			get
			{
				return ToolMillModelObject.Chuck;
			}

			set
			{
				if (ToolMillModelObject.Chuck != value)
				{
					ToolMillModelObject.Chuck = value;
					RaisePropertyChanged("Chuck");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the feed rate for the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Feed_Rate_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Feed_Rate_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public double FeedRate
		{
			get
			{
				return OpParameters.FeedRate.GetValueOrDefault(0);
			}

			set
			{
				if (ValueChanged(FeedRate, value))
				{
					OpParameters.FeedRate = value;

					// For taps, fpt is held constant and the rpm is derived from the new feed (rpm
					// = feed / fpt), so Sfm changes too. For other types the rpm stays put and fpt
					// changes. When CalculateFpt returns 0, for example with a zero spindle speed,
					// the division gives infinity or NaN and Convert.ToInt32 throws.
					if (MCToolType == ToolTypeList.RightHandedTap || MCToolType == ToolTypeList.LeftHandedTap)
					{
						//threading feed rate is fpt * speed
						SetSpindleSpeedValue(Convert.ToInt32(value / CalculateFpt()));
						RaisePropertyChanged("SpindleSpeed");
						RaisePropertyChanged("Sfm");
					}
					else
					{
						RaisePropertyChanged("Fpt");
					}

					RaisePropertyChanged("FeedRate");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the plunge rate for the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Plunge_Rate_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Plunge_Rate_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public double PlungeRate
		{
			get
			{
				return OpParameters.PlungeRate.GetValueOrDefault(0);
			}
			set
			{
				if (Math.Abs(PlungeRate - value) > 5e-05)
				{
					OpParameters.PlungeRate = value;
					RaisePropertyChanged("PlungeRate");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the retract rate for the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Retract_Rate_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Retract_Rate_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public double RetractRate
		{
			get
			{
				return OpParameters.RetractRate.GetValueOrDefault(0);
			}
			set
			{
				if (Math.Abs(RetractRate - value) > 5e-05)
				{
					OpParameters.RetractRate = value;
					RaisePropertyChanged("RetractRate");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the spindle speed for the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Spindle_Speed_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Spindle_Speed_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public int SpindleSpeed
		{
			get
			{
				return Math.Abs(OpParameters.SpindleSpeed.GetValueOrDefault(0));
			}

			set
			{
				if (ValueChanged(SpindleSpeed, value))
				{
					if (MCToolType == ToolTypeList.RightHandedTap || MCToolType == ToolTypeList.LeftHandedTap)
					{
						//threading feed rate is fpt * speed, so changing spindle speed also changes feed rate
						var oldFpt = CalculateFpt();
						SetSpindleSpeedValue(value);
						RaisePropertyChanged("SpindleSpeed");
						OpParameters.FeedRate = CalculateFeedRate(this.SpindleSpeed, oldFpt);
						RaisePropertyChanged("FeedRate");
						RaisePropertyChanged("Sfm");
					}
					else
					{
						// For other tool types only the speed changes, so fpt is recomputed from
						// the unchanged feed.
						SetSpindleSpeedValue(value);
						RaisePropertyChanged("SpindleSpeed");
						RaisePropertyChanged("Sfm");
						RaisePropertyChanged("Fpt");
					}

					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets the diameter of the current tool model
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Diameter_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Overall_Diameter_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double OverallDiameter
		{
			get
			{
				return ToolMillModelObject.OverallDiameter.GetValueOrDefault(0);
			}

			set
			{
				if (ValueChanged(OverallDiameter, value))
				{
					//need to compute these before the diameter is set
					var oldSfm = CalculateSfm();
					var oldFpt = CalculateFpt();

					ToolMillModelObject.OverallDiameter = value;
					RaisePropertyChanged("OverallDiameter");

					// Face mills keep their rpm and feed when the diameter changes, so their
					// surface speed changes instead.
					if (MCToolType != ToolTypeList.FaceMill)
					{
						SetSpindleSpeedValue(CalculateSpindleSpeed(oldSfm));
						RaisePropertyChanged("SpindleSpeed");

						OpParameters.FeedRate = CalculateFeedRate(this.SpindleSpeed, oldFpt);
						RaisePropertyChanged("FeedRate");
					}

					// The name adorner fires for every type except tapered endmills. The
					// ArborDiameter setter fires it only for tapered endmills.
					if (MCToolType != ToolTypeList.TaperedEndmill)
					{
						NameAdornerTriggered = true;
					}

					ModelIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the number of flutes of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Number_Of_Flutes_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Number_Of_Flutes_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public int FluteCount
		{
			get
			{
				return ToolMillModelObject.FluteCount.GetValueOrDefault();
			}

			set
			{
				if (ValueChanged(FluteCount, value))
				{
					// Fpt is captured before the flute count changes, so the feed scales with the
					// number of flutes. Example: 4 to 2 flutes at 0.002 and 2000 rpm takes the
					// feed from 16 to 8.
					var oldFpt = CalculateFpt();
					ToolMillModelObject.FluteCount = value;
					RaisePropertyChanged("FluteCount");
					OpParameters.FeedRate = CalculateFeedRate(this.SpindleSpeed, oldFpt);
					RaisePropertyChanged("FeedRate");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the helix angle of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Helix_Angle_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Helix_Angle_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		public double HelixAngle
		{
			get
			{
				return ToolMillModelObject.HelixAngle.GetValueOrDefault();
			}

			set
			{
				if (ToolMillModelObject.HelixAngle != value)
				{
					ToolMillModelObject.HelixAngle = value;
					RaisePropertyChanged("HelixAngle");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the helix type of the tool
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Helix_Type_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Helix_Type_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		public HelixTypeList HelixType
		{
			get
			{
				return (HelixTypeList)ToolMillModelObject.TlHelixType.GetValueOrDefault(0);
			}

			set
			{
				int val = (int)value;
				if (ToolMillModelObject.TlHelixType != val)
				{
					ToolMillModelObject.TlHelixType = val;
					RaisePropertyChanged("HelixType");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the filename of the model in the graphics window
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Geometry_File_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_File_Name_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(true)]
		[ReadOnly(true)]
		public string ToolFileName
		{
			get
			{
				return ToolMillModelObject.ToolFileName;
			}

			set
			{
				if (ToolMillModelObject.ToolFileName != value)
				{
					ToolMillModelObject.ToolFileName = value;
					RaisePropertyChanged("ToolFileName");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the variable pitch flag
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Variable_Pitch_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Is_Variable_Pitch_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		public bool IsVariablePitch
		{
			get
			{
				return ToolMillModelObject.IsVariablePitch.GetValueOrDefault();
			}

			set
			{
				if (ToolMillModelObject.IsVariablePitch.HasValue)
				{
					if (ToolMillModelObject.IsVariablePitch.Value != value)
					{
						ToolMillModelObject.IsVariablePitch = value;
						RaisePropertyChanged("IsVariablePitch");
						ToolIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the width of the tools shoulder
		/// </summary>
		[Browsable(false)]
		public double ShoulderDiameter
		{
			get
			{
				return ToolMillModelObject.ShoulderDiameter.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.ShoulderDiameter != null)
				{
					if (ToolMillModelObject.ShoulderDiameter != value)
					{
						ToolMillModelObject.ShoulderDiameter = value;
						RaisePropertyChanged("ShoulderDiameter");
						ModelIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether or not the length of the tool can be scaled
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Is_Scalable_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Is_Scalable_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public bool IsScalable
		{
			get
			{
				return ToolMillModelObject.IsScalable.GetValueOrDefault(false);
			}

			set
			{
				//special handling: don't allow MCToolType -> Undefined + IsScalable = true
				if (MCToolType != ToolTypeList.CustomTool)
				{
					if (ToolMillModelObject.IsScalable.GetValueOrDefault(false) != value)
					{
						ToolMillModelObject.IsScalable = value;
						RaisePropertyChanged("IsScalable");
						ModelIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the tool is a custom tool
		/// </summary>
		[Browsable(false)]
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.IsCustom_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.IsCustom_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		public bool IsCustom
		{
			get
			{
				return ToolMillModelObject.IsCustom.GetValueOrDefault();
			}

			set
			{
				if (ToolMillModelObject.IsCustom != null)
				{
					if (ToolMillModelObject.IsCustom != value)
					{
						ToolMillModelObject.IsCustom = value;
						RaisePropertyChanged("IsCustom");
						ToolIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the tool is custom, cylinder, or cone
		/// </summary>
		[Browsable(false)]
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Custom_Display_Type_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Custom_Display_Type_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		public ToolDisplayType CustomDisplayType
		{
			get
			{
				return (ToolDisplayType)ToolMillModelObject.CustomDisplayType.GetValueOrDefault(0);
			}

			set
			{
				if (ToolMillModelObject.CustomDisplayType != (int)value)
				{
					ToolMillModelObject.CustomDisplayType = (int)value;
					RaisePropertyChanged("CustomDisplayType");
					ModelIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the custom mastercam level value
		/// </summary>
		[Browsable(false)]
		public int CustomLevel
		{
			get
			{
				return ToolMillModelObject.LevelNumber;
			}

			set
			{
				ToolMillModelObject.LevelNumber = value;
			}
		}

		/// <summary>
		/// Gets or sets the length of the tool's taper
		/// </summary>
		[Browsable(false)]
		public double TaperLength
		{
			get
			{
				return ToolMillModelObject.TaperLength.GetValueOrDefault();
			}

			set
			{
				if (ToolMillModelObject.TaperLength != null)
				{
					if (ToolMillModelObject.TaperLength != value)
					{
						ToolMillModelObject.TaperLength = value;
						RaisePropertyChanged("TaperLength");
						ModelIsDirty = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the tool number
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Number_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Tool_Number_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public int ToolNumber
		{
			get
			{
				if (ToolMillModelObject.ToolNumber == null)
				{
					return 0;
				}

				return ToolMillModelObject.ToolNumber.Value;
			}

			set
			{
				// Negative tool numbers are ignored, but ToolIsDirty is set on every assignment,
				// even when nothing changes.
				if (value >= 0)
				{
					if (ToolMillModelObject.ToolNumber != value)
					{
						ToolMillModelObject.ToolNumber = value;
						RaisePropertyChanged("ToolNumber");
					}
				}
				ToolIsDirty = true;
			}
		}

		/// <summary>
		/// Gets or sets the tool holder number for the turret
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Head_Number_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Head_Number_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		public int HeadNumber
		{
			get
			{
				// A missing station reads as -1, unlike the other values here, which default to 0.
				return ToolMillModelObject.ToolStation.GetValueOrDefault(-1);
			}

			set
			{
				if (ToolMillModelObject != null && ToolMillModelObject.ToolStation != value)
				{
					ToolMillModelObject.ToolStation = value;
					RaisePropertyChanged("HeadNumber");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the tool shank type
		/// </summary>
		[Browsable(false)]
		public ShankTypeList ShankType
		{
			get
			{
				return (ShankTypeList)ToolMillModelObject.TlShankType.GetValueOrDefault(0);
			}

			set
			{
				if (ShankType != value)
				{
					ToolMillModelObject.TlShankType = (int)value;
					RaisePropertyChanged("ShankType");
					ModelIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the diameter of the tool's neck
		/// </summary>
		[Browsable(false)]
		public double NeckDiameter
		{
			get
			{
				return ToolMillModelObject.NeckDiameter.GetValueOrDefault();
			}

			set
			{
				if (Math.Abs(NeckDiameter - value) > 5e-05)
				{
					ToolMillModelObject.NeckDiameter = value;
					RaisePropertyChanged("NeckDiameter");
					ModelIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the coolant master int
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Coolant_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.Coolant_Desc))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[Editor(typeof(CoolantEditor), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int ToolCoolantEditor
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the coolant object
		/// </summary>
		[Browsable(false)]
		public TlCoolant ToolCoolant
		{
			get
			{
				return OpParameters.TlCoolant;
			}

			set
			{
				if (OpParameters.TlCoolant != value)
				{
					// The values are copied into the existing coolant object rather than replacing
					// the reference. The inequality test compares references.
					OpParameters.TlCoolant.CopyValues(value);
					RaisePropertyChanged("ToolCoolant");
					ToolIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public string ProfileErrorMessage
		{
			get
			{
				return badProfileMsg;
			}
		}

		/// <summary>
		/// Gets or sets the model profile handler
		/// </summary>
		[Browsable(false)]
		public override ToolProfile Profile
		{
			get
			{
				// Every read regenerates the profile from the current entity. The setter ignores
				// its value and only triggers regeneration.
				this.GenerateProfile();
				return profile;
			}

			set
			{
				this.GenerateProfile();
			}
		}

		/// <summary>
		/// Gets or sets the tool sfm
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.SFM_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.SFM_Description))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double Sfm
		{
			get
			{
				// Sfm and Fpt are derived values and are rounded only for display. The setters
				// compare against the unrounded values.
				return Math.Round(CalculateSfm(), RoundingConstant);
			}

			set
			{
				if (ValueChanged(CalculateSfm(), value))
				{
					// Changing the surface speed changes the rpm, and the feed then follows so
					// that the old fpt is kept.
					var oldFpt = CalculateFpt();
					SetSpindleSpeedValue(CalculateSpindleSpeed(value));
					RaisePropertyChanged("SpindleSpeed");

					OpParameters.FeedRate = CalculateFeedRate(this.SpindleSpeed, oldFpt);
					RaisePropertyChanged("FeedRate");
					RaisePropertyChanged("Sfm");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the tool fpt
		/// </summary>
		[LocalizedDisplayName(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.FPT_Name))]
		[LocalizedDescription(typeof(TlToolViewModelStrings), nameof(TlToolViewModelStrings.FPT_Description))]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double Fpt
		{
			get
			{
				return Math.Round(CalculateFpt(), RoundingConstant);
			}

			set
			{
				if (ValueChanged(CalculateFpt(), value))
				{
					// Fpt is not stored. Setting it rewrites the feed from the current rpm and
					// flute count. With a zero rpm the feed becomes 0 and fpt still reads 0.
					OpParameters.FeedRate = CalculateFeedRate(this.SpindleSpeed, value);
					RaisePropertyChanged("FeedRate");
					RaisePropertyChanged("Fpt");
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets the TlToolMill model object
		/// </summary>
		protected TlToolMill ToolMillModelObject
		{
			get
			{
				// This is null when ModelObject is not a TlToolMill. Most members here dereference
				// it without a check.
				return ModelObject as TlToolMill;
			}
		}

		/// <summary>
		/// Gets the tool OpParams object
		/// </summary>
		protected TlOpParams OpParameters
		{
			get
			{
				return ToolMillModelObject.TlOpParams;
			}
		}

		/// <summary>
		/// Gets the rounding constant
		/// </summary>
		protected int RoundingConstant
		{
			get
			{
				// Display rounding uses 6 decimals for metric and 5 for inch. This is the opposite
				// of GetRoundingConstant, which uses 5 for metric and 6 for inch.
				return IsMetric ? 6 : 5;
			}
		}

		/// <summary>
		/// Generates a profile from the TlProfile data in the TlToolProfile object
		/// </summary>
		public void GenerateProfile()
		{
			if (Entity is TlToolMill model)
			{
				// The flag tells the generator whether stored profile data exists. The model is
				// passed by ref, so the generator may replace it.
				var newProf = ProfileGenerator.GenerateToolProfileModel(ref model, model.TlProfileDatas.Count > 0);
				if (newProf is InvalidToolException)
				{
					// A message of "-1" is replaced by the UnknownError code before it is shown.
					if ((newProf as InvalidToolException).Message == "-1")
						newProf = new InvalidToolException(InvalidToolCode.UnknownError);
					badProfileMsg = (newProf as InvalidToolException).Message;
					// A failed generation keeps the last good profile and marks the tool invalid.
					IsValid = false;
				}
				else
				{
					profile = newProf as ToolProfile;
					badProfileMsg = string.Empty;
					IsValid = true;
				}
			}
		}

		/// <summary>
		/// Updates the current viewmodel property values with the bounding box dimensions
		/// </summary>
		/// <param name="diameter"></param>
		/// <param name="length"></param>
		public void UpdateValuesFromBoundingBox(double diameter, double length)
		{
			DoUpdateValuesFromBoundingBox(diameter, length);
		}

		/// <summary>
		/// Updates the current viewmodel property values with the cutting bounding box dimensions
		/// </summary>
		/// <param name="diameter"></param>
		/// <param name="length"></param>
		public void UpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength)
		{
			DoUpdateValuesFromBoundingBox(diameter, length, cutDiameter, cutLength);
		}

		/// <summary>
		/// Updates the current viewmodel property values based on the imported tool's profile
		/// </summary>
		/// <param name="profileParams">the imported tool's profile</param>
		public void UpdateValuesFromProfileParams(ToolProfileParams profileParams)
		{
			DoUpdateValuesFromProfileParams(profileParams);
		}

		/// <summary>
		/// Gets the pfofile params from the model object
		/// </summary>
		/// <returns></returns>
		public ToolProfileParams GetProfileParams()
		{
			return ToolMillModelObject.GetProfileParams();
		}

		/// <summary>
		/// Gets the rounded value using the unit dependent rounding constant
		/// </summary>
		/// <param name="value"></param>
		/// <param name="importRounding"></param>
		/// <returns></returns>
		protected double GetRoundedValue(double value, bool importRounding = false)
		{
			return Math.Round(value, GetRoundingConstant(importRounding));
		}

		/// <summary>
		/// Import rounding uses 3 decimals for metric and 4 for inch. Otherwise it uses 5 for
		/// metric and 6 for inch.
		/// </summary>
		protected int GetRoundingConstant(bool importRounding = false)
		{
			int decimalCount;

			//special handling for tool imports: different rounding requirements
			//this is a little messy, but more efficient than creating a whole new rounding sub for importRounding
			if (importRounding == true)
			{
				//currently different from shared rounding constant
				decimalCount = IsMetric ? 3 : 4;
			}
			else
			{
				decimalCount = IsMetric ? 5 : 6;
			}

			return decimalCount;
		}

		/// <summary>
		/// Creates the business logic's name from the given data
		/// </summary>
		/// <returns></returns>
		protected override string CreateAutoGeneratedName()
		{
			// The diameter is formatted with the invariant culture, so the decimal separator does
			// not depend on the user's locale.
			return string.Format(CultureInfo.InvariantCulture,
				TlToolViewModelStrings.Tool_Name,
				GetRoundedValue(OverallDiameter), MCToolType.ToDescription(", "));
		}

		/// <summary>
		/// Checks to see if the given name matches the format it would take if it were created by the business logic
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		protected override bool IsAutoGeneratedName(string name)
		{
			return CreateAutoGeneratedName() == name;
		}

		/// <summary>
		/// Gets the number of flutes of the tool, used when calculating feedrate
		/// Split from FluteCount to allow derived tools to modify
		/// </summary>
		/// <returns></returns>
		protected virtual int GetCalculationNumFlutes()
		{
			return FluteCount;
		}

		/// <summary>
		/// Calculates the feedrate for the tool
		/// </summary>
		/// <param name="fpt"></param>
		/// <returns></returns>
		protected virtual double CalculateFeedRate(double spindleSpeed, double fpt)
		{
			// Feed = |rpm| * fpt * flutes. Example: 2000 rpm, 0.002 per tooth and 4 flutes give
			// 16. Derived tools can change the flute count used here by overriding
			// GetCalculationNumFlutes.
			return Math.Abs(spindleSpeed) * fpt * GetCalculationNumFlutes();
		}

		/// <summary>
		/// Calculates the spindle speed for the given sfm
		/// </summary>
		/// <param name="sfm"></param>
		/// <returns></returns>
		protected virtual int CalculateSpindleSpeed(double sfm)
		{
			if (OverallDiameter < 5e-05)
				return 0;

			// Inverse of CalculateSfm with the same constants, rounded to whole rpm. Example,
			// inch: sfm 300 on a 0.5 diameter gives 3.82 * 300 / 0.5 = 2292. Diameters below 5e-05
			// return 0 instead of dividing by a near-zero value.
			return Convert.ToInt32(Math.Round(((IsMetric ? 318.3 : 3.82) * sfm) / OverallDiameter));
		}

		/// <summary>
		/// Calculates the fpt for the tool
		/// </summary>
		/// <returns></returns>
		protected virtual double CalculateFpt()
		{
			double value = 0;
			// The divisor is flutes times the absolute spindle speed. When it is zero or negative,
			// for example with no flutes or a stopped spindle, fpt is reported as 0 rather than
			// dividing by zero.
			var divisor = GetCalculationNumFlutes() * SpindleSpeed;
			if (divisor > 0)
				value = FeedRate / divisor;

			return value;
		}

		/// <summary>
		/// Calculates the sfm for the given parameters
		/// </summary>
		/// <returns></returns>
		protected double CalculateSfm()
		{
			// SpindleSpeed is the absolute value, so the result is never negative for a
			// non-negative diameter, whatever the spindle direction. Example, inch: 2292 rpm on a
			// 0.5 diameter gives 2292 * 0.5 / 3.82 = 300.
			var unitConversionFactor = (IsMetric) ? 318.3 : 3.82; //Convert RPM to FPM for English Units/ RPM for Metric

			return SpindleSpeed * OverallDiameter / unitConversionFactor;
		}

		/// <summary>
		/// Sets the spindle speed property
		/// </summary>
		/// <param name="value"></param>
		protected void SetSpindleSpeedValue(int value)
		{
			//set the sign depending on the spindledir
			int sign = SpindleDir == SpindleDirectionList.CounterClockwise ? -1 : 1;
			// The stored spindle speed carries the direction as its sign: negative for
			// counter-clockwise, positive otherwise. Every write of the speed should go through
			// here, or the sign stops matching SpindleDir.
			OpParameters.SpindleSpeed = Math.Abs(value) * sign;
		}

		/// <summary>
		/// The internal method for doing the update of the tool's values
		/// </summary>
		protected virtual void DoUpdateValuesFromBoundingBox(double diameter, double length)
		{
			// Without cutting dimensions, the cut diameter equals the full diameter and the cut
			// length is one third of the length, rounded. Example: length 3.0 gives a cut length
			// of 1.
			DoUpdateValuesFromBoundingBox(diameter, length, diameter, Math.Round(length / 3, GetRoundingConstant()));
		}

		/// <summary>
		/// The internal method for doing the update of the tool's values
		/// </summary>
		protected virtual void DoUpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength)
		{
			// Assignments go through the property setters, so recalculation of speed and feed,
			// dirty flags and change notifications all happen. The setters for nullable geometry
			// values ignore the assignment while the stored value is null, so those fields stay
			// unset.
			OverallDiameter = cutDiameter;
			ShoulderDiameter = diameter;
			ArborDiameter = diameter;
			CuttingDepth = cutLength;
			// OverallLength is set before ShoulderLength, so the type-specific shoulder clamp in
			// the OverallLength setter is then overwritten by cutLength.
			OverallLength = length;
			ShoulderLength = cutLength;
			ShankType = ShankTypeList.Straight;
			TaperLength = 0;
			NeckDiameter = diameter;
		}

		/// <summary>
		/// The internal method for doing the update of the tool's values
		/// </summary>
		/// <param name="profileParams"></param>
		protected virtual void DoUpdateValuesFromProfileParams(ToolProfileParams profileParams)
		{
			// Import values are rounded to 3 decimals for metric or 4 for inch before assignment.
			// CuttingDepth is set before OverallDiameter, and ShoulderLength after OverallLength,
			// so the later assignments override any clamping done by the earlier setters.
			OverallLength = GetRoundedValue(profileParams.ToolLength, true);
			CuttingDepth = GetRoundedValue(profileParams.FluteLength, true);
			OverallDiameter = GetRoundedValue(profileParams.PrimaryDiameter, true);
			ShankType = profileParams.ShankType;
			NeckDiameter = GetRoundedValue(profileParams.NeckDiameter, true);
			TaperLength = GetRoundedValue(profileParams.TaperLength, true);
			ShoulderDiameter = GetRoundedValue(profileParams.ShoulderDiameter, true);
			ShoulderLength = GetRoundedValue(profileParams.ShoulderLength, true);
			ArborDiameter = GetRoundedValue(profileParams.ArborDiameter, true);
		}
	}
}
