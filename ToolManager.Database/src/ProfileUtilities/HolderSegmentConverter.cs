/*
 * Converts between stored holder profile rows, where x is a radius and y a height along the axis,
 * and holder segment view models with a height and top and bottom diameters. The first Convert
 * keeps only rising lines and arcs and doubles radii into widths. The second stacks segments
 * upward from y 0, inserts flat step lines wherever widths change, and closes the top back to the
 * axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.Enumerations;


namespace ToolManager.Database.ProfileUtilities
{
    public class HolderSegmentConverter : IHolderSegmentConverter
    {
        private const double Tol = 0.0005;

        public IEnumerable<TlHolderSegmentViewModel> Convert(
            IEnumerable<TlProfileData> profileDatas)
        {
            var holderSegments = new List<TlHolderSegmentViewModel>();
            // Rows are read from the highest Segment number down.
            var profiles = profileDatas
                .OrderByDescending(p => p.Segment);
            foreach (var item in profiles)
            {
                if (item.Type == (int)ShapeType.Line)
                {
                    var deltaY = item.y1 - item.y0;
                    // Flat or falling lines are skipped, such as the flat steps the second Convert
                    // writes between segments.
                    if (deltaY <= 0.00005)
                    {
                        continue;
                    }
                }
                if (item.Type == (int)ShapeType.Line)
                {
                    var holderSegment = new TlHolderSegmentViewModel
                    {
                        Height = Math.Round((double) (item.y1-item.y0), 6),
                        TopWidth =Math.Round((double) (item.x1 * 2),6),
                        BottomWidth = Math.Round((double)(item.x0 * 2), 6)

                    };
                    holderSegments.Add(holderSegment);
                }
                else if(item.Type == (int)ShapeType.Arc)
                {
                    // Arc height is the span of its y range; widths come from the x of its two
                    // endpoints, doubled.
                    var holderSegment = new TlHolderSegmentViewModel
                    {
                        Height = Math.Round(item.GetMaxY() - item.GetMinY(), 6),
                        TopWidth = Math.Round(item.GetEndpoint2().Item1 * 2, 6),
                        BottomWidth = Math.Round(item.GetEndpoint1().Item1 * 2, 6)
                    };
                    holderSegments.Add(holderSegment);
                }
            }

            // Segments are renumbered by list position; the loop stops above 0, so the first entry
            // keeps its existing Segment value.
            for (var index = holderSegments.Count - 1; index > 0; index--)
            {
                holderSegments[index].Segment = index;
            }

            return holderSegments;
        }

        public IEnumerable<TlProfileData> Convert(
            IEnumerable<TlHolderSegmentViewModel> holderSegments)
        {
            var profileDatas = new List<TlProfileData>();
            double y = 0;
            double topWidth = 0;
            var segment = 0;
            // topWidth starts at 0, so a first segment with a nonzero bottom width gets a step
            // from the axis out to its bottom radius.
            var ordered = holderSegments.OrderByDescending(p => p.Segment);
            foreach (var holderSegment in ordered)
            {
                // For example, after a segment topped at width 20, a next one with bottom width 30
                // adds a flat line at the current y from x 10 to x 15.
                if (Math.Abs(topWidth - holderSegment .BottomWidth)> 0.00005)
                {
                    var step = new TlProfileData
                    {
                        Type = (int)ShapeType.Line,
                        x0 = topWidth /2,
                        x1 = holderSegment.BottomWidth/2,
                        y0 = y,
                        y1 = y,
                        Segment = segment++
                    };
                    profileDatas.Add(step);
                }

                var profileData = new TlProfileData
                {
                    Type = (int)ShapeType.Line,
                    y0 = y,
                    y1 = y + holderSegment.Height,
                    x1 = holderSegment.TopWidth / 2,
                    x0 = holderSegment.BottomWidth / 2,
                    Segment= segment++,
                    radius = 0,
                    StartAngle = 0,
                    SweepAngle = 0
                };
                y += holderSegment.Height;
                topWidth = holderSegment.TopWidth;
                profileDatas.Add(profileData);
            }

            // Closes the outline with a flat line from the last top radius to the axis; segment is
            // not incremented since nothing follows.
            if (topWidth > 0)
            {
                var step = new TlProfileData
                {
                    x0 = topWidth /2,
                    x1 = 0,
                    y0 = y,
                    y1 = y,
                    Segment=segment,
                    Type = (int)ShapeType.Line
                };
                profileDatas.Add(step);
            }
            return profileDatas;
        }
    }
}
