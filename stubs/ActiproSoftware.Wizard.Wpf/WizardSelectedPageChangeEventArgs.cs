// Stand-in for the wizard control library's page-change event data.
namespace ActiproSoftware.Windows.Controls.Wizard
{
    using System;

    /// <summary>Data for a change of the wizard's selected page.</summary>
    public class WizardSelectedPageChangeEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="WizardSelectedPageChangeEventArgs"/> class.</summary>
        public WizardSelectedPageChangeEventArgs(WizardPage oldSelectedPage)
        {
            this.OldSelectedPage = oldSelectedPage;
        }

        /// <summary>Gets the page being left.</summary>
        public WizardPage OldSelectedPage { get; }
    }
}
