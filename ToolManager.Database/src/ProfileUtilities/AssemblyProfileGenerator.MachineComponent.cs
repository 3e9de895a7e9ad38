using System.Collections.Generic;
using MachineBuilder.Models;

namespace ToolManager.Database.ProfileUtilities
{
    public partial class AssemblyProfileGenerator
    {
        /// <summary>
        /// Appends a holder's profile to the model's components as one machine component, raised
        /// by the given height.
        /// </summary>
        private static void AppendMachineComponent(List<Component> components, ToolProfile holderProfile, double height)
        {
            holderProfile.ModelingTransformation.M42 = height;
            components.Add(holderProfile);
        }
    }
}
