// Stand-in for the machine-model library's moving axis (MachineBuilder.Models): a component whose
// children travel along its direction by its position.
namespace MachineBuilder.Models
{
    /// <summary>The machine axis a linear axis stands for.</summary>
    public enum LinearAxisType
    {
        X,
        Y,
        Z
    }

    /// <summary>An axis that carries its child components along its direction.</summary>
    public class LinearAxis : Component
    {
        public LinearAxisType AxisType { get; set; }

        public double DirectionX { get; set; }

        public double DirectionY { get; set; }

        public double DirectionZ { get; set; }

        /// <summary>Gets or sets the lowest travel.</summary>
        public double Min { get; set; }

        /// <summary>Gets or sets the highest travel.</summary>
        public double Max { get; set; }

        /// <summary>Gets or sets the current travel; the children sit at Position along the direction.</summary>
        public double Position { get; set; }

        internal override double Top => this.ModelingTransformation.M42 + (this.DirectionY * this.Position) + this.ChildrenTop;
    }
}
