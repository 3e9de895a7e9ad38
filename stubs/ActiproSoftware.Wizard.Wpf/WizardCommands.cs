// Stand-in for the wizard control library's commands.
namespace ActiproSoftware.Windows.Controls.Wizard
{
    using System.Windows.Input;

    /// <summary>Commands a <see cref="Wizard"/> handles.</summary>
    public static class WizardCommands
    {
        /// <summary>Gets the command that moves the target wizard to its next page.</summary>
        public static RoutedCommand NextPage { get; } = new RoutedCommand(nameof(NextPage), typeof(WizardCommands));
    }
}
