using System;
using System.Windows;
using System.Windows.Interop;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Views
{
    /// <summary>
    /// Interaction logic for WizardView.xaml: the dialog that shows the pages of a tool or holder
    /// wizard view model.
    /// </summary>
    public partial class WizardView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WizardView"/> class, owned by the native
        /// window <paramref name="parent"/>.
        /// </summary>
        public WizardView(IntPtr parent)
        {
            this.InitializeComponent();
            new WindowInteropHelper(this).Owner = parent;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the view only builds itself and closes once
        /// loaded.
        /// </summary>
        public bool InitializeOnly { get; set; }

        /// <summary>
        /// Opens the tool wizard on its start page; the holder wizard has no tool type page.
        /// Page changes reach the view model only from here on, so jumping to the start page
        /// rebuilds no page.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is ToolWizardViewModel viewModel)
            {
                this.Wizard.SelectedPage = (WizardPage)this.Wizard.Items[(int)viewModel.StartPage];
                this.Wizard.PreviewSelectedPageChanging += (o, args) => viewModel.PreviewSelectedPageChanging(args);
            }
            else
            {
                this.Wizard.Items.Remove(this.ToolTypePage);
            }

            if (this.InitializeOnly)
            {
                this.Close();
            }
        }

        private void OnFinishClick(object sender, RoutedEventArgs e)
        {
            ((WizardViewModel)this.DataContext).FinishCommand.Execute(null);
            this.Close();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            ((WizardViewModel)this.DataContext).CancelCommand.Execute(null);
            this.Close();
        }
    }
}
