/*
 * Exposes the general options to the options UI by forwarding each property to the GeneralOptions
 * model held as the base class's ModelObject. Each setter writes through to the model, which
 * raises its own change event, and then raises the view model's own event, so bindings on either
 * object update. Values live only in the model; this class keeps no copies.
 */
namespace ToolManager.Database.Options
{
    public class GeneralOptionsViewModel : ToolManagerOptionsViewModel
    {

        /// <summary>
        /// Null is passed as the model object; every accessor reads through the GeneralOptions
        /// cast, so a GeneralOptions instance must be in ModelObject before any property is used.
        /// </summary>
        public GeneralOptionsViewModel()
            : base(null)
        {
             
        }

        public bool IsMetric
        {
            get => GeneralOptions.IsMetric;
			set
            {
                // Comparing against the model skips both writes and events when nothing changes;
                // each property below follows this pattern.
                if (GeneralOptions.IsMetric != value)
                {
                    GeneralOptions.IsMetric = value;
                    RaisePropertyChanged("IsMetric");
                }
            }
        }

        public int NumRecentSearches
        {
            get => GeneralOptions.NumRecentSearches;
			set
            {
                if (GeneralOptions.NumRecentSearches != value)
                {
                    GeneralOptions.NumRecentSearches = value;
                    RaisePropertyChanged("NumRecentSearches");
                }
            }
        }

        public bool ShowToolTipPreview
        {
            get => GeneralOptions.ShowToolTipPreview;
			set
            {
                if (GeneralOptions.ShowToolTipPreview != value)
                {
                    GeneralOptions.ShowToolTipPreview = value;
                    RaisePropertyChanged("ShowToolTipPreview");
                }
            }
        }

        public double ToolTipPreviewHoverTime
        {
            get => GeneralOptions.ToolTipPreviewHoverTime;
			set
            {
                if (GeneralOptions.ToolTipPreviewHoverTime != value)
                {
                    GeneralOptions.ToolTipPreviewHoverTime = value;
                    RaisePropertyChanged("ToolTipPreviewHoverTime");
                }
            }
        }

        public bool AutoNaming
        {
            get => GeneralOptions.AutoNaming;
			set
            {
                if (GeneralOptions.AutoNaming != value)
                {
                    GeneralOptions.AutoNaming = value;
                    RaisePropertyChanged("AutoNaming");
                }
            }
        }

        public bool RenderImportedToolInWizard
        {
            get => GeneralOptions.RenderImportedToolInWizard;
			set
            {
                if (GeneralOptions.RenderImportedToolInWizard != value)
                {
                    GeneralOptions.RenderImportedToolInWizard = value;
                    RaisePropertyChanged("RenderImportedToolInWizard");
                }
            }
        }

        /// <summary>
        /// A direct cast: a ModelObject of another type throws InvalidCastException, and a null one
        /// gives null, so the property accessors then throw NullReferenceException.
        /// </summary>
        protected GeneralOptions GeneralOptions => (GeneralOptions) ModelObject;
    }
}
