/*
 * Holds the size of one holder segment in a plain class with no entity attributes: an index plus
 * top width, bottom width and height. These default to 2, 2 and 1 for inch units, or 20, 20 and 10
 * when metric.
 */
namespace ToolManager.Database.ToolDatabase
{
    public class TlHolderSegment
    {
        public TlHolderSegment()
        {
            this.Segment = 0;
            this.TopWidth = 2.0;
            this.BottomWidth = 2.0;
            this.Height = 1.0;
        }

        public TlHolderSegment(bool isMetric)
        {
            this.Segment = 0;
            this.TopWidth = isMetric ? 20.0 : 2.0;
            this.BottomWidth = isMetric ? 20.0 : 2.0;
            this.Height = isMetric ? 10.0 : 1.0;
        }

        public int Segment { get; set; }

        public double TopWidth { get; set; }

        public double BottomWidth { get; set; }

        public double Height { get; set; }
    }
}
