namespace HostExample
{
    using System;
    using System.Reflection;
    using ToolManager.ToolWizardLauncher;

    /// <summary>
    /// Does the host's part: opens the add-in the way the host does and prints what it was told.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            var launcher = new ToolWizardLauncher();
            typeof(ToolWizardLauncher)
                .GetMethod("m_open", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { 0 });

            bool initialized = launcher.initialize();
            foreach (int result in ToolWizardLauncherNative.Reported)
            {
                Console.WriteLine("The add-in reported: {0}", (ToolWizardLauncher.OpenResult)result);
            }

            Console.WriteLine("initialize() returned {0}", initialized);
            return initialized ? 0 : 1;
        }
    }
}
