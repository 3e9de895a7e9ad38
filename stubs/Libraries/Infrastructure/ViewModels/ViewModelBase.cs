// Stand-in for the host SDK's view-model base class, which wraps a model object.
namespace MastercamExtensions.Infrastructure.ViewModels
{
    using System.ComponentModel;

    /// <summary>A view model over a model object.</summary>
    public class ViewModelBase : NotifyPropertyChangedBase
    {
        private bool modelIsDirty;

        /// <summary>Initializes a new instance with no model.</summary>
        public ViewModelBase()
        {
        }

        /// <summary>Initializes a new instance over the model.</summary>
        public ViewModelBase(object model)
        {
            this.ModelObject = model;
        }

        /// <summary>Gets or sets the wrapped model.</summary>
        [Browsable(false)]
        public object ModelObject { get; set; }

        /// <summary>Gets or sets a value indicating whether the model has unsaved changes.</summary>
        [Browsable(false)]
        public bool ModelIsDirty
        {
            get => this.modelIsDirty;
            set
            {
                if (this.modelIsDirty != value)
                {
                    this.modelIsDirty = value;
                    this.RaisePropertyChanged();
                }
            }
        }
    }
}
