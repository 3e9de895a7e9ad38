using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.ToolDatabase;
using ToolManager.Enumerations;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// Reshapes stored profile rows: lines from (x0,y0) to (x1,y1), and arcs about the centre
    /// (x0,y0) from StartAngle through SweepAngle in radians. X is the radius and Y the height.
    /// Every method returns new rows and leaves the given ones as they are.
    /// </summary>
    public class ProfileModifier : IProfileModifier
    {
        /// <summary>
        /// Distance within which two points count as the same.
        /// </summary>
        internal const double Tolerance = 0.0005;

        /// <summary>
        /// Cuts the profile at the desired height and closes the cut with a line to the axis, or
        /// raises its flat top to that height and bridges the rise with a vertical line. A profile
        /// that would be cut away whole, or has no flat top to raise, throws
        /// InvalidOperationException. The result is chained and numbered from 0.
        /// </summary>
        public IEnumerable<TlProfileData> TrimOrExtendProfile(IEnumerable<TlProfileData> profileDatas, double desiredHeight)
        {
            var chain = this.ChainAndOrderProfile(profileDatas).ToList();
            if (chain.Count == 0 || desiredHeight <= Tolerance)
            {
                throw new InvalidOperationException("An empty profile or a height of zero cannot be trimmed or extended.");
            }

            var top = chain.Max(segment => segment.GetMaxY());
            if (top > desiredHeight + Tolerance)
            {
                var lower = this.TrimProfileToYValue(chain, desiredHeight, true).ToList();
                if (lower.Count == 0)
                {
                    throw new InvalidOperationException("The profile lies wholly above the desired height.");
                }

                chain = new List<TlProfileData>();
                for (var i = 0; i < lower.Count; i++)
                {
                    chain.Add(lower[i]);
                    var end = lower[i].GetEndpoint2();
                    var next = i + 1 < lower.Count ? lower[i + 1].GetEndpoint1() : Tuple.Create(0.0, desiredHeight);
                    // The cut leaves a gap along the trim line, up to the next piece or the axis.
                    if (Math.Abs(end.Item2 - desiredHeight) < Tolerance && Math.Abs(next.Item2 - desiredHeight) < Tolerance && Distance(end, next) > Tolerance)
                    {
                        chain.Add(CreateLine(lower[i], end, next));
                    }
                }
            }
            else if (top < desiredHeight - Tolerance)
            {
                // The tail of the chain that lies flat at the top is raised.
                var first = chain.FindIndex(segment => segment.GetMinY() > top - Tolerance);
                if (first <= 0 || chain.Skip(first).Any(segment => segment.GetMinY() < top - Tolerance))
                {
                    throw new InvalidOperationException("The profile has no flat top to extend.");
                }

                var rise = desiredHeight - top;
                var foot = chain[first].GetEndpoint1();
                foreach (var segment in chain.Skip(first))
                {
                    segment.y0 += rise;
                    segment.y1 += rise;
                }

                chain.Insert(first, CreateLine(chain[first], foot, Tuple.Create(foot.Item1, desiredHeight)));
            }

            return Number(chain);
        }

        /// <summary>
        /// Splits every segment that crosses the desired height there and returns the pieces below
        /// it (or above it), in segment order and numbered from 0. A piece lying on the line
        /// belongs to the lower portion.
        /// </summary>
        public IEnumerable<TlProfileData> TrimProfileToYValue(IEnumerable<TlProfileData> profileDatas, double desiredHeight, bool retrieveLowerPortion)
        {
            return Number(profileDatas.OrderBy(segment => segment.Segment)
                .SelectMany(segment => SplitAtY(segment, desiredHeight))
                .Where(piece => (GetMidY(piece) <= desiredHeight + Tolerance) == retrieveLowerPortion)
                .ToList());
        }

        /// <summary>
        /// Orders the segments into a chain that starts at the lowest end point nearest the axis
        /// (the tip) and always goes on with the segment whose end is nearest, turning segments
        /// round so each starts where the one before ends. Numbered from 0 in chain order.
        /// </summary>
        public IEnumerable<TlProfileData> ChainAndOrderProfile(IEnumerable<TlProfileData> profileDatas)
        {
            var rest = profileDatas.Select(segment => new TlProfileData(segment)).ToList();
            var chain = new List<TlProfileData>();
            var current = rest.SelectMany(segment => new[] { segment.GetEndpoint1(), segment.GetEndpoint2() })
                .OrderBy(point => point.Item2).ThenBy(point => point.Item1).FirstOrDefault();
            while (rest.Count > 0)
            {
                var next = rest.OrderBy(segment => Math.Min(Distance(segment.GetEndpoint1(), current), Distance(segment.GetEndpoint2(), current))).First();
                rest.Remove(next);
                if (Distance(next.GetEndpoint2(), current) < Distance(next.GetEndpoint1(), current))
                {
                    Reverse(next);
                }

                chain.Add(next);
                current = next.GetEndpoint2();
            }

            return Number(chain);
        }

        /// <summary>
        /// Multiplies every coordinate and radius by the factor; angles and numbering stay.
        /// </summary>
        public IEnumerable<TlProfileData> ScaleProfile(IEnumerable<TlProfileData> profileDatas, double scaleFactor)
        {
            return profileDatas.Select(segment => new TlProfileData(segment)
            {
                x0 = segment.x0 * scaleFactor,
                y0 = segment.y0 * scaleFactor,
                x1 = segment.x1 * scaleFactor,
                y1 = segment.y1 * scaleFactor,
                radius = segment.radius * scaleFactor
            }).ToList();
        }

        internal static double Distance(Tuple<double, double> a, Tuple<double, double> b)
        {
            return Math.Sqrt(Math.Pow(a.Item1 - b.Item1, 2) + Math.Pow(a.Item2 - b.Item2, 2));
        }

        private static List<TlProfileData> Number(List<TlProfileData> segments)
        {
            for (var i = 0; i < segments.Count; i++)
            {
                segments[i].Segment = i;
            }

            return segments;
        }

        private static TlProfileData CreateLine(TlProfileData template, Tuple<double, double> from, Tuple<double, double> to)
        {
            return new TlProfileData(template)
            {
                Type = (int)ShapeType.Line,
                x0 = from.Item1,
                y0 = from.Item2,
                x1 = to.Item1,
                y1 = to.Item2,
                radius = 0,
                StartAngle = 0,
                SweepAngle = 0
            };
        }

        private static double NormalizeAngle(double angle)
        {
            return angle - (2 * Math.PI * Math.Floor(angle / (2 * Math.PI)));
        }

        private static void Reverse(TlProfileData segment)
        {
            if (segment.IsALineSegment())
            {
                var x = segment.x0;
                var y = segment.y0;
                segment.x0 = segment.x1;
                segment.y0 = segment.y1;
                segment.x1 = x;
                segment.y1 = y;
            }
            else
            {
                segment.StartAngle = NormalizeAngle((segment.StartAngle ?? 0) + (segment.SweepAngle ?? 0));
                segment.SweepAngle = -segment.SweepAngle;
            }
        }

        private static double GetMidY(TlProfileData segment)
        {
            return segment.IsALineSegment()
                ? ((segment.y0 ?? 0) + (segment.y1 ?? 0)) / 2
                : (segment.y0 ?? 0) + ((segment.radius ?? 0) * Math.Sin((segment.StartAngle ?? 0) + ((segment.SweepAngle ?? 0) / 2)));
        }

        /// <summary>
        /// The segment cut where it crosses the height y away from its ends: a line into two
        /// pieces, an arc into up to three. A segment that does not cross is returned whole.
        /// </summary>
        private static IEnumerable<TlProfileData> SplitAtY(TlProfileData segment, double y)
        {
            var start = segment.GetEndpoint1();
            var end = segment.GetEndpoint2();
            if (segment.IsALineSegment())
            {
                if (Math.Min(start.Item2, end.Item2) >= y - Tolerance || Math.Max(start.Item2, end.Item2) <= y + Tolerance)
                {
                    return new[] { new TlProfileData(segment) };
                }

                var cut = Tuple.Create(start.Item1 + ((end.Item1 - start.Item1) * (y - start.Item2) / (end.Item2 - start.Item2)), y);
                return new[] { CreateLine(segment, start, cut), CreateLine(segment, cut, end) };
            }

            // An arc meets the height where sin(angle) = (y - centre y) / radius; each crossing is
            // kept as a turn from the start angle along the sweep.
            double radius = segment.radius ?? 0, startAngle = segment.StartAngle ?? 0, sweep = segment.SweepAngle ?? 0;
            var sine = radius > 0 ? (y - (segment.y0 ?? 0)) / radius : 2;
            var turns = new List<double> { 0, Math.Abs(sweep) };
            if (Math.Abs(sine) < 1)
            {
                foreach (var angle in new[] { Math.Asin(sine), Math.PI - Math.Asin(sine) })
                {
                    var turn = NormalizeAngle(sweep >= 0 ? angle - startAngle : startAngle - angle);
                    var point = Tuple.Create((segment.x0 ?? 0) + (radius * Math.Cos(angle)), y);
                    if (turn < Math.Abs(sweep) && Distance(point, start) > Tolerance && Distance(point, end) > Tolerance)
                    {
                        turns.Add(turn);
                    }
                }
            }

            turns.Sort();
            var direction = Math.Sign(sweep);
            return turns.Skip(1).Select((turn, i) => new TlProfileData(segment)
            {
                StartAngle = NormalizeAngle(startAngle + (direction * turns[i])),
                SweepAngle = direction * (turn - turns[i])
            }).ToList();
        }
    }
}
