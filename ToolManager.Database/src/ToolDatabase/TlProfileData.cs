/*
 * Stores one segment of a tool profile as an Entity Framework entity keyed by ItemID and Segment,
 * and answers geometry questions about that segment. A segment whose Type equals ShapeType.Line
 * runs from (x0, y0) to (x1, y1). Any other Type, null included, is treated as an arc centred on
 * (x0, y0), with radius, StartAngle and SweepAngle in radians. The public GetMin/GetMax and
 * GetEndpoint methods branch on IsALineSegment and hand off to private line or arc helpers, which
 * share GetEndAngle, IncludesAngle and GetArcPoint. Property setters report every change to the
 * entity's change tracking, and the parent TlAssemblyItem is reached through the relationship
 * manager.
 */
namespace ToolManager.Database.ToolDatabase
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using static System.Math;
    using ToolManager.Enumerations;

    [Serializable]
    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlProfileData")]
    [DataContract(IsReference = true)]
    public class TlProfileData : EntityObject
    {
        /// <summary>
        /// Backing fields for the scalar properties below; the geometry methods read them only
        /// through those properties.
        /// </summary>
        private global::System.Guid _ItemID;
        private int _Segment;
        private global::System.Nullable<int> _Type;
        private global::System.Nullable<int> _Color;
        private global::System.Nullable<double> _x0;
        private global::System.Nullable<double> _y0;
        private global::System.Nullable<double> _x1;
        private global::System.Nullable<double> _y1;
        private global::System.Nullable<double> _radius;
        private global::System.Nullable<double> _StartAngle;
        private global::System.Nullable<double> _SweepAngle;
        #region Constructors
        /// <summary>
        /// Leaves every field at its default, so Type is null and the geometry methods treat the
        /// segment as an arc.
        /// </summary>
        public TlProfileData()
        {
        }
        /// <summary>
        /// Builds a default vertical line: from (10, 0) to (10, 10) in metric units, otherwise from
        /// (1, 0) to (1, 1). ItemID and Segment keep their defaults (empty Guid and 0), so the
        /// caller must assign both before the entity has a distinct key.
        /// </summary>
        public TlProfileData(bool isMetric)
        {
            y0 = 0;
            y1 = isMetric ? 10 : 1;
            x1 = isMetric ? 10 : 1;
            x0 = isMetric ? 10 : 1;
            Type = (int)ShapeType.Line;
            Color = 0; 
            radius = 0;
            StartAngle = 0;
            SweepAngle = 0;
        }
        /// <summary>
        /// Copies every scalar, the key properties included, so the copy has the same ItemID and
        /// Segment as data; the TlAssemblyItem relationship is not copied.
        /// </summary>
        public TlProfileData(TlProfileData data)
        {
            ItemID = data.ItemID;
            Type = data.Type;
            Segment = data.Segment;
            Color = data.Color;
            StartAngle = data.StartAngle;
            SweepAngle = data.SweepAngle;
            radius = data.radius;
            x0 = data.x0;
            x1 = data.x1;
            y0 = data.y0;
            y1 = data.y1;
        }

        /// <summary>
        /// Virtual so a derived entity can return its own type; the work is done by the copy
        /// constructor.
        /// </summary>
        public virtual TlProfileData DeepCopy()
        {
            return new TlProfileData(this);
        }
        public bool IsALineSegment()
        {
            return Type == (int)ShapeType.Line;
        }
        public bool IsAnArcSegment()
        {
            return Type == (int)ShapeType.Arc;
        }
        /// <summary>
        /// A line returns the larger endpoint y. Anything that is not a line, including a null
        /// Type, goes to the arc calculation; the other three extent methods branch the same way.
        /// </summary>
        public double GetMaxY()
        {
            if (!IsALineSegment())
            {
                return GetMaxYOfArc();
            }
            else
            {
                return GetMaxYOfLine();
            }
        }
        public double GetMinY()
        {
            if (!IsALineSegment())
            {
                return GetMinYOfArc();
            }
            else
            {
                return GetMinYOfLine();
            }
        }
        public double GetMaxX()
        {
            if (!IsALineSegment())
            {
                return GetMaxXOfArc();
            }
            else
            {
                return GetMaxXOfLine();
            }
        }
        public double GetMinX()
        {
            if (!IsALineSegment())
            {
                return GetMinXOfArc();
            }
            else
            {
                return GetMinXOfLine();
            }
        }
        /// <summary>
        /// For an arc, the first endpoint is the point on the circle at StartAngle, and
        /// GetEndpoint2 uses the wrapped end angle; null coordinates count as 0.
        /// </summary>
        public Tuple<double, double> GetEndpoint1()
        {
            if (!IsALineSegment())
            {
                return GetArcPoint(StartAngle ?? 0);
            }
            else
            {
                return new Tuple<double, double>(x0 ?? 0, y0 ?? 0);
            }
        }
        public Tuple<double, double> GetEndpoint2()
        {
            if (!IsALineSegment())
            {
                return GetArcPoint(GetEndAngle());
            }
            else
            {
                return new Tuple<double, double>(x1 ?? 0, y1 ?? 0);
            }
        }

        /// <summary>
        /// The top of a circle lies at angle π/2, so if the sweep covers it, the maximum is the
        /// centre y plus the radius; otherwise the extreme must be one of the two endpoints.
        /// Example: centre (0, 0), radius 2, start 0 and sweep π cover π/2 and return 2; with sweep
        /// π/4 it returns max(0, 2·sin(π/4)) ≈ 1.414.
        /// </summary>
        private double GetMaxYOfArc()
        {
            double startY;

            if (IncludesAngle(PI / 2))
            {
                // ?? binds more loosely than +, so a null y0 or radius makes the whole sum null
                // and the result 0, not y0.
                return y0 + radius ?? 0;
            }
            else
            {
                startY = y0 + Sin(StartAngle ?? 0) * radius ?? 0;
            }
            double endY = y0 + Sin(GetEndAngle()) * radius ?? 0;
            return Max(startY, endY);
        }
        private double GetMaxYOfLine()
        {
            return Max(y0 ?? 0, y1 ?? 0);
        }
        /// <summary>
        /// Mirrors GetMaxYOfArc, with the bottom of the circle at 3π/2.
        /// </summary>
        private double GetMinYOfArc()
        {
            double startY;
            if (IncludesAngle(3 * PI / 2))
            {
                return y0 - radius ?? 0;
            }
            else
            {
                startY = y0 + Sin(StartAngle ?? 0) * radius ?? 0;
            }
            double endY = y0 + Sin(GetEndAngle()) * radius ?? 0;
            return Min(startY, endY);
        }
        private double GetMinYOfLine()
        {
            return Min(y0 ?? 0, y1 ?? 0);
        }
        /// <summary>
        /// The rightmost point is at angle 0. Because IncludesAngle wraps differences, an arc from
        /// 3π/2 sweeping π also counts as crossing it.
        /// </summary>
        private double GetMaxXOfArc()
        {
            double startX;
            if (IncludesAngle(0))
            {
                return x0 + radius ?? 0;
            }
            else
            {
                startX = x0 + Cos(StartAngle ?? 0) * radius ?? 0;
            }
            double endX = x0 + Cos(GetEndAngle()) * radius ?? 0;
            return Max(startX, endX);
        }

        private double GetMaxXOfLine()
        {
            return Max(x0 ?? 0, x1 ?? 0);
        }
        /// <summary>
        /// The leftmost point of the circle is at π; otherwise the smaller endpoint x wins.
        /// </summary>
        private double GetMinXOfArc()
        {
            if (IncludesAngle(PI))
            {
                return x0 - radius ?? 0;
            }
            double startX = x0 + Cos(StartAngle ?? 0) * radius ?? 0;
            double endX = x0 + Cos(GetEndAngle()) * radius ?? 0;
            return Min(startX, endX);
        }
        private double GetMinXOfLine()
        {
            return Min(x0 ?? 0, x1 ?? 0);
        }
        /// <summary>
        /// Adds start and sweep (0 if either is null) and wraps the sum into 0 to 2π, with 2π
        /// itself kept. Example: start 3π/2 with sweep π gives 5π/2, reduced to π/2; start 0 with
        /// sweep -π/2 gives -π/2, raised to 3π/2.
        /// </summary>
        private double GetEndAngle()
        {
            double endAngle = StartAngle + SweepAngle ?? 0; 
            while (endAngle > 2 * PI)
            {
                endAngle -= 2 * PI;
            }
            while (endAngle < 0)
            {
                endAngle += 2 * PI;
            }
            return endAngle;
        }
        /// <summary>
        /// Decides whether the arc passes through targetAngle by measuring the angle from the start
        /// in the sweep's direction: increasing angle for a non-negative sweep, decreasing for a
        /// negative one. Example: start π/2, sweep -π, target 0 gives a difference of π/2, which is
        /// below π, so the result is true.
        /// </summary>
        private bool IncludesAngle(double targetAngle)
        {
            double sweepAngle = SweepAngle ?? 0;
            double startAngle = StartAngle ?? 0;
            // The test uses the nullable SweepAngle, so a null sweep takes the decreasing branch.
            // The local sweepAngle is then 0, so only a target equal to the start matches.
            double difference = SweepAngle >= 0 ? targetAngle - startAngle : startAngle - targetAngle;
            // Only negative differences are wrapped, by adding 2π until the value is non-negative;
            // for example, target 0 measured from start 3π/2 becomes π/2.
            while (difference < 0)
            {
                difference += 2 * PI;
            }
            // A target lying at the far end of the arc, within 5E-05 radians, still counts as
            // included, so rounding in stored angles does not drop an extreme that sits on an
            // endpoint.
            return Abs(sweepAngle) > difference || Abs(Abs(sweepAngle) - difference) < 5E-05;
        }
        /// <summary>
        /// Returns the point on the circle of the given radius around (x0, y0) at angle theta; null
        /// values count as 0.
        /// </summary>
        private Tuple<double, double> GetArcPoint(double theta)
        {
            double x = Cos(theta) * (radius ?? 0) + (x0 ?? 0);
            double y = Sin(theta) * (radius ?? 0) + (y0 ?? 0);
            return new Tuple<double, double>(x, y);
        }
        #endregion
        #region Factory Method
        /// <summary>
        /// Create a new TlProfileData object.
        /// </summary>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        /// <param name="segment">Initial value of the Segment property.</param>
        public static TlProfileData CreateTlProfileData(global::System.Guid itemID, int segment)
        {
            TlProfileData tlProfileData = new TlProfileData();
            tlProfileData.ItemID = itemID;
            tlProfileData.Segment = segment;
            return tlProfileData;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// ItemID and Segment together form the entity key.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                // The key setters report a change only when the value differs; the other setters
                // report on every assignment, even of the same value.
                if (_ItemID != value)
                {
                    // ReportPropertyChanging and ReportPropertyChanged bracket the assignment so
                    // the entity's change tracking records the new value.
                    ReportPropertyChanging("ItemID");
                    _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                    ReportPropertyChanged("ItemID");
                }
            }
        }
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public int Segment
        {
            get
            {
                return _Segment;
            }
            set
            {
                if (_Segment != value)
                {
                    ReportPropertyChanging("Segment");
                    _Segment = StructuralObject.SetValidValue(value, "Segment");
                    ReportPropertyChanged("Segment");
                }
            }
        }
        /// <summary>
        /// Holds a ShapeType value as an int; only ShapeType.Line selects line geometry.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> Color
        {
            get
            {
                return _Color;
            }
            set
            {
                ReportPropertyChanging("Color");
                _Color = StructuralObject.SetValidValue(value, "Color");
                ReportPropertyChanged("Color");
            }
        }
        /// <summary>
        /// x0 and y0 are a line's first endpoint or an arc's centre; x1 and y1 are read only for
        /// lines.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> x0
        {
            get
            {
                return _x0;
            }
            set
            {
                ReportPropertyChanging("x0");
                _x0 = StructuralObject.SetValidValue(value, "x0");
                ReportPropertyChanged("x0");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> y0
        {
            get
            {
                return _y0;
            }
            set
            {
                ReportPropertyChanging("y0");
                _y0 = StructuralObject.SetValidValue(value, "y0");
                ReportPropertyChanged("y0");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> x1
        {
            get
            {
                return _x1;
            }
            set
            {
                ReportPropertyChanging("x1");
                _x1 = StructuralObject.SetValidValue(value, "x1");
                ReportPropertyChanged("x1");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> y1
        {
            get
            {
                return _y1;
            }
            set
            {
                ReportPropertyChanging("y1");
                _y1 = StructuralObject.SetValidValue(value, "y1");
                ReportPropertyChanged("y1");
            }
        }
        /// <summary>
        /// Used only by arcs; a null radius makes the arc extents 0 and puts arc points at the
        /// centre.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> radius
        {
            get
            {
                return _radius;
            }
            set
            {
                ReportPropertyChanging("radius");
                _radius = StructuralObject.SetValidValue(value, "radius");
                ReportPropertyChanged("radius");
            }
        }
        /// <summary>
        /// Treated as radians, since the geometry passes it to Sin and Cos and compares it with
        /// multiples of PI. A negative SweepAngle runs toward decreasing angles.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> StartAngle
        {
            get
            {
                return _StartAngle;
            }
            set
            {
                ReportPropertyChanging("StartAngle");
                _StartAngle = StructuralObject.SetValidValue(value, "StartAngle");
                ReportPropertyChanged("StartAngle");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> SweepAngle
        {
            get
            {
                return _SweepAngle;
            }
            set
            {
                ReportPropertyChanging("SweepAngle");
                _SweepAngle = StructuralObject.SetValidValue(value, "SweepAngle");
                ReportPropertyChanged("SweepAngle");
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// The parent assembly item, linked through the FK_TlProfileData_0_0 relationship; XML and
        /// SOAP serializers skip it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlProfileData_0_0", "TlAssemblyItem")]
        public TlAssemblyItem TlAssemblyItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlProfileData_0_0", "TlAssemblyItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlProfileData_0_0", "TlAssemblyItem").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<TlAssemblyItem> TlAssemblyItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlProfileData_0_0", "TlAssemblyItem");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlProfileData_0_0", "TlAssemblyItem", value);
                }
            }
        }

        #endregion
    }
}
