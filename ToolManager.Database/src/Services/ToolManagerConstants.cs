using System;

namespace ToolManager.Database.Services
{
    public static class ToolManagerConstants
    {
        /// <summary>
        /// For floating point comparisons.
        /// </summary>
        public const Double FloatTolerance = 0.00005;

        /// <summary>
        /// Ten times tighter than FloatTolerance: 0.000005 against 0.00005.
        /// </summary>
        public const Double ToolValidityTol = 0.000005;

        /// <summary>
        /// Rounds everything to this precision.
        /// </summary>
        public const int DecimalRounding = 6;

        /// <summary>
        /// Rounds inch measurements to this standard.
        /// </summary>
        public const int InchRounding = 6;

        /// <summary>
        /// Rounds metric measurements to this standard.
        /// </summary>
        public const int MetricRounding = 5;

        /// <summary>
        /// Imports round more coarsely than stored values: inch to 4 places against 6, metric to 3
        /// against 5.
        /// </summary>
        public const int InchImportRounding = 4;

        public const int MetricImportRounding = 3;

        /// <summary>
        /// Rounds angle measurements to this standard.
        /// </summary>
        public const int AngleRounding = 4;
    }
}
