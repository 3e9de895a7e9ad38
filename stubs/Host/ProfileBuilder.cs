// Stand-in for the host CAD program's geometry kernel (the program's IProfileBuilder): builds a
// tool's plain outline from the tool's own dimensions; the DXF import forms return no rows.
namespace Stubs.Host
{
    using System;
    using System.Collections.Generic;
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Enumerations;

    /// <summary>Builds tool outlines as profile rows.</summary>
    public class ProfileBuilder : IProfileBuilder
    {
        /// <summary>
        /// The half outline, as lines from the tip on the axis: out to the cutting radius, up the
        /// flutes, in to the shoulder, up the shoulder, in to the shank, up the shank and back to
        /// the axis at the top.
        /// </summary>
        public List<TlProfileData> BuildParametricToolProfile(TlToolMill millTool)
        {
            var p = millTool.GetProfileParams();
            var cutting = p.PrimaryDiameter / 2;
            var shoulder = p.ShoulderDiameter > 0 ? p.ShoulderDiameter / 2 : cutting;
            var shank = p.ArborDiameter > 0 ? p.ArborDiameter / 2 : shoulder;
            var fluteTop = Math.Min(p.FluteLength, p.ToolLength);
            var shoulderTop = Math.Min(Math.Max(p.ShoulderLength, fluteTop), p.ToolLength);
            var points = new[]
            {
                (0.0, 0.0), (cutting, 0.0), (cutting, fluteTop), (shoulder, fluteTop), (shoulder, shoulderTop),
                (shank, shoulderTop), (shank, p.ToolLength), (0.0, p.ToolLength)
            };

            var rows = new List<TlProfileData>();
            for (var i = 1; i < points.Length; i++)
            {
                var (x0, y0) = points[i - 1];
                var (x1, y1) = points[i];
                if (x0 != x1 || y0 != y1)
                {
                    rows.Add(new TlProfileData
                    {
                        ItemID = millTool.ID,
                        Segment = rows.Count,
                        Type = (int)ShapeType.Line,
                        Color = 0,
                        x0 = x0,
                        y0 = y0,
                        x1 = x1,
                        y1 = y1,
                        radius = 0,
                        StartAngle = 0,
                        SweepAngle = 0
                    });
                }
            }

            return rows;
        }

        /// <summary>Reading DXF files is the host's; this stand-in reads none and returns no rows.</summary>
        public List<TlProfileData> BuildCustomDxfToolProfile(string filepath, string installDir, string modulePath, short isMetric, ref double dia, ref double len, ref double flute)
        {
            return new List<TlProfileData>();
        }

        /// <summary>Reading DXF files is the host's; this stand-in reads none and returns no rows.</summary>
        public List<TlProfileData> BuildCustomDxfHolderProfile(string filepath, string installDir, string moduleDir, short isMetric)
        {
            return new List<TlProfileData>();
        }
    }
}
