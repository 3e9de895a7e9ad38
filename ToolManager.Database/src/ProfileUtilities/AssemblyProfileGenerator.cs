/*
 * Turns a tool assembly record into one ASSEMBLY profile model. Generate picks the unit system and
 * asks BuildHolderComponents to walk the holder chain and turn each TlHolder into a profile
 * through the holder generator. It also asks the tool generator for the milling tool's profile.
 * AssembleComponents then hangs the stacked holder profile under a linear axis child of the tool
 * profile, placed by the main holder's CScalar and the tool's shoulder length.
 */
using MachineBuilder.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
    public partial class AssemblyProfileGenerator : IAssemblyProfileGenerator
    {
        public AssemblyProfileGenerator(IToolProfileGenerator toolProfileGenerator, IHolderProfileGenerator holderProfileGenerator)
        {
            this.ToolProfileGenerator = toolProfileGenerator;
            this.HolderProfileGenerator = holderProfileGenerator;
        }

        protected IToolProfileGenerator ToolProfileGenerator { get; private set; }

        protected IHolderProfileGenerator HolderProfileGenerator { get; private set; }

        /// <summary>
        /// Starts at the component whose TlAssemblyItemID equals MainHolder, then repeatedly takes
        /// the component whose item ID matches the current one's ParentID. The list therefore runs
        /// from the main holder outward through its parents. It is empty when nothing matches
        /// MainHolder.
        /// </summary>
        private List<TlAssemblyComponent> BuildComponentsList(TlAssembly assembly)
        {
            var orderedList = new List<TlAssemblyComponent>();
            var item = assembly.TlAssemblyComponents.FirstOrDefault(ac => ac.TlAssemblyItemID == assembly.MainHolder);
            while (item != null)
            {
                orderedList.Add(item);
                item = assembly.TlAssemblyComponents.FirstOrDefault(ac => ac.TlAssemblyItemID == item.ParentID);
            }

            return orderedList;
        }

        /// <summary>
        /// Makes one profile per TlHolder in the chain and skips components whose ParentItem is not
        /// a holder. Returns null when there are none; otherwise the first holder's profile is the
        /// root that later ones are appended to.
        /// </summary>
        private ToolProfile BuildHolderComponents(TlAssembly assembly, bool asMetric, double assemblyScale)
        {
            var idx = 0;
            double height = 0;
            ToolProfile model = null;
            var holderItems = this.BuildComponentsList(assembly);
            foreach (var holderItem in holderItems)
            {
                var holder = holderItem.ParentItem as TlHolder;
                if (holder == null)
                {
                    continue;
                }

                // A null IsMetric counts as metric. Metric to metric or inch to inch gives 1,
                // metric to inch gives 0.03937, and inch to metric gives 25.4, each times
                // assemblyScale; with assemblyScale 2, an inch holder shown metric gets 50.8.
                var scale = holder.IsMetric ?? true
                    ? asMetric
                        ? 1 * assemblyScale
                        : 0.03937 * assemblyScale
                    : asMetric
                        ? 1.0 * 25.4 * assemblyScale
                        : 1 * assemblyScale;

                var holderProfile = HolderProfileGenerator.Generate(holder,scale);
                // The main holder has no stick-out; every other holder takes its component's
                // CScalar, or 0 when that is null.
                holderProfile.StickOut = holderItem.TlAssemblyItemID == assembly.MainHolder
                    ? 0.0
                    : holderItem.CScalar ?? 0;
                // Starts at 1, so the first component is left alone here; it is treated below when
                // it is a Group.
                for (var i = 1; i < holderProfile.Components.Count; i++)
                {
                    if (!(holderProfile.Components[i] is ToolProfile holderSegmentProfile))
                    {
                        continue;
                    }
                    holderSegmentProfile.HolderNumber = idx;
                    holderSegmentProfile.HexColor = "LightSteelBlue";
                    holderSegmentProfile.MetricDisplay = asMetric;

                    // ResetGroup is kept only while idx equals the last index of holderItems; on
                    // every earlier holder it is cleared.
                    if (holderSegmentProfile.ResetGroup && idx != holderItems.Count - 1)
                    {
                        holderSegmentProfile.ResetGroup = false;
                    }

                    if (i == holderProfile.Components.Count - 1)
                    {
                        holderSegmentProfile.AllowGlowHighlighting = true;
                    }
                }

                if (holderProfile.Components.Count > 0 && holderProfile.Components[0] is Group)
                {
                    holderProfile.Components[0].ModelingTransformation.M42 = holderProfile.Height;
                }
                if (model == null)
                {
                    model = holderProfile;
                }
                else
                {
                    // height still holds the previous holder's Height, not a running sum, when
                    // passed to AppendMachineComponent.
                    AppendMachineComponent(model.ComponentsList, holderProfile, height);
                }
                height = holderProfile.Height;
                idx++;
            }

            return model;
        }

        /// <summary>
        /// With no holder and no tool the assembly is empty, and with only one of them it holds
        /// just that profile. With both, the tool profile gets a linear axis child that carries the
        /// holder profile.
        /// </summary>
        private MachineBuilder.Models.ToolProfile AssembleComponents(TlAssembly assembly, Component mainHolderProfile,
            ToolProfile toolProfile, double shoulderLength)
        {
            var assemblyProfile = new MachineBuilder.Models.ToolProfile(0)
            {
                Type = MachineBuilder.Models.ToolProfile.ProfileType.ASSEMBLY,
                IsMetric = true
            };

            if (mainHolderProfile == null)
            {
                if (toolProfile != null)
                {
                    assemblyProfile.Components.Add(toolProfile);
                }
            }
            else if (toolProfile == null)
            {
                assemblyProfile.Components.Add(mainHolderProfile);
            }
            else
            {
                var toolAxis = new LinearAxis
                {
                    AxisType = LinearAxisType.Z,
                    DirectionX = 0,
                    DirectionY = 1,
                    DirectionZ = 0,
                    Min = shoulderLength,
                    Max = toolProfile.Height
                };
                if (assembly.MainHolder != null && assembly.MainHolder != Guid.Empty &&
                    assembly.TlAssemblyComponents.Any(ac => ac.TlAssemblyItemID == assembly.MainHolder))
                {
                    // Position is the tool height minus the main holder component's CScalar,
                    // clamped to the height when CScalar is negative; height 100 and CScalar 30
                    // give 70.
                    toolAxis.Position = toolProfile.Height - 
                                        (assembly.TlAssemblyComponents.First(ac => ac.TlAssemblyItemID == assembly.MainHolder).CScalar ?? 0);
                    if (toolAxis.Position > toolProfile.Height)
                    {
                        toolAxis.Position = toolProfile.Height;
                    }
                }
                else
                {
                    toolProfile.StickOut = 0;
                    toolAxis.Position = toolProfile.Height;
                }

                // A position below the shoulder falls back to Max: height 100, CScalar 90 and
                // shoulder 20 give 10, which becomes 100.
                if (toolAxis.Position < shoulderLength)
                {
                    toolAxis.Position = toolAxis.Max;
                }

                toolProfile.Components.Add(toolAxis);
                toolAxis.Components.Add(mainHolderProfile);
                assemblyProfile.Components.Add(toolProfile);
            }

            return assemblyProfile;
        }

        public MachineBuilder.Models.ToolProfile Generate(TlAssembly entity, double scale = 1)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            double shoulderLength = 0;
            MachineBuilder.Models.ToolProfile holderProfile = null;
            MachineBuilder.Models.ToolProfile toolProfile = null;
            // Holders use the milling tool's unit flag when there is a mill and the holder's
            // otherwise, with null meaning metric.
            if (entity.MainHolder != Guid.Empty && entity.TlHolder != null)
            {
                if (entity.MainTool != Guid.Empty && entity.TlTool is TlToolMill tool)
                {
                    holderProfile = this.BuildHolderComponents(entity, tool.IsMetric ?? true, scale);
                }
                else
                {
                    holderProfile = this.BuildHolderComponents(entity, entity.TlHolder.IsMetric ?? true, scale);
                }
            }

            // Only a TlToolMill main tool yields a tool profile and a shoulder length; any other
            // tool type leaves both at their defaults.
            if (entity.MainTool != Guid.Empty && entity.TlTool is TlToolMill toolMill)
            {
                shoulderLength = toolMill.ShoulderLength ?? 0;
                toolProfile = ToolProfileGenerator.Generate(toolMill, scale);
            }

            return this.AssembleComponents(entity, holderProfile, toolProfile,shoulderLength);
        }
    }
}
