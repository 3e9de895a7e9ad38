/*
 * Shows a modal warning dialog for each warning type and remembers the answer for the whole
 * process. Two static dictionaries, seeded with false for every enum value, hold each type's
 * do-not-show flag and its last answer. ShowDialog opens a view bound to a fresh view model, then
 * stores the dialog result and the view model's DoNotShow flag. Once do-not-show is set for a
 * type, later calls return the stored answer without showing anything. The view model exposes the
 * warning type and a DoNotShow flag that raises change notification.
 */
using System.Collections.Generic;
using MastercamExtensions.Infrastructure.ViewModels;

namespace ToolManager.Database.Services.ToolManagerWarning
{
    public class ToolManagerWarning : IToolManagerWarning
    {
        private static readonly Dictionary<WarningType, bool> doNotShow;
        private static readonly Dictionary<WarningType, bool> userChoice;

        static ToolManagerWarning()
        {
            doNotShow = new Dictionary<WarningType, bool>();
            userChoice = new Dictionary<WarningType, bool>();

            foreach (WarningType warningType in System.Enum.GetValues(typeof(WarningType)))
            {
                doNotShow.Add(warningType, false);
                userChoice.Add(warningType, false);
            }
        }

        /// <summary>
        /// Shows the warning dialog for the given warning type, unless
        /// the user chose not to show it again, and returns the user's choice.
        /// </summary>
        public bool? ShowDialog(WarningType warningType)
        {
            if (!doNotShow[warningType])
            {
                // Initialize the dialog.
                var viewModel = new ToolManagerWarningViewModel(warningType);
                var dialog = new ToolManagerWarningView
                {
                    DataContext = viewModel
                };

                // A null dialog result counts as false. For example, a user who cancels and also
                // sets do-not-show gets false on every later call for that type.
                userChoice[warningType] = dialog.ShowDialog().GetValueOrDefault();
                doNotShow[warningType] = viewModel.DoNotShow;
            }
            return userChoice[warningType];
        }
    }

    public class ToolManagerWarningViewModel : ViewModelBase
    {
        private bool doNotShow;
        public ToolManagerWarningViewModel(WarningType warningType)
        {
            WarningType = warningType;
        }

        public bool DoNotShow
        {
            get
            {
                return doNotShow;
            }
            set
            {
                // Raises a notification only on an actual change, so setting the same value again
                // raises nothing.
                if (doNotShow != value)
                {
                    doNotShow = value;
                    RaisePropertyChanged(nameof(DoNotShow));
                }
            }
        }
        public WarningType WarningType { get; private set; }
    }
}
