// Stand-in for the machine-model library's scene nodes (MachineBuilder.Models): components, groups
// and their placement, holding what the program puts in.
namespace MachineBuilder.Models
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A node of a machine model: placed in its parent's frame, with child components.</summary>
    public class Component
    {
        /// <summary>Gets the child components, in order.</summary>
        public List<Component> Components { get; } = new List<Component>();

        /// <summary>Gets the placement of this component in its parent's frame.</summary>
        public Transformation ModelingTransformation { get; } = new Transformation();

        /// <summary>Gets the highest Y this component reaches, in its parent's frame.</summary>
        internal virtual double Top => this.ModelingTransformation.M42 + this.ChildrenTop;

        /// <summary>Gets the highest Y the children reach, in this component's frame (0 without children).</summary>
        internal double ChildrenTop => this.Components.Select(c => c.Top).DefaultIfEmpty(0).Max();
    }

    /// <summary>A component that only gathers other components.</summary>
    public class Group : Component
    {
    }

    /// <summary>A 4x4 placement matrix; only the Y translation (row 4, column 2) is held.</summary>
    public class Transformation
    {
        /// <summary>Gets or sets the Y translation.</summary>
        public double M42 { get; set; }
    }
}
