// Stand-in for the host's native side of the add-in: keeps and prints what the host was told.
namespace ToolManager.ToolWizardLauncher
{
    using System;
    using System.Collections.Generic;

    /// <summary>The native half of the launcher, which the host implements.</summary>
    public static class ToolWizardLauncherNative
    {
        /// <summary>Gets every open result the add-in reported, in order.</summary>
        public static List<int> Reported { get; } = new List<int>();

        /// <summary>Tells the host how opening the add-in went.</summary>
        public static void isOpening(int result)
        {
            Reported.Add(result);
            Console.WriteLine("isOpening({0})", result);
        }
    }
}
