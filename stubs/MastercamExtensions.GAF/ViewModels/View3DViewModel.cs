// Stand-in for the host SDK's view model of the 3-D preview: holds the scene and the view settings callers set.
namespace MastercamExtensions.GAF.ViewModels
{
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using MastercamExtensions.Infrastructure.ViewModels;
    using Prism.Events;

    /// <summary>The model shown in a 3-D view and how it is viewed.</summary>
    public class View3DViewModel : ViewModelBase
    {
        private object machineModel;
        private bool showMachineAxes = true;
        private bool persistViewState;
        private string cameraView = string.Empty;
        private double fitSpacing;
        private bool zoomToFit;

        /// <summary>Initializes a new instance with the host's services.</summary>
        public View3DViewModel(IEventAggregator eventAggregator, IApplicationOptionsManager optionsManager)
        {
        }

        /// <summary>Gets or sets the machine model shown.</summary>
        public object MachineModel
        {
            get => this.machineModel;
            set => this.Set(ref this.machineModel, value);
        }

        /// <summary>Gets or sets a value indicating whether the machine axes are drawn.</summary>
        public bool ShowMachineAxes
        {
            get => this.showMachineAxes;
            set => this.Set(ref this.showMachineAxes, value);
        }

        /// <summary>Gets or sets a value indicating whether the camera is kept when the model is replaced.</summary>
        public bool PersistViewState
        {
            get => this.persistViewState;
            set => this.Set(ref this.persistViewState, value);
        }

        /// <summary>Gets or sets the named camera view ("" for the default).</summary>
        public string CameraView
        {
            get => this.cameraView;
            set => this.Set(ref this.cameraView, value);
        }

        /// <summary>Gets or sets the margin kept around the model when zooming to fit.</summary>
        public double FitSpacing
        {
            get => this.fitSpacing;
            set => this.Set(ref this.fitSpacing, value);
        }

        /// <summary>Gets or sets a value indicating whether the view fits the model.</summary>
        public bool ZoomToFit
        {
            get => this.zoomToFit;
            set => this.Set(ref this.zoomToFit, value);
        }

        private void Set<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            field = value;
            this.RaisePropertyChanged(propertyName);
        }
    }
}
