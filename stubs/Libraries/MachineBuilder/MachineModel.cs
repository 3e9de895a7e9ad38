// Stand-in for the machine-model library's root scene object (MachineBuilder.Models).
namespace MachineBuilder.Models
{
    /// <summary>The root of a scene shown in the 3-D view.</summary>
    public class MachineModel : Component
    {
        /// <summary>Gets or sets a value indicating whether the scene is in millimetres.</summary>
        public bool IsMetric { get; set; }
    }
}
