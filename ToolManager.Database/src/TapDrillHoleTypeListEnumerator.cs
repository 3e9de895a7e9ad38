/*
 * Hole-making methods for taps and stub drills, without description attributes.
 */
namespace ToolManager.Database
{
    public enum TapDrillHoleType
    {
        Drilled,
        Formed,
    }

    public enum StubDrillHoleType
    {
        Drilled,
        Formed,
        Both
    }

}
