/*
 * Checks the profile generators against hand-built tools and holders: an endmill split into
 * cutting, shoulder and non-cutting bands, a custom mill built from stored rows, a holder outlined
 * by a polyline and an arc, and an assembly that stacks the holder on the tool. Heights are
 * compared as rounded Y spans, so the tests depend only on where segments start and end.
 */
namespace ToolManager.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MachineBuilder.Models;
    using Stubs.Host;
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Database.ValidityChecking;
    using Xunit;

    public class ProfileGeneratorTests
    {
        /// <summary>
        /// One generator serves every test, and the assembly test reuses it, so tool and assembly
        /// profiles come from the same instance.
        /// </summary>
        private readonly ToolProfileGenerator toolGenerator = new ToolProfileGenerator(new ProfileValidator(), new ProfileBuilder(), new ProfileModifier(), null);

        [Fact]
        public void EndMillIsSplitAtCuttingDepthAndShoulderLength()
        {
            var profile = this.toolGenerator.Generate(EndMill());

            // With cutting depth 25, shoulder length 35 and overall length 75, the bands run 0 to
            // 25, 25 to 35 and 35 to 75.
            Assert.Equal(Tuple.Create(0.0, 25.0), Span(profile.CuttingSegments));
            Assert.Equal(Tuple.Create(25.0, 35.0), Span(profile.ShoulderSegments));
            Assert.Equal(Tuple.Create(35.0, 75.0), Span(profile.NonCuttingSegments));

            // Drawn at twice its size, the tool is split at twice the heights.
            var scaled = this.toolGenerator.Generate(EndMill(), 2);
            // The second argument scales the drawing: cutting depth 25 becomes 50, and the
            // shoulder end at 35 becomes 70.
            Assert.Equal(Tuple.Create(0.0, 50.0), Span(scaled.CuttingSegments));
            Assert.Equal(Tuple.Create(50.0, 70.0), Span(scaled.ShoulderSegments));
        }

        [Fact]
        public void CustomToolProfileIsScaledAndTrimmedToItsLength()
        {
            var tool = new TlToolMill { IsCustom = true, IsScalable = true, OverallDiameter = 10, OverallLength = 15, CuttingDepth = 5, ShoulderLength = 10 };
            // The stored outline is 1 wide and 4 high; the asserts expect its widest X at 5, half
            // the diameter 10, and its height to end at the overall length 15.
            ProfileRows.Polyline(0, 0, 1, 0, 1, 4, 0, 4).ForEach(tool.TlProfileDatas.Add);

            var profile = this.toolGenerator.Generate(tool);
            var segments = profile.CuttingSegments.Concat(profile.ShoulderSegments).Concat(profile.NonCuttingSegments).ToList();

            Assert.Equal(5, segments.Max(s => Math.Max(s.X0, s.X1)), 6);
            Assert.Equal(Tuple.Create(0.0, 15.0), Span(segments));
        }

        [Fact]
        public void CustomToolWithoutStoredProfileIsInvalid()
        {
            // A custom mill with no stored profile rows has nothing to scale, and generation must
            // throw.
            Assert.Throws<InvalidToolException>(() => this.toolGenerator.Generate(new TlToolMill { IsCustom = true }));
        }

        [Fact]
        public void HolderHasABodyForEachRisingSegmentAndTheirTotalHeight()
        {
            var profile = new HolderProfileGenerator().Generate(Holder());

            var bodies = profile.Components.OfType<ToolProfile>().ToList();
            Assert.Equal(3, bodies.Count);
            Assert.All(bodies, body => Assert.Equal(ToolProfile.ProfileType.BODY, body.Type));
            // The expected height 60 is the sum of the three rises: 30, 20 and 10.
            Assert.Equal(60, profile.Height, 6);
        }

        [Fact]
        public void AssemblyStacksTheHolderOnTheTool()
        {
            var tool = EndMill();
            var holder = Holder();
            var assembly = new TlAssembly { MainTool = tool.ID, TlTool = tool, MainHolder = holder.ID, TlHolder = holder };
            assembly.TlAssemblyComponents.Add(new TlAssemblyComponent { TlAssemblyItemID = holder.ID, ParentItem = holder, CScalar = 30 });

            var profile = new AssemblyProfileGenerator(this.toolGenerator, new HolderProfileGenerator()).Generate(assembly);

            var toolProfile = Assert.Single(profile.Components.OfType<ToolProfile>());
            var axis = Assert.Single(toolProfile.Components.OfType<LinearAxis>());
            Assert.IsType<ToolProfile>(Assert.Single(axis.Components));
            // The expected values are the tool length 75 less the holder's CScalar 30 for the axis
            // position, and that 45 plus the holder height 60 for the total.
            Assert.Equal(45, axis.Position, 6);
            Assert.Equal(105, profile.Height, 6);
        }

        private static TlToolEndmill EndMill()
        {
            return new TlToolEndmill { IsMetric = true, OverallLength = 75, CuttingDepth = 25, ShoulderLength = 35, OverallDiameter = 10, ShoulderDiameter = 9, ArborDiameter = 10 };
        }

        /// <summary>A holder rising 30, 20 and (along an arc) 10, with flat steps between.</summary>
        private static TlHolder Holder()
        {
            var holder = new TlHolder { Name = "Holder", IsMetric = true };
            var rows = ProfileRows.Polyline(0, 0, 20, 0, 20, 30, 15, 30, 15, 50);
            rows.Add(ProfileRows.Arc(15, 60, 10, -Math.PI / 2, Math.PI / 2));
            rows.AddRange(ProfileRows.Polyline(25, 60, 0, 60));
            for (var i = 0; i < rows.Count; i++)
            {
                // Each row's index in the list becomes its segment number, so the rows keep the
                // order they were drawn in.
                rows[i].Segment = i;
                holder.TlProfileDatas.Add(rows[i]);
            }

            return holder;
        }

        /// <summary>The lowest and highest Y of the segments' end points.</summary>
        private static Tuple<double, double> Span(IEnumerable<ToolProfile.ProfileSegment> segments)
        {
            var ys = segments.SelectMany(s => new[] { s.Y0, s.Y1 }).ToList();
            // Rounding to six places keeps floating-point noise from failing the exact tuple
            // comparisons.
            return Tuple.Create(Math.Round(ys.Min(), 6), Math.Round(ys.Max(), 6));
        }
    }
}
