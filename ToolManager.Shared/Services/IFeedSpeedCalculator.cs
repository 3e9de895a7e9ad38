using System;
using ToolManager.Shared.Models;

namespace ToolManager.Shared.Services
{
    /// <summary>
    /// Works out feeds and speeds for a tool. The host hands one in with each tool wizard launch.
    /// </summary>
    public interface IFeedSpeedCalculator
    {
        /// <summary>
        /// Returns the feeds and speeds for the given tool data, or null to leave the tool's values as they are.
        /// </summary>
        FeedSpeedResult RecalculateFeedsAndSpeeds(int fluteCount, double diameter, Guid toolMaterialId, bool isDrill,
            double materialFptAdjust, double materialSfmAdjust, int spindleDirection, int toolType, bool isMetric,
            double threadPitch);
    }
}
