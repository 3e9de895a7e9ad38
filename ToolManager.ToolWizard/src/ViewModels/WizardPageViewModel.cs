/*
 * Base for the wizard page view models: it holds the page title, the read-only flag and the tool
 * being edited, and exposes CanNext and CanFinish through overridable hooks. The constructor that
 * takes a tool also sets the static IsMetric switch on ToolEditBoxConverter. That switch is shared
 * by every use of the converter, so the most recently built page decides the units.
 * TextBox_KeyDown lets Return commit a text or number box immediately.
 */
using ActiproSoftware.Windows.Controls.Editors;
using ActiproSoftware.Windows.Controls.Editors.Primitives;
using MastercamExtensions.Infrastructure.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ToolManager.Database.ViewModels;

namespace ToolManager.ToolWizard.ViewModels
{
    public class WizardPageViewModel : ViewModelBase
    {
        private string wizardPageTitle = string.Empty;

        /// <summary>
        /// Pages made without a tool start read-only; the constructor that takes a tool leaves
        /// IsReadOnly false until the owner sets it.
        /// </summary>
        public WizardPageViewModel() 
        {
            this.IsReadOnly = true;
        }

        public WizardPageViewModel(TlAssemblyItemViewModel viewModel)
        {
            this.EntitySelected = viewModel;
            Database.Converters.ToolEditBoxConverter.IsMetric = viewModel.IsMetric;
        }

        public bool CanNext
        {
            get { return this.CanWizardNext(); }
        }

        public bool CanFinish
        {
            get { return this.CanWizardFinish(); }
        }

        public bool IsReadOnly { get; set; }

        public string WizardPageTitle
        {
            get { return this.wizardPageTitle; }
            set
            {
                if (this.wizardPageTitle != value)
                {
                    this.wizardPageTitle = value;
                    this.RaisePropertyChanged(nameof(WizardPageTitle));
                }
            }
        }

        public TlAssemblyItemViewModel EntitySelected { get; private set; }

        public virtual void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return is marked handled unless Control is the only modifier, so Ctrl+Return
                // continues on to other handlers.
                e.Handled = (Keyboard.Modifiers != ModifierKeys.Control);

                BindingExpressionBase be = null;

                if (sender is TextBox)
                {
                    be = BindingOperations.GetBindingExpressionBase(sender as TextBox, TextBox.TextProperty);
                }
                else if (sender is DoubleEditBox)
                {
                    be = BindingOperations.GetBindingExpressionBase(sender as DoubleEditBox, DoubleEditBox.ValueProperty);
                }

                // Only TextBox and DoubleEditBox senders have a binding to push; for other senders
                // the key does nothing beyond the Handled flag.
                if (be != null)
                {
                    be.UpdateSource();
                }
            }
        }

        protected virtual bool CanWizardFinish()
        {
            // Finishing is allowed whenever the page is editable; derived pages can add conditions
            // by overriding.
            return !IsReadOnly;
        }

        protected virtual bool CanWizardNext()
        {
            return true;
        }
    }
}
