using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// Checks stored profile rows: the half outline of a revolved tool, X being the radius and Y
    /// the height.
    /// </summary>
    public class ProfileValidator : IProfileValidator
    {
        private readonly ProfileModifier profileModifier = new ProfileModifier();

        /// <summary>
        /// True when there are rows and all of them lie where X and Y are at least 0.
        /// </summary>
        public bool ValidateQuadrant(TlProfileData[] data)
        {
            return data != null && data.Length > 0
                && data.All(segment => segment.GetMinX() > -ProfileModifier.Tolerance && segment.GetMinY() > -ProfileModifier.Tolerance);
        }

        /// <summary>
        /// True when the rows are lines and arcs of some size that join end to end into one chain,
        /// which starts and ends on the axis (X = 0), so the revolved outline is closed.
        /// </summary>
        public bool ValidateProfile(IEnumerable<TlProfileData> profileData)
        {
            var rows = profileData?.ToList();
            if (rows == null || rows.Count == 0 || !rows.All(IsWellFormed))
            {
                return false;
            }

            var chain = this.profileModifier.ChainAndOrderProfile(rows).ToList();
            for (var i = 1; i < chain.Count; i++)
            {
                if (ProfileModifier.Distance(chain[i - 1].GetEndpoint2(), chain[i].GetEndpoint1()) > ProfileModifier.Tolerance)
                {
                    return false;
                }
            }

            return Math.Abs(chain[0].GetEndpoint1().Item1) < ProfileModifier.Tolerance
                && Math.Abs(chain[chain.Count - 1].GetEndpoint2().Item1) < ProfileModifier.Tolerance;
        }

        private static bool IsWellFormed(TlProfileData segment)
        {
            if (segment.IsALineSegment())
            {
                return AreFinite(segment.x0, segment.y0, segment.x1, segment.y1)
                    && ProfileModifier.Distance(segment.GetEndpoint1(), segment.GetEndpoint2()) > 0;
            }

            return segment.IsAnArcSegment()
                && AreFinite(segment.x0, segment.y0, segment.radius, segment.StartAngle, segment.SweepAngle)
                && segment.radius > 0
                && segment.SweepAngle != 0 && Math.Abs(segment.SweepAngle.Value) <= 2 * Math.PI;
        }

        private static bool AreFinite(params double?[] values)
        {
            return values.All(v => v.HasValue && !double.IsNaN(v.Value) && !double.IsInfinity(v.Value));
        }
    }
}
