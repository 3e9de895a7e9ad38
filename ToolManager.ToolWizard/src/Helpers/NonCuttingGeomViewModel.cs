using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.ViewModels;
using ToolManager.Database.Resources;
using ToolManager.Database.ViewModels;

namespace ToolManager.ToolWizard.Helpers
{
    /// <summary>
    /// The non-cutting part of a tool page (shoulder, shank and the shank type chooser of
    /// NonCuttingGeometryView), over the same tool view model as the page.
    /// </summary>
    public class NonCuttingGeomViewModel : ViewModelBase
    {
        private readonly PropertyObserver<TlToolViewModel> toolObserver;

        public NonCuttingGeomViewModel(TlToolViewModel viewModel)
        {
            this.Tool = viewModel;

            // A shank type set elsewhere (a default tool, an imported profile) moves the chooser too.
            this.toolObserver = new PropertyObserver<TlToolViewModel>(viewModel);
            this.toolObserver.RegisterHandler(t => t.ShankType, t => this.RaisePropertyChanged(nameof(this.ShankType)));
        }

        /// <summary>
        /// The tool whose shoulder length, shoulder diameter and shank diameter the view edits.
        /// </summary>
        public TlToolViewModel Tool { get; private set; }

        /// <summary>
        /// The chooser's index, which is the ShankTypeList value: 0 straight, 1 tapered, 2 reduced
        /// neck.
        /// </summary>
        public int ShankType
        {
            get { return (int)this.Tool.ShankType; }
            set { this.Tool.ShankType = (ShankTypeList)value; }
        }
    }
}
