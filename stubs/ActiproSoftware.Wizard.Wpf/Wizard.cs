// Stand-in for the wizard control library's wizard: an items control of pages that shows one page at a time.
namespace ActiproSoftware.Windows.Controls.Wizard
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Holds <see cref="WizardPage"/>s and shows the selected one. <see cref="WizardCommands.NextPage"/>
    /// moves to the next page when the selected page allows it.
    /// </summary>
    public class Wizard : ItemsControl
    {
        private WizardPage selectedPage;

        /// <summary>Initializes a new instance of the <see cref="Wizard"/> class.</summary>
        public Wizard()
        {
            this.CommandBindings.Add(new CommandBinding(WizardCommands.NextPage, this.OnNextPage, this.OnCanNextPage));
        }

        /// <summary>Raised before the selected page changes.</summary>
        public event EventHandler<WizardSelectedPageChangeEventArgs> PreviewSelectedPageChanging;

        /// <summary>Gets or sets the page shown; the first page when none was chosen.</summary>
        public WizardPage SelectedPage
        {
            get
            {
                return this.selectedPage;
            }

            set
            {
                if (value == this.selectedPage)
                {
                    return;
                }

                this.PreviewSelectedPageChanging?.Invoke(this, new WizardSelectedPageChangeEventArgs(this.selectedPage));
                this.selectedPage = value;
                this.ShowSelectedPage();
            }
        }

        /// <inheritdoc/>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (this.selectedPage == null || !this.Items.Contains(this.selectedPage))
            {
                this.selectedPage = this.Items.OfType<WizardPage>().FirstOrDefault();
            }

            this.ShowSelectedPage();
        }

        private void ShowSelectedPage()
        {
            foreach (var page in this.Items.OfType<WizardPage>())
            {
                page.Visibility = page == this.selectedPage ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private bool CanMoveNext()
        {
            return this.selectedPage != null && this.selectedPage.NextButtonEnabled
                && this.Items.IndexOf(this.selectedPage) + 1 < this.Items.Count;
        }

        private void OnCanNextPage(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.CanMoveNext();
        }

        private void OnNextPage(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.CanMoveNext())
            {
                this.SelectedPage = this.Items.GetItemAt(this.Items.IndexOf(this.selectedPage) + 1) as WizardPage;
            }
        }
    }

    /// <summary>The wizard with the operating system's look; here the plain <see cref="Wizard"/>.</summary>
    public class AeroWizard : Wizard
    {
    }
}
