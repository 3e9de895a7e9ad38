/*
 * Runs the wizard page for a face mill tool, mapping the tool's corner type to and from a combo
 * box index and keeping dependent dimensions consistent after field edits. The constructor watches
 * the tool's TlRadiusType so CornerType change notification is raised whenever the radius type
 * changes, whether set by the combo box handler or elsewhere. CornerType and
 * FaceMillSelectionChanged share one index order: 0 chamfer, 1 no corner radius, 2 corner radius.
 * ValidateEditFieldInput runs base validation first, then derives dependent values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ToolManager.Database.Resources;
using ToolManager.Database.Services;
using ToolManager.ToolWizard.Views;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ViewModels;
using ToolManager.Shared;
using ToolManager.ToolWizard.Views.ToolPages;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class FacemillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Kept in a field so the TlRadiusType handler registration is held for as long as the page
        /// view model exists.
        /// </summary>
        private readonly PropertyObserver<TlToolEndmillViewModel> _toolObserver;

        public FacemillPageViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator,
            IToolProfileGenerator toolProfileGenerator, IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager, TlToolEndmillViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingFaceMill_Label);

            _toolObserver = new PropertyObserver<TlToolEndmillViewModel>(viewModel);
            _toolObserver.RegisterHandler(p => p.TlRadiusType, p => { RaisePropertyChanged("CornerType"); });
        }


        public TlToolEndmillViewModel FaceMillObject
        {
            // Yields null when EntitySelected is not an endmill view model; the members below
            // dereference it without checks, so they need it set.
            get { return EntitySelected as TlToolEndmillViewModel; }
        }

        public Int16 CornerType
        {
            get
            {
                switch (FaceMillObject.TlRadiusType)
                {
                    case CornerTypeList.CornerChamfer:
                        return 0;
                    case CornerTypeList.NoCornerRadius:
                        return 1;
                    case CornerTypeList.CornerRadius:
                        return 2;
                    default:
                        // Unrecognised radius types fall back to index 0, the same index as
                        // chamfer.
                        return 0;
                }
            }
        }

        public void FaceMillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combobox = (ComboBox) sender;

            // Any index outside 0 to 2, such as -1 when the selection is cleared, leaves the
            // radius type unchanged.
            switch (combobox.SelectedIndex)
            {
                case 0:
                    FaceMillObject.TlRadiusType = CornerTypeList.CornerChamfer;
                    break;
                case 1:
                    FaceMillObject.TlRadiusType = CornerTypeList.NoCornerRadius;
                    break;
                case 2:
                    FaceMillObject.TlRadiusType = CornerTypeList.CornerRadius;
                    break;
            }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            if (fieldName == "TipDiameter" || fieldName == "FacemillRadius")
            {
                if (FaceMillObject.TlRadiusType == CornerTypeList.CornerRadius)
                {
                    // Only corner radius tools are recomputed; for example, tip 50 and corner
                    // radius 5 give an overall diameter of 50 - 10 = 40.
                    FaceMillObject.OverallDiameter = FaceMillObject.TipDiameter - (FaceMillObject.CornerRadius * 2);
                }
            }
            else if (fieldName == "CuttingLength")
            {
                // Keeps the shoulder at least as long as the cutting depth; for example, depth 12
                // with shoulder 10 raises the shoulder to 12.
                if (FaceMillObject.CuttingDepth > FaceMillObject.ShoulderLength)
                {
                    FaceMillObject.ShoulderLength = FaceMillObject.CuttingDepth;
                }
            }
        }
    }
}
