/*
 * Defines an Entity Framework entity for end-mill-style tools that adds tip diameter, taper angle,
 * radius type, corner radius and chamfer length to the inherited mill data. Each of these five
 * values is nullable, and its setter reports the change before and after a validated assignment. A
 * navigation property and its reference object reach a related TlToolSlotMill through the
 * relationship manager. Constructors fill in neutral defaults, copy another end mill, or choose
 * metric or inch starting dimensions by tool type. DeepCopy and CopyFrom copy these fields on top
 * of the base copy, and GetProfileParams passes them to the profile parameters built by the base
 * class, turning nulls into zero.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{
	[Serializable, EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlToolEndmill")]
	[KnownType(typeof(TlToolSlotMill))]
	[DataContract(IsReference = true)]
	public class TlToolEndmill : TlToolMill
	{
		/// <summary>
		/// The five private backing fields are assigned only inside the property setters in this
		/// class, so every write, including those from the constructors, raises change
		/// notifications.
		/// </summary>
		private double? _TipDiameter;

		private double? _TaperAngle;

		/// <summary>
		/// Holds a CornerTypeList value as an int so it can be stored as a nullable integer column,
		/// and GetProfileParams casts it back.
		/// </summary>
		private int? _TlRadiusType;

		private double? _CornerRadius;

		private double? _ChamferLength;

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public double? TipDiameter
		{
			get
			{
				return this._TipDiameter;
			}
			set
			{
				// Changing is reported before the field is replaced and Changed after it, so
				// change tracking can see the old value and then the new one; swapping the order
				// or skipping either call would hide the edit.
				this.ReportPropertyChanging("TipDiameter");
				this._TipDiameter = StructuralObject.SetValidValue(value, "TipDiameter");
				this.ReportPropertyChanged("TipDiameter");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public double? TaperAngle
		{
			get
			{
				return this._TaperAngle;
			}
			set
			{
				this.ReportPropertyChanging("TaperAngle");
				this._TaperAngle = StructuralObject.SetValidValue(value, "TaperAngle");
				this.ReportPropertyChanged("TaperAngle");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public int? TlRadiusType
		{
			get
			{
				return this._TlRadiusType;
			}
			set
			{
				this.ReportPropertyChanging("TlRadiusType");
				this._TlRadiusType = StructuralObject.SetValidValue(value, "TlRadiusType");
				this.ReportPropertyChanged("TlRadiusType");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public double? CornerRadius
		{
			get
			{
				return this._CornerRadius;
			}
			set
			{
				this.ReportPropertyChanging("CornerRadius");
				this._CornerRadius = StructuralObject.SetValidValue(value, "CornerRadius");
				this.ReportPropertyChanged("CornerRadius");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public double? ChamferLength
		{
			get
			{
				return this._ChamferLength;
			}
			set
			{
				this.ReportPropertyChanging("ChamferLength");
				this._ChamferLength = StructuralObject.SetValidValue(value, "ChamferLength");
				this.ReportPropertyChanged("ChamferLength");
			}
		}

		/// <summary>
		/// Reads and writes the Value of the FK_TlToolSlotMill_0_0 reference, so getting it returns
		/// null when nothing is related and setting it replaces the related slot mill.
		/// </summary>
		[DataMember, XmlIgnore, SoapIgnore, EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlToolSlotMill_0_0", "TlToolSlotMill")]
		public TlToolSlotMill TlToolSlotMill
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolSlotMill>("ToolDatabaseModel.FK_TlToolSlotMill_0_0", "TlToolSlotMill").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolSlotMill>("ToolDatabaseModel.FK_TlToolSlotMill_0_0", "TlToolSlotMill").Value = value;
			}
		}

		/// <summary>
		/// The setter ignores null and attaches a non-null reference with
		/// InitializeRelatedReference, so assigning null never detaches the existing relationship.
		/// </summary>
		[DataMember, Browsable(false)]
		public EntityReference<TlToolSlotMill> TlToolSlotMillReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolSlotMill>("ToolDatabaseModel.FK_TlToolSlotMill_0_0", "TlToolSlotMill");
			}
			set
			{
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolSlotMill>("ToolDatabaseModel.FK_TlToolSlotMill_0_0", "TlToolSlotMill", value);
				}
			}
		}

		/// <summary>
		/// Sets neutral defaults: zero corner radius with NoCornerRadius, a 38 degree helix, a 180
		/// degree taper, and zero tip diameter and chamfer length. The factory method below uses
		/// this constructor.
		/// </summary>
		public TlToolEndmill()
		{
			this.CornerRadius = 0.0;
			this.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
			this.HelixAngle = new double?(38.0);
			this.TipDiameter = 0.0;
			this.TaperAngle = new double?(180.0);
			this.ChamferLength = 0.0;
		}

		/// <summary>
		/// The base constructor runs first, then the defaults shared by all types are applied, and
		/// the switch overrides them for each tool type.
		/// </summary>
		public TlToolEndmill(ToolTypeList type, bool metric) : base(type, metric)
		{
			this.HelixAngle = new double?(38.0);
			this.TlHelixType = new int?(1);
			this.TipDiameter = 0.0;
			this.TaperAngle = new double?(180.0);
			this.ChamferLength = 0.0;
			// Milling operation parameters are built from the same type and unit flag, and their
			// ID is copied into TlOpParamsID so the foreign key matches the attached object.
			this.TlOpParams = new TlMillingOpParams(type, metric);
			this.TlOpParamsID = new Guid?(this.TlOpParams.ID);
			// Each case picks millimetre or inch values with the metric flag and returns at once.
			// For example, FlatEndmill gets a 75 overall length and 10 diameter when metric, and 4
			// and 0.5 otherwise. A type with no case keeps only the shared defaults, and its
			// CornerRadius and TlRadiusType stay null.
			switch (type)
			{
				case ToolTypeList.FlatEndmill:
					this.OverallLength = new double?((double)(metric ? 75 : 4));
					this.ShoulderLength = new double?((double)(metric ? 25 : 1.2));
					this.CuttingDepth = new double?((double)(metric ? 25 : 1));
					this.OverallDiameter = new double?((double)(metric ? 10 : 0.5));
					this.ArborDiameter = new double?((double)(metric ? 10 : 0.5));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 10 : 0.5));
					this.CornerRadius = 0.0;
					this.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
					this.NeckDiameter = new double?((double)(metric ? 10 : 0.5));
					return;
				// The corner radius is half the overall diameter (6 of 12, or 0.25 of 0.5), which
				// gives a full-radius ball tip.
				case ToolTypeList.SphericalBallNosedEndmill:
					this.OverallLength = new double?((double)(metric ? 100 : 4));
					this.ShoulderLength = new double?((double)(metric ? 30 : 1.2));
					this.CuttingDepth = new double?((double)(metric ? 25 : 1));
					this.OverallDiameter = new double?((double)(metric ? 12 : 0.5));
					this.ArborDiameter = new double?((double)(metric ? 12 : 0.5));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 12 : 0.5));
					this.CornerRadius = new double?((double)(metric ? 6 : 0.25));
					this.TlRadiusType = (int)CornerTypeList.FullRadius;
					this.NeckDiameter = new double?((double)(metric ? 12 : 0.5));
					return;
				case ToolTypeList.EndmillChamfer:
					this.OverallLength = new double?((double)(metric ? 75 : 3));
					this.ShoulderLength = new double?((double)(metric ? 30 : 1.2));
					this.CuttingDepth = new double?((double)(metric ? 25 : 1));
					this.OverallDiameter = new double?((double)(metric ? 25 : 1));
					this.ArborDiameter = new double?((double)(metric ? 12 : 0.5));
					this.NeckDiameter = new double?((double)(metric ? 12 : 0.5));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 25 : 1));
					// The chamfer tool starts from a small flat tip of 2.5 or 0.1, and the 45
					// degree taper widens it toward the overall diameter of 25 or 1.
					this.TipDiameter = new double?((double)(metric ? 2.5 : 0.1));
					this.TaperAngle = new double?(45.0);
					this.CornerRadius = 0.0;
					this.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
					return;
				case ToolTypeList.FaceMill:
					this.OverallLength = new double?((double)(metric ? 50 : 2));
					this.ShoulderLength = new double?((double)(metric ? 18 : 0.75));
					this.CuttingDepth = new double?((double)(metric ? 5 : 0.25));
					this.OverallDiameter = new double?((double)(metric ? 40 : 1.5));
					this.NeckDiameter = new double?((double)(metric ? 12 : 0.5));
					this.ArborDiameter = new double?((double)(metric ? 12 : 0.5));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 50 : 2));
					// The face mill uses the CornerChamfer type with a zero corner radius, its
					// chamfer length stays at the shared default of zero, and its tip diameter
					// equals its shoulder diameter of 50 or 2.
					this.TipDiameter = new double?((double)(metric ? 50 : 2));
					this.CornerRadius = 0.0;
					this.TlRadiusType = (int)CornerTypeList.CornerChamfer;
					this.TaperAngle = new double?(45.0);
					return;
				case ToolTypeList.RoundoverTool:
					this.OverallLength = new double?((double)(metric ? 75 : 2));
					this.ShoulderLength = new double?((double)(metric ? 18 : 0.625));
					this.CuttingDepth = new double?((double)(metric ? 6 : 0.25));
					this.OverallDiameter = new double?((double)(metric ? 6 : 0.25));
					this.ArborDiameter = new double?((double)(metric ? 10 : 0.375));
					this.NeckDiameter = new double?((double)(metric ? 10 : 0.375));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 20 : 0.75));
					this.CornerRadius = new double?((double)(metric ? 6 : 0.25));
					this.TlRadiusType = (int)CornerTypeList.CornerRoundover;
					return;
				case ToolTypeList.DovetailCutter:
					this.OverallLength = new double?((double)(metric ? 60 : 2.125));
					this.ShoulderLength = new double?((double)(metric ? 15 : 0.5));
					this.CuttingDepth = new double?((double)(metric ? 10 : 0.375));
					this.OverallDiameter = new double?((double)(metric ? 20 : 0.75));
					this.ArborDiameter = new double?((double)(metric ? 10 : 0.375));
					this.NeckDiameter = new double?((double)(metric ? 10 : 0.375));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 8.453 : 0.317));
					this.CornerRadius = 0.0;
					this.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
					this.TaperAngle = new double?(30.0);
					return;
				case ToolTypeList.TaperedEndmill:
					this.OverallLength = new double?((double)(metric ? 200 : 6));
					this.ShoulderLength = new double?((double)(metric ? 40 : 1.5));
					this.CuttingDepth = new double?((double)(metric ? 40 : 1.5));
					// The tapered end mill starts with an overall diameter of 6 or 0.218, smaller
					// than its arbor diameter of 20 or 0.75, and its taper angle is 10 degrees.
					this.OverallDiameter = new double?((double)(metric ? 6 : 0.218));
					this.ArborDiameter = new double?((double)(metric ? 20 : 0.75));
					this.NeckDiameter = new double?((double)(metric ? 20 : 0.75));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 20 : 0.75));
					this.CornerRadius = 0.0;
					this.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
					this.TaperAngle = new double?(10.0);
					return;
				// The lollipop cutter gets a corner radius of 12.5 or 0.5, half its overall
				// diameter of 25 or 1, and it is the only case that sets TaperLength and
				// TlShankType.
				case ToolTypeList.LollipopCutter:
					this.OverallLength = new double?((double)(metric ? 200 : 5));
					this.ShoulderLength = new double?((double)(metric ? 75 : 1.25));
					this.CuttingDepth = new double?((double)(metric ? 18 : 0.75));
					this.OverallDiameter = new double?((double)(metric ? 25 : 1));
					this.ArborDiameter = new double?((double)(metric ? 25 : 0.75));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 12 : 0.5));
					this.TaperLength = new double?((double)(metric ? 71.438 : 1.4288));
					this.CornerRadius = new double?((double)(metric ? 12.5 : 0.5));
					this.TlRadiusType = (int)CornerTypeList.FullRadius;
					this.TaperAngle = new double?(45.0);
					this.TlShankType = 1;
					this.NeckDiameter = new double?((double)(metric ? 12 : 0.5));
					return;
				case ToolTypeList.BullNosedEndmill:
					this.OverallLength = new double?((double)(metric ? 100 : 3));
					this.ShoulderLength = new double?((double)(metric ? 25 : 1.2));
					this.CuttingDepth = new double?((double)(metric ? 25 : 1));
					this.OverallDiameter = new double?((double)(metric ? 12 : 0.5));
					this.ArborDiameter = new double?((double)(metric ? 12 : 0.5));
					this.FluteCount = new int?(4);
					this.ShoulderDiameter = new double?((double)(metric ? 12 : 0.5));
					this.CornerRadius = new double?((double)(metric ? 3 : 0.125));
					this.TlRadiusType = (int)CornerTypeList.CornerRadius;
					this.NeckDiameter = new double?((double)(metric ? 12 : 0.5));
					return;
				// The engraving bit has one flute, a very small tip of 0.2 or 0.002, and a 15
				// degree taper.
				case ToolTypeList.EngravingBit:
					this.OverallLength = new double?((double)(metric ? 50 : 2));
					this.ShoulderLength = new double?((double)(metric ? 50 : 1.2));
					this.CuttingDepth = new double?((double)(metric ? 10 : 0.437));
					this.OverallDiameter = new double?((double)(metric ? 6 : 0.25));
					this.ArborDiameter = new double?((double)(metric ? 6 : 0.25));
					this.NeckDiameter = new double?((double)(metric ? 6 : 0.25));
					this.FluteCount = new int?(1);
					this.ShoulderDiameter = new double?((double)(metric ? 6 : 0.25));
					this.TipDiameter = new double?((double)(metric ? 0.2 : 0.002));
					this.CornerRadius = 0.0;
					this.TlRadiusType = (int)CornerTypeList.NoCornerRadius;
					this.TaperAngle = new double?(15.0);
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// The base copy constructor copies the inherited data, and then the five end-mill scalars
		/// are copied. The slot-mill relationship is not copied here.
		/// </summary>
		public TlToolEndmill(TlToolEndmill tool) : base(tool)
		{
			this.CornerRadius = tool.CornerRadius;
			this.TlRadiusType = tool.TlRadiusType;
			this.TaperAngle = tool.TaperAngle;
			this.TipDiameter = tool.TipDiameter;
			this.ChamferLength = tool.ChamferLength;
		}

		/// <summary>
		/// Builds the copy with the copy constructor above, so the result holds this object's base
		/// and end-mill scalar values.
		/// </summary>
		public override TlAssemblyItem DeepCopy()
		{
			return new TlToolEndmill(this);
		}

		/// <summary>
		/// The base part is always copied. The end-mill fields are copied only when the item is a
		/// TlToolEndmill or a subclass of it; otherwise they keep their current values.
		/// </summary>
		public override void CopyFrom(TlAssemblyItem item)
		{
			base.CopyFrom(item);
			TlToolEndmill tlToolEndmill = item as TlToolEndmill;
			if (tlToolEndmill != null)
			{
				this.CornerRadius = tlToolEndmill.CornerRadius;
				this.TlRadiusType = tlToolEndmill.TlRadiusType;
				this.TaperAngle = tlToolEndmill.TaperAngle;
				this.TipDiameter = tlToolEndmill.TipDiameter;
				this.ChamferLength = tlToolEndmill.ChamferLength;
			}
		}

		/// <summary>
		/// Null values become zero. For example, a null TaperAngle gives an Angle1 of 0 instead of
		/// the 180 degrees the constructors set, and a null TlRadiusType becomes CornerTypeList
		/// value 0.
		/// </summary>
		public override ToolProfileParams GetProfileParams()
		{
			ToolProfileParams profileParams = base.GetProfileParams();
			profileParams.CornerRadius1 = this.CornerRadius.GetValueOrDefault(0.0);
			profileParams.Angle1 = this.TaperAngle.GetValueOrDefault(0.0);
			profileParams.SecondaryDiameter = this.TipDiameter.GetValueOrDefault(0.0);
			profileParams.ChamferLength1 = this.ChamferLength.GetValueOrDefault(0.0);
			profileParams.CornerType = (CornerTypeList)this.TlRadiusType.GetValueOrDefault(0);
			return profileParams;
		}

		/// <summary>
		/// The object initializer runs after the parameterless constructor, so the returned entity
		/// keeps those defaults and also gets its key and the four connection and collection IDs.
		/// </summary>
		public static TlToolEndmill CreateTlToolEndmill(Guid id, Guid machineSideConnectionID, Guid workpieceSideConnectionMapID, Guid tlGraphicsFileCollectionID, Guid tlAccessoryCollectionID)
		{
			return new TlToolEndmill
			{
				ID = id,
				MachineSideConnectionID = machineSideConnectionID,
				WorkpieceSideConnectionMapID = workpieceSideConnectionMapID,
				TlGraphicsFileCollectionID = tlGraphicsFileCollectionID,
				TlAccessoryCollectionID = tlAccessoryCollectionID
			};
		}
	}
}
