namespace HostExample
{
    using System;
    using System.Reflection;
    using AppFacade.ToolManagerSvc;
    using ToolManager.ToolWizard.Models;
    using ToolManager.ToolWizardLauncher;

    /// <summary>
    /// Does the host's part: opens the add-in the way the host does and prints what it was told,
    /// then asks the add-in's server for a tool wizard and prints the answer.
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
            if (!initialized)
            {
                return 1;
            }

            // The host's tool-manager window asks for a new tool; a failure is reported through
            // the host's error handler (here the console) and answered like a cancelled wizard.
            var server = (ApplicationServer)typeof(ToolWizardLauncher)
                .GetField("appServer", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(launcher);
            var answer = server.LaunchToolWizard(null, new CreateToolWizardParameters());
            Console.WriteLine("LaunchToolWizard answered: {0}", answer.IsCancelled ? "cancelled, no tool" : "tool " + answer.Item?.Name);
            return 0;
        }
    }
}
