/*
 * Base wizard view model holding the title, help topic, creation mode and adorner flag, and
 * exposing Finish, Cancel and Help commands. Finish and Cancel only set DialogFinished to true or
 * false and close nothing themselves. Help opens the browser at HelpTopicId, which stays 0 until a
 * derived wizard sets it.
 */
using System.Windows.Input;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.Help;
using MastercamExtensions.Infrastructure.ViewModels;

namespace ToolManager.ToolWizard.ViewModels
{
    public class WizardViewModel : ViewModelBase
    {
        private string wizardTitle;
        private bool wizardHasPropertiesPageAdorner;

        public WizardViewModel(IHelpBrowser helpBrowser) 
        {
            this.HelpBrowser = helpBrowser;
            this.HelpTopicId = 0;
            this.DialogFinished = false;
            this.IsCreating = false;
            this.wizardTitle = string.Empty;
            this.wizardHasPropertiesPageAdorner = false;

            this.FinishCommand = new DelegateCommand(OnFinishCommand);
            this.CancelCommand = new DelegateCommand(OnCancelCommand);
            this.HelpCommand = new DelegateCommand(OnHelpCommand);
        }

        public ICommand FinishCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand HelpCommand { get; private set; }

        /// <summary>
        /// Starts false, so a wizard dismissed without either command reads as cancelled.
        /// </summary>
        public bool DialogFinished { get; set; }

        /// <summary>
        /// Only derived wizards can switch between create and edit mode.
        /// </summary>
        public bool IsCreating { get; protected set; }

        public int HelpTopicId { get; set; }

        public string WizardTitle
        {
            get { return this.wizardTitle; }
            set
            {
                // Change events fire only when the value differs, so assigning the same title is
                // silent.
                if (this.wizardTitle != value)
                {
                    this.wizardTitle = value;
                    this.RaisePropertyChanged(nameof(WizardTitle));
                }
            }
        }

        /// <summary>
        /// Gets or sets the boolean value of if the properties page has an adorned dropdown (related to Auto Naming).
        /// </summary>
        public bool WizardHasPropertiesPageAdorner
        {
            get { return this.wizardHasPropertiesPageAdorner; }
            set
            {
                if (this.wizardHasPropertiesPageAdorner != value)
                {
                    this.wizardHasPropertiesPageAdorner = value;
                    this.RaisePropertyChanged(nameof(WizardHasPropertiesPageAdorner));
                }
            }
        }

        /// <summary>
        /// Supplied by the constructor; derived wizards hand it on to pages such as the properties
        /// page.
        /// </summary>
        protected IHelpBrowser HelpBrowser { get; private set; }

        public void LaunchWizardHelp()
        {
            // Shows whatever topic HelpTopicId holds at the moment of the call.
            this.HelpBrowser.Show(this.HelpTopicId);
        }

        private void OnFinishCommand()
        {
            this.DialogFinished = true;
        }

        private void OnCancelCommand()
        {
            this.DialogFinished = false;
        }

        private void OnHelpCommand()
        {
            LaunchWizardHelp();
        }
    }
}
