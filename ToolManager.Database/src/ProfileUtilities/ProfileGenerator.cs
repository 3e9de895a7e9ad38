/*
 * Static helpers that turn stored profile rows into display segments and produce a tool profile
 * through a shared generator. GenerateToolProfileModel reports failure by returning an
 * InvalidToolException as its result instead of throwing, so callers must check the returned type.
 */
using MachineBuilder.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using ToolManager.Enumerations;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    ///     Builds a tool profile model that contains all the tool profile's information
    /// </summary>
    public class ProfileGenerator
    {
        /// <summary>
        /// Must be assigned before GenerateToolProfileModel is called; while it is null that method
        /// returns an UnknownError exception object.
        /// </summary>
        public static IToolProfileGenerator ToolProfileGenerator { get; set; }
        /// <summary>
        /// The result is sorted by segment number whatever the input order.
        /// </summary>
        public static MachineBuilder.Models.ToolProfile.ProfileSegment[] RetrieveProfile(IEnumerable<TlProfileData> profile)
        {
            return profile
                .Select(segment =>
                {
                    MachineBuilder.Models.ToolProfile.ProfileSegment profileSegment;
                    // Every non-Line type goes through the arc constructor; null coordinates,
                    // radius and angles become 0.
                    if (segment.Type != (int)ShapeType.Line)
                    {
                        profileSegment = new MachineBuilder.Models.ToolProfile.ProfileSegment(segment.x0 ?? 0, segment.y0 ?? 0,
                            segment.radius ?? 0, segment.StartAngle ?? 0, segment.SweepAngle ?? 0, segment.Segment);
                    }
                    else
                    {
                        profileSegment = new MachineBuilder.Models.ToolProfile.ProfileSegment(segment.x0 ?? 0, segment.y0 ?? 0, segment.x1 ?? 0, segment.y1 ?? 0, segment.Segment);
                    }

                    return profileSegment;
                }).OrderBy(s => s.SegmentNumber).ToArray();
        }

        public static object GenerateToolProfileModel(ref TlToolMill sourceTool, bool isCustom = false)
        {
            try
            {
                if (ToolProfileGenerator != null)
                {
                    return ToolProfileGenerator.Generate(sourceTool);
                }
                else
                {
                    return new InvalidToolException(InvalidToolCode.UnknownError);
                }

            }

            catch (InvalidToolException ex)
            {
                // Only InvalidToolException is caught and returned; other exceptions propagate.
                return ex;
            }
        }
    }
}
