// Stand-in for the machine-model library's revolved profile (MachineBuilder.Models.ToolProfile): the
// half outline of a tool, holder or assembly (X = radius, Y = height, arcs in radians), its parts,
// display settings and dimension lines, held as given; its heights are computed from its contents.
namespace MachineBuilder.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// A revolved profile. Component 0 is always a group: the mount point at the top of the profile,
    /// which the program places and skips when it walks the segment components.
    /// </summary>
    public class ToolProfile : Component, INotifyPropertyChanged
    {
        private readonly double length;
        private double? height;
        private bool isSelected;

        /// <summary>Initializes a new instance of the <see cref="ToolProfile"/> class.</summary>
        /// <param name="length">The profile's length; 0 lets the height follow the contents.</param>
        public ToolProfile(double length)
        {
            this.length = length;
            this.Components.Add(new Group());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The kind of object a profile shows.</summary>
        public enum ProfileType
        {
            Shank,
            HOLDER,
            BODY,
            ASSEMBLY
        }

        /// <summary>The kind of a profile segment.</summary>
        public enum SegmentType
        {
            Line,
            Arc
        }

        public ProfileType Type { get; set; }

        public string Name { get; set; }

        public Guid ToolID { get; set; }

        public bool IsMetric { get; set; }

        public bool MetricDisplay { get; set; }

        public string HexColor { get; set; }

        public double Opacity { get; set; } = 1;

        public bool AllowGlowHighlighting { get; set; }

        public bool RenderAsImportedTool { get; set; }

        /// <summary>Gets or sets the axial offset of this profile inside an assembly.</summary>
        public double StickOut { get; set; }

        /// <summary>Gets or sets the index of the holder this profile belongs to in a holder chain.</summary>
        public int HolderNumber { get; set; }

        /// <summary>Gets or sets a value indicating whether this profile starts a new segment group.</summary>
        public bool ResetGroup { get; set; }

        /// <summary>Gets or sets a value indicating whether the profile is selected in the view; raises PropertyChanged.</summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsSelected)));
                }
            }
        }

        /// <summary>
        /// Gets or sets the overall height. Unless set, it is the profile's length or, when higher,
        /// the top of its segments and components.
        /// </summary>
        public double Height
        {
            get { return this.height ?? Math.Max(this.length, Math.Max(this.AllSegments.Select(s => s.MaxY).DefaultIfEmpty(0).Max(), this.ChildrenTop)); }
            set { this.height = value; }
        }

        /// <summary>Gets the Y where the profile's segments start (their lowest point; 0 without segments).</summary>
        public double YStartPosition => this.AllSegments.Select(s => s.MinY).DefaultIfEmpty(0).Min();

        /// <summary>Gets the list the program appends further machine components to.</summary>
        public List<Component> ComponentsList => this.Components;

        /// <summary>Gets the segments of a profile that is not split into parts (holder bodies).</summary>
        public List<ProfileSegment> ProfileSegments { get; } = new List<ProfileSegment>();

        public List<ProfileSegment> CuttingSegments { get; } = new List<ProfileSegment>();

        public List<ProfileSegment> ShoulderSegments { get; } = new List<ProfileSegment>();

        public List<ProfileSegment> NonCuttingSegments { get; } = new List<ProfileSegment>();

        /// <summary>Gets the outline drawn around the profile when <see cref="DrawGaugeRevolution"/> is set.</summary>
        public GaugeRevolution ToolGaugeRevolution { get; } = new GaugeRevolution();

        public bool DrawGaugeRevolution { get; set; }

        /// <summary>Gets the gauge cylinders added to the profile.</summary>
        public List<GaugeCylinder> GaugeCylinders { get; } = new List<GaugeCylinder>();

        /// <summary>Gets the dimension lines added to the profile.</summary>
        public List<Dimension> Dimensions { get; } = new List<Dimension>();

        public bool DrawDimensionLine1 { get; set; }

        public bool DrawDimensionRadius { get; set; }

        public bool DrawDimensionAngle { get; set; }

        public string SourceDescription { get; set; }

        public string SourceFile { get; set; }

        public string RenderDescription { get; set; }

        public string OutlineDescription { get; set; }

        internal override double Top => this.ModelingTransformation.M42 + Math.Max(this.Height, this.ChildrenTop);

        private IEnumerable<ProfileSegment> AllSegments =>
            this.ProfileSegments.Concat(this.CuttingSegments).Concat(this.ShoulderSegments).Concat(this.NonCuttingSegments);

        /// <summary>Adds a gauge cylinder as high as the profile.</summary>
        public void AddGaugeCylinder(double radius)
        {
            this.AddGaugeCylinder(radius, this.Height);
        }

        public void AddGaugeCylinder(double radius, double length)
        {
            this.GaugeCylinders.Add(new GaugeCylinder { Radius = radius, Length = length });
        }

        public void AddLengthDimension(double x, double y, double length, double offset1, double offset2)
        {
            this.Dimensions.Add(new Dimension("Length", x, y, length, offset1, offset2));
        }

        public void AddDiameterDimension(double y, double diameter, bool atTip, int offset1, int offset2)
        {
            this.AddDiameterDimension(y, diameter, atTip, offset1, offset2, 1);
        }

        public void AddDiameterDimension(double y, double diameter, bool atTip, int offset1, int offset2, int renderSpot)
        {
            this.Dimensions.Add(new Dimension("Diameter", y, diameter, atTip ? 1 : 0, offset1, offset2, renderSpot));
        }

        public void AddDiameterDimension(double x, double y, double width, int offset1, int offset2)
        {
            this.Dimensions.Add(new Dimension("Width", x, y, width, offset1, offset2));
        }

        public void AddUpwardAngleDimension(double x, double y, double x2, double angle, bool inside, double offset1, double offset2)
        {
            this.Dimensions.Add(new Dimension("UpwardAngle", x, y, x2, angle, inside ? 1 : 0, offset1, offset2));
        }

        public void AddDownwardAngleDimension(double x, double y, double angle, bool inside, double offset1, double offset2)
        {
            this.Dimensions.Add(new Dimension("DownwardAngle", x, y, angle, inside ? 1 : 0, offset1, offset2));
        }

        public void AddRadiusDimension(double x, double y, double angle, double radius, int renderSpot, double offset1, double offset2)
        {
            this.Dimensions.Add(new Dimension("Radius", x, y, angle, radius, renderSpot, offset1, offset2));
        }

        public void AddAngleDimension(double x, double y, double startAngle, double angle, double length, double offset1, double offset2)
        {
            this.Dimensions.Add(new Dimension("Angle", x, y, startAngle, angle, length, offset1, offset2));
        }

        /// <summary>
        /// One line or arc of a profile. A line runs from (X0, Y0) to (X1, Y1); an arc has its centre
        /// at (X0, Y0), runs from StartAngle through SweepAngle (radians, negative is clockwise) and
        /// ends at (X1, Y1).
        /// </summary>
        public class ProfileSegment
        {
            public ProfileSegment(double x0, double y0, double x1, double y1, int segmentNumber)
            {
                this.Type = SegmentType.Line;
                this.X0 = x0;
                this.Y0 = y0;
                this.X1 = x1;
                this.Y1 = y1;
                this.SegmentNumber = segmentNumber;
            }

            public ProfileSegment(double x0, double y0, double radius, double startAngle, double sweepAngle, int segmentNumber)
            {
                this.Type = SegmentType.Arc;
                this.X0 = x0;
                this.Y0 = y0;
                this.Radius = radius;
                this.StartAngle = startAngle;
                this.SweepAngle = sweepAngle;
                this.X1 = x0 + (radius * Math.Cos(startAngle + sweepAngle));
                this.Y1 = y0 + (radius * Math.Sin(startAngle + sweepAngle));
                this.SegmentNumber = segmentNumber;
            }

            public SegmentType Type { get; }

            public int SegmentNumber { get; }

            public double X0 { get; }

            public double Y0 { get; }

            public double X1 { get; }

            public double Y1 { get; }

            public double Radius { get; }

            public double StartAngle { get; }

            public double SweepAngle { get; }

            internal double MinY => this.ExtremeYs().Min();

            internal double MaxY => this.ExtremeYs().Max();

            /// <summary>The Y of the end points and, for an arc, of its top and bottom where it passes them.</summary>
            private IEnumerable<double> ExtremeYs()
            {
                if (this.Type == SegmentType.Line)
                {
                    return new[] { this.Y0, this.Y1 };
                }

                var ys = new List<double> { this.Y0 + (this.Radius * Math.Sin(this.StartAngle)), this.Y1 };
                foreach (var angle in new[] { Math.PI / 2, 3 * Math.PI / 2 })
                {
                    var turn = this.SweepAngle >= 0 ? angle - this.StartAngle : this.StartAngle - angle;
                    turn -= 2 * Math.PI * Math.Floor(turn / (2 * Math.PI));
                    if (turn <= Math.Abs(this.SweepAngle))
                    {
                        ys.Add(this.Y0 + (this.Radius * Math.Sin(angle)));
                    }
                }

                return ys;
            }
        }

        /// <summary>An outline drawn around a profile.</summary>
        public class GaugeRevolution
        {
            public List<ProfileSegment> Profile { get; } = new List<ProfileSegment>();
        }

        /// <summary>A gauge cylinder on the profile's axis.</summary>
        public class GaugeCylinder
        {
            public double Radius { get; set; }

            public double Length { get; set; }
        }

        /// <summary>A dimension line: its kind and the values it was added with, in order (flags as 1 or 0).</summary>
        public class Dimension
        {
            public Dimension(string kind, params double[] values)
            {
                this.Kind = kind;
                this.Values = values;
            }

            public string Kind { get; }

            public double[] Values { get; }
        }
    }
}
