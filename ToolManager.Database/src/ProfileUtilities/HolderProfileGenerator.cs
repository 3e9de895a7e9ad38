/*
 * Builds a holder profile model from a holder's stored outline segments. It rejects a null holder
 * or a null or empty segment list, then walks the segments in Segment order. Each segment is
 * scaled into a line or arc profile segment, and any segment whose scaled rise clears the
 * tolerance is wrapped in its own body component under the holder model.
 */
using MachineBuilder.Models;
using System;
using System.Linq;
using ToolManager.Database.ToolDatabase;
using ToolManager.Enumerations;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// Turns a holder outline into one body component per segment that rises by more than 0.0005
    /// after scaling.
    /// </summary>
    public class HolderProfileGenerator : IHolderProfileGenerator
    {
        private const string HolderSegmentColor = "SteelBlue";

        /// <summary>
        /// The scale multiplies coordinates and the radius, but the arc start and sweep angles pass
        /// through unchanged.
        /// </summary>
        public MachineBuilder.Models.ToolProfile Generate(TlHolder holder,double scale=1.0)
        {
            if (holder == null)
            {
                throw new ArgumentNullException("holder");
            }

            if (holder.TlProfileDatas == null)
            {
                throw new InvalidOperationException("holder.TlProfileDatas is null");
            }

            if (holder.TlProfileDatas.Count == 0)
            {
                throw new InvalidOperationException("holder.TlProfileDatas is empty");
            }
            var model = new MachineBuilder.Models.ToolProfile(0)
            {
                Type = MachineBuilder.Models.ToolProfile.ProfileType.HOLDER,
                ToolID = holder.ID
            };
            // count numbers only the kept components. A skipped segment discards its built profile
            // segment without advancing count, so the next kept segment reuses that number.
            var count = 0;
            double height = 0;
            const double tol = 0.0005;
            foreach (var segment in holder.TlProfileDatas.OrderBy(seg => seg.Segment))
            {
                // Absolute rise, so a downward segment still adds to the height.
                var h = Math.Abs(segment.GetEndpoint2().Item2-segment.GetEndpoint1().Item2) * scale;
                ToolProfile.ProfileSegment profileSegment;
                // Any type other than Line is built with the arc constructor from its start point,
                // radius and angles. Missing values default to 0.
                if (segment.Type == (int)ShapeType.Line)
                {
                    profileSegment = new ToolProfile.ProfileSegment(
                        (segment.x0 ?? 0) * scale, (segment.y0 ?? 0) * scale,
                        (segment.x1 ?? 0) * scale, (segment.y1 ?? 0) * scale, count
                    );
                }
                else
                {
                    profileSegment = new ToolProfile.ProfileSegment(
                        (segment.x0 ?? 0) * scale, (segment.y0 ?? 0) * scale, (segment.radius ?? 0) * scale,
                        segment.StartAngle ?? 0, segment.SweepAngle ?? 0, count
                    );
                }
                // Height is added before the threshold test, so very short segments still count
                // toward the total height even though they get no component.
                height += h;
                if (h > tol)
                {
                    var holderSegmentModel = new ToolProfile(0)
                    {
                        Type = ToolProfile.ProfileType.BODY,
                        HexColor = HolderSegmentColor,
                        Name = holder.Name,
                        ToolID = holder.ID,
                        MetricDisplay = holder.IsMetric??false
                    };
                    holderSegmentModel.ProfileSegments.Add(profileSegment);

                    // Only the first kept component sets ResetGroup, even if earlier segments were
                    // skipped.
                    if (count == 0)
                    {
                        holderSegmentModel.ResetGroup = true;
                    }
                    model.Components.Add(holderSegmentModel);

                    count++;
                }
                
            }
            // For example, at scale 1, segments rising 2, -1 and 0.0002 give a height of 3.0002
            // and two components.
            model.Height = height;
            return model;
        }
    }
}
