namespace ToolManager.Shared.Models
{
    /// <summary>
    /// Spindle speed and feed rates worked out for a tool by an <see cref="Services.IFeedSpeedCalculator"/>.
    /// </summary>
    public class FeedSpeedResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeedSpeedResult"/> class.
        /// </summary>
        public FeedSpeedResult(int spindleSpeed, double feedRate, double retractRate, double plungeRate)
        {
            this.SpindleSpeed = spindleSpeed;
            this.FeedRate = feedRate;
            this.RetractRate = retractRate;
            this.PlungeRate = plungeRate;
        }

        /// <summary>
        /// Gets the spindle speed.
        /// </summary>
        public int SpindleSpeed { get; }

        /// <summary>
        /// Gets the cutting feed rate.
        /// </summary>
        public double FeedRate { get; }

        /// <summary>
        /// Gets the retract rate.
        /// </summary>
        public double RetractRate { get; }

        /// <summary>
        /// Gets the plunge rate.
        /// </summary>
        public double PlungeRate { get; }
    }
}
