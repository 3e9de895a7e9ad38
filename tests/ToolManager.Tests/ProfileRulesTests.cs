/*
 * Tests ProfileModifier and ProfileValidator on small profiles that ProfileRows builds as
 * TlProfileData rows. Each test runs one operation and compares endpoints rounded to six places,
 * or checks what the validator accepts.
 */
namespace ToolManager.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Enumerations;
    using Xunit;

    /// <summary>Builds stored profile rows for the tests.</summary>
    internal static class ProfileRows
    {
        /// <summary>Lines through the given x, y pairs in turn, numbered from 0.</summary>
        public static List<TlProfileData> Polyline(params double[] xy)
        {
            // Pairs i and i+1 of xy make segment i, so n pairs give n−1 joined lines: (0,0,4,8) is
            // one line. An odd last value is ignored, and fewer than two values make Range's count
            // negative, which throws.
            return Enumerable.Range(0, (xy.Length / 2) - 1).Select(i => new TlProfileData
            {
                Segment = i,
                Type = (int)ShapeType.Line,
                x0 = xy[2 * i],
                y0 = xy[(2 * i) + 1],
                x1 = xy[(2 * i) + 2],
                y1 = xy[(2 * i) + 3]
            }).ToList();
        }

        public static TlProfileData Arc(double x, double y, double radius, double startAngle, double sweepAngle)
        {
            // Only centre, radius and angles are set; Segment stays 0.
            return new TlProfileData { Type = (int)ShapeType.Arc, x0 = x, y0 = y, radius = radius, StartAngle = startAngle, SweepAngle = sweepAngle };
        }

        public static Tuple<double, double> Rounded(Tuple<double, double> point)
        {
            // Rounding lets tiny trigonometric errors still compare equal under Tuple's value
            // equality.
            return Tuple.Create(Math.Round(point.Item1, 6), Math.Round(point.Item2, 6));
        }
    }

    public class ProfileModifierTests
    {
        private readonly ProfileModifier modifier = new ProfileModifier();

        [Fact]
        public void LineCrossingTheTrimLineIsSplitThere()
        {
            // The line rises 8 over 4, so it reaches y = 6 at x = 3.
            var line = ProfileRows.Polyline(0, 0, 4, 8);

            // true keeps the part below the trim line and false the part above; each is one
            // segment, and they meet at (3, 6).
            var lower = Assert.Single(this.modifier.TrimProfileToYValue(line, 6, true));
            var upper = Assert.Single(this.modifier.TrimProfileToYValue(line, 6, false));

            Assert.Equal(Tuple.Create(3.0, 6.0), ProfileRows.Rounded(lower.GetEndpoint2()));
            Assert.Equal(Tuple.Create(3.0, 6.0), ProfileRows.Rounded(upper.GetEndpoint1()));
        }

        [Fact]
        public void ArcCrossingTheTrimLineIsSplitThere()
        {
            // Measured from the +x axis, the arc starts at (0, −10) and sweeps half a turn through
            // (10, 0) to (0, 10).
            var arc = new[] { ProfileRows.Arc(0, 0, 10, -Math.PI / 2, Math.PI) };

            var lower = Assert.Single(this.modifier.TrimProfileToYValue(arc, 0, true));
            var upper = Assert.Single(this.modifier.TrimProfileToYValue(arc, 0, false));

            // The lower half ends at its crossing (10, 0); the upper half keeps the arc's own end
            // (0, 10).
            Assert.Equal(Tuple.Create(10.0, 0.0), ProfileRows.Rounded(lower.GetEndpoint2()));
            Assert.Equal(Tuple.Create(0.0, 10.0), ProfileRows.Rounded(upper.GetEndpoint2()));
        }

        [Fact]
        public void TrimToHeightClosesTheCutAtTheAxis()
        {
            // Three lines, 5 wide and 20 high, trimmed to 15: the top drops to 15 and the last
            // line ends on the axis.
            var trimmed = this.modifier.TrimOrExtendProfile(ProfileRows.Polyline(0, 0, 5, 0, 5, 20, 0, 20), 15).ToList();

            Assert.Equal(15, trimmed.Max(s => s.GetMaxY()), 6);
            Assert.Equal(Tuple.Create(0.0, 15.0), ProfileRows.Rounded(trimmed.Last().GetEndpoint2()));
        }

        [Fact]
        public void ExtendToHeightRaisesTheFlatTop()
        {
            // Extending the three lines to 30 adds a fourth.
            var extended = this.modifier.TrimOrExtendProfile(ProfileRows.Polyline(0, 0, 5, 0, 5, 10, 0, 10), 30).ToList();

            Assert.Equal(4, extended.Count);
            Assert.Equal(30, extended.Max(s => s.GetMaxY()), 6);
            Assert.Equal(Tuple.Create(0.0, 30.0), ProfileRows.Rounded(extended.Last().GetEndpoint2()));
        }

        [Fact]
        public void PointedTopCannotBeExtended()
        {
            var cone = ProfileRows.Polyline(0, 0, 5, 0, 0, 10);

            // The cone ends in a point, with no flat top to raise; ToList runs any deferred work
            // inside the lambda Assert.Throws watches.
            Assert.Throws<InvalidOperationException>(() => this.modifier.TrimOrExtendProfile(cone, 30).ToList());
        }

        [Fact]
        public void SegmentsAreChainedFromTheTip()
        {
            var rows = ProfileRows.Polyline(0, 20, 5, 20, 5, 0, 0, 0);

            var chain = this.modifier.ChainAndOrderProfile(rows).ToList();

            // The rows run from the top down, but the chain starts at the origin: rows come back
            // reversed, renumbered 0, 1, 2.
            Assert.Equal(new[] { Tuple.Create(0.0, 0.0), Tuple.Create(5.0, 0.0), Tuple.Create(5.0, 20.0) }, chain.Select(s => s.GetEndpoint1()).ToArray());
            Assert.Equal(new[] { 0, 1, 2 }, chain.Select(s => s.Segment).ToArray());
        }

        [Fact]
        public void ScaleMultipliesLengthsAndKeepsAngles()
        {
            // Factor 2 turns 1, 2, 3 into 2, 4, 6; the angles 0.5 and 1 stay.
            var scaled = Assert.Single(this.modifier.ScaleProfile(new[] { ProfileRows.Arc(1, 2, 3, 0.5, 1) }, 2));

            Assert.Equal(new double?[] { 2, 4, 6, 0.5, 1 }, new[] { scaled.x0, scaled.y0, scaled.radius, scaled.StartAngle, scaled.SweepAngle });
        }
    }

    public class ProfileValidatorTests
    {
        private readonly ProfileValidator validator = new ProfileValidator();

        [Fact]
        public void ProfileClosedAtTheAxisIsAcceptedAndOpenedIsRejected()
        {
            var rows = ProfileRows.Polyline(0, 0, 5, 0, 5, 20, 0, 20);
            Assert.True(this.validator.ValidateProfile(rows));

            // Removing (5,0)→(5,20) leaves a gap, so the profile no longer closes.
            rows.RemoveAt(1);
            Assert.False(this.validator.ValidateProfile(rows));
        }

        [Fact]
        public void ProfileLeavingTheQuadrantIsRejected()
        {
            // x = −5 lies left of the axis.
            Assert.False(this.validator.ValidateQuadrant(ProfileRows.Polyline(0, 0, -5, 0, -5, 20, 0, 20).ToArray()));
        }
    }
}
