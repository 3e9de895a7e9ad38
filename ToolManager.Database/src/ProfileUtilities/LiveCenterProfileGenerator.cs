/*
 * Builds a HOLDER profile for a live center from its stored profile rows, read in ascending
 * Segment order. Each row with real height becomes one SteelBlue BODY child holding a single
 * scaled segment, and the summed height is recorded on the model.
 */
using MachineBuilder.Models;
using System;
using System.Linq;
using ToolManager.Database.ToolDatabase;
using ToolManager.Enumerations;

namespace ToolManager.Database.ProfileUtilities
{
    public class LiveCenterProfileGenerator : ILiveCenterProfileGenerator
    {
        private const string HolderSegmentColor = "SteelBlue";

        public MachineBuilder.Models.ToolProfile Generate(TlHolderLatheLiveCenter holder, double scale = 1)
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
            var count = 0;
            double height = 0;
            const double tol = 0.0005;
            foreach (TlProfileData segment in holder.TlProfileDatas.OrderBy(seg => seg.Segment))
            {
                // The height is the y difference of the row's endpoints times scale, so the skip
                // test below works in scaled units: raw 0.0001 at scale 2 gives 0.0002, which is
                // skipped.
                var h = (segment.GetEndpoint2().Item2 - segment.GetEndpoint1().Item2) * scale;
                MachineBuilder.Models.ToolProfile.ProfileSegment profileSegment;
                // Any type other than Line is built with the arc constructor; null fields count as
                // 0.
                if (segment.Type == (int)ShapeType.Line)
                {
                    profileSegment = new MachineBuilder.Models.ToolProfile.ProfileSegment(
                        (segment.x0 ?? 0) * scale, (segment.y0 ?? 0) * scale,
                        (segment.x1 ?? 0) * scale, (segment.y1 ?? 0) * scale, count);
                }
                else
                {
                    profileSegment = new MachineBuilder.Models.ToolProfile.ProfileSegment(
                        (segment.x0 ?? 0) * scale, (segment.y0 ?? 0) * scale, (segment.radius ?? 0) * scale,
                        segment.StartAngle ?? 0, segment.SweepAngle ?? 0, count);
                }

                // Skipped rows do not advance count, so kept segments are numbered 0, 1, 2 without
                // gaps and only the first kept one resets the group.
                if (h <= tol)
                {
                    continue;
                }

                height += h;

                var holderSegmentModel = new MachineBuilder.Models.ToolProfile(0)
                {
                    Type = MachineBuilder.Models.ToolProfile.ProfileType.BODY,
                    HexColor = HolderSegmentColor,
                    Name = holder.Name,
                    ToolID = holder.ID,
                    MetricDisplay = holder.IsMetric ?? false
                };
                holderSegmentModel.ProfileSegments.Add(profileSegment);
                if (count == 0)
                {
                    holderSegmentModel.ResetGroup = true;
                }

                model.Components.Add(holderSegmentModel);
                count++;
            }

            // Height is the sum of the kept rows' scaled heights only.
            model.Height = height;
            return model;
        }
    }
}
