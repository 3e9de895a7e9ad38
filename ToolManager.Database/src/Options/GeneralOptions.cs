/*
 * Holds the tool manager's general settings as properties that raise change notifications through
 * NotifyPropertyChangedBase, each tagged with an OptionId GUID attribute. The constructor seeds
 * defaults, taking the unit system from Mastercam's startup units and fixed values for the rest.
 * GeneralOptionsViewModel wraps an instance of this class through its ModelObject and forwards
 * every property to it.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace ToolManager.Database.Options
{
    /// <summary>
    ///     The general options of the tool manager, identified for the application options by their option ids.
    /// </summary>
    public class GeneralOptions : NotifyPropertyChangedBase
    {


		/// <summary>
		///     Initializes a new instance of the <see cref="GeneralOptions" /> class.
		/// </summary>
		public GeneralOptions()
        {
            // StartupUnits is compared to "M" with an ordinal, case-sensitive Equals, so any other
            // value, including "m", leaves IsMetric false; a null value throws
            // NullReferenceException here.
            string unit = MastercamSettings.StartupUnits;
			IsMetric = unit.Equals("M");
            // The remaining defaults are fixed constants; neither here nor in the setter is
            // NumRecentSearches bounded, so zero or negative values are accepted.
            NumRecentSearches = 15;
            ShowToolTipPreview = true;
            ToolTipPreviewHoverTime = 0.5;
            AutoNaming = true;
            RenderImportedToolInWizard = true;
        }

        [OptionId("86C216C0-D968-447F-8337-1AE1F0196A10")]
        public bool IsMetric
        {
            get => isMetric;
			set
            {
                // Each setter compares with the current value first, so no PropertyChanged event
                // fires when the value is unchanged; every property in this class uses the same
                // guard.
                if (IsMetric != value)
                {
                    isMetric = value;
                    // raise property changed                                             

                    RaisePropertyChanged("IsMetric");
                }
            }
        }
        private bool isMetric;

        [OptionId("C2194187-D0B6-473F-86B0-2923DB4B9DC7")]
        public int NumRecentSearches
        {
            get => numRecentSearches;
			set
            {
                if (numRecentSearches != value)
                {
                    numRecentSearches = value;
                    RaisePropertyChanged("NumRecentSearches");
                }
            }
        }
        private int numRecentSearches;

        [OptionId("E8BC574F-4408-445C-8FD2-967BC6C29142")]
        public bool ShowToolTipPreview
        {
            get => showToolTipPreview;
			set
            {
                if (ShowToolTipPreview != value)
                {
                    showToolTipPreview = value;
                    RaisePropertyChanged("ShowToolTipPreview");
                }
            }
        }
        private bool showToolTipPreview;

        [OptionId("2CAA4AAF-114E-4EF5-8505-EA1D82B5AED6")]
        public double ToolTipPreviewHoverTime
        {
            get => toolTipPreviewHoverTime;
			set
            {
                // Exact equality on a double, so any difference at all, such as 0.5 against
                // 0.50000001, counts as a change and raises the event.
                if (toolTipPreviewHoverTime != value)
                {
                    toolTipPreviewHoverTime = value;
                    RaisePropertyChanged("ToolTipPreviewHoverTime");
                }
            }
        }
        private double toolTipPreviewHoverTime;

       
        [OptionId("9C970141-B450-4D0A-8664-69E460BF3DC0")]
        public bool AutoNaming
        {
            get => autoNaming;
			set
            {
                if (autoNaming != value)
                {
                    autoNaming = value;
                    RaisePropertyChanged("AutoNaming");
                }
            }
        }
        private bool autoNaming;


        [OptionId("B24A0D59-992D-499C-9060-E5253D08EF9D")]
        public bool RenderImportedToolInWizard
        {
            get => renderImportedToolInWizard;
			set
            {
                if (renderImportedToolInWizard != value)
                {
                    renderImportedToolInWizard = value;
                    RaisePropertyChanged("RenderImportedToolInWizard");
                }
            }
        }
        private bool renderImportedToolInWizard;
    }
}
