/*
 * Holds the parameters that describe a tool's shape in one serializable value. They are tool,
 * corner, thread and shank type choices plus lengths, diameters, corner radii, angles, chamfer,
 * pilot, shoulder, taper, neck and arbor sizes, and an IsMetric flag.
 */
using ToolManager.Database.Resources;
using System;
namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// The attribute lets runtime serializers that honour it write the struct; as a value type,
    /// every assignment copies all its properties.
    /// </summary>
    [Serializable]
    public struct ToolProfileParams
    {
        public bool IsMetric { get; set; }

        public ToolTypeList ToolType { get; set; }

        public CornerTypeList CornerType { get; set; }

        public double ToolLength { get; set; }

        public double FluteLength { get; set; }

        public double PrimaryDiameter { get; set; }

        public double SecondaryDiameter { get; set; }

        public double CornerRadius1 { get; set; }

        public double CornerRadius2 { get; set; }

        public double Angle1 { get; set; }

        public double Angle2 { get; set; }

        public double Angle3 { get; set; }

        public double ChamferLength1 { get; set; }

        public double ChamferLength2 { get; set; }

        public double PilotLength { get; set; }

        public double PilotDiameter { get; set; }

        public ThreadShapeList ThreadShape { get; set; }

        public double ThreadPitch { get; set; }

        public ShankTypeList ShankType { get; set; }
        public double ShoulderLength { get; set; }
        public double ShoulderDiameter { get; set; }
        public double TaperLength { get; set; }
        public double NeckDiameter { get; set; }
        public double ArborDiameter { get; set; }
    }
}
