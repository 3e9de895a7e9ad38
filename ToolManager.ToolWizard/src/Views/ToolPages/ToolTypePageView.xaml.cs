/*
 * Builds a gallery of selectable tool types for a wizard page and moves the wizard on when a
 * gallery item triggers it. The constructor loads the XAML and takes the shared wizard page style.
 * It then asks GenerateModelList for a fresh list of entries, each pairing a ToolType value with
 * an application image resource, a label and a group caption. That list is wrapped in a grouped
 * CollectionViewSource whose view feeds the LstToolTypeSelection list box. The constructor keeps
 * no reference to the list or the view source, so the ToolTypeModel objects are reachable
 * afterwards only through the list box's items source. The click handler runs the NextPage command
 * against the owning Wizard.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.Database.Resources;
using ToolManager.ToolWizard.Models;
using ToolManager.ToolWizard.ViewModels;


namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    ///     Interaction logic for ToolTypePageView.xaml
    /// </summary>
    public partial class ToolTypePageView
    {
        /// <summary>
        /// All setup happens here, so a page instance is fully populated before it is shown, and
        /// later resource or culture changes do not rebuild its list. Application.Current must be
        /// non-null when this runs, because GenerateModelList reads every image through
        /// Application.Current.Resources. Constructing the page where no WPF Application exists
        /// therefore throws a NullReferenceException from that list builder before the list box is
        /// filled. Each construction builds a new list, so two page instances never share
        /// ToolTypeModel objects, and a selection made on one page says nothing about another.
        /// </summary>
        public ToolTypePageView()
        {
            // InitializeComponent must come first. It loads the XAML and assigns the named
            // elements, including LstToolTypeSelection, and until it returns that field is still
            // null, so moving the ItemsSource assignment above this call would throw. The style is
            // set afterwards with SetResourceReference, which is a dynamic reference rather than a
            // one-time assignment of the Style property. It resolves once the page can reach a
            // dictionary holding a style keyed by the WizardPage type, and it follows later
            // replacements of that resource. Being applied after loading, it also replaces any
            // Style that the XAML root sets as a local value.
            InitializeComponent();
            // Takes the Actipro wizard page style by type key so this page looks like the other
            // wizard pages despite having its own XAML root.
            SetResourceReference(StyleProperty, typeof(WizardPage));

            // The CollectionViewSource is only a local and is not added to any resource
            // dictionary, so the view handed to the list box is the only thing that uses it.
            // Groups are created in the order in which their first member appears in the source.
            // Here that gives three headers: milling with 14 entries, accelerated finishing with 5
            // and hole making with 10, for 29 items in all. Entries are matched to groups by their
            // Group value, so if two group caption resources ever returned the same text, their
            // entries would merge under one header, with the first group's position kept.
            var viewSource = new CollectionViewSource();
            // Grouping is by the Group string, so entries must share the exact same resource text
            // to land under one header; the header template binds to the group's Name, which is
            // that string.
            viewSource.GroupDescriptions.Add(new PropertyGroupDescription("Group"));
            // A plain List is passed, and List does not raise collection change notifications. As
            // a result, adding or removing entries on that list after this point would not update
            // the view or the list box. The gallery's content is therefore fixed once construction
            // finishes, and any change to the tool types on offer, their order or their grouping
            // belongs in GenerateModelList rather than in code that runs later against the items.
            // The list is never exposed as a field, which also leaves the view as the only route
            // to it.
            viewSource.Source = GenerateModelList();
            // The view, not the raw list, is assigned so the ListBox honours the grouping;
            // assigning the list directly would drop the group headers.
            LstToolTypeSelection.ItemsSource = viewSource.View;
        }

        /// <summary>
        /// The gallery is built once per page instance, and the order of entries sets the order of
        /// groups and items because no sort description is added. Custom appears twice, once under
        /// milling and once under hole making, so the same ToolType value can be picked from either
        /// group; anything that maps a selection back to the list must not assume ToolType is
        /// unique.
        /// </summary>
        private static List<ToolTypeModel> GenerateModelList()
        {
            // Entries are built in a single collection initializer, so the list order is exactly
            // this source order. With no sort description, that order also sets the display order
            // within each group: flat end mill comes first under milling, and fine boring sits
            // just before the last custom entry under hole making. Every Label and Group string is
            // read from the ToolTypePageViewXaml resource class at the moment this runs, and every
            // image from Application.Current.Resources. The two custom entries use the same label
            // resource, the same image key and the same ToolType value, so Group or object
            // identity is the only way to tell which one was picked.
            return new List<ToolTypeModel>
            {
                // Milling tools
                new ToolTypeModel
                {
                    // Each image lookup casts straight to BitmapSource, so a missing or
                    // differently typed resource key fails here while the page is being
                    // constructed rather than showing a blank icon.
                    ToolType = ToolTypeList.FlatEndmill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageFlatEndMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingEndMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.BullNosedEndmill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageBullMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingBullMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.SphericalBallNosedEndmill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageSphereMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingBallMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.FaceMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageFaceMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingFaceMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.RoundoverTool,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageRadMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingRadMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.EndmillChamfer,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageChfrMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingChfrMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.SlottingToolSaw,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageSlotMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingSlotMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.TaperedEndmill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageTaperMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingTaperMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.DovetailCutter,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageDoveMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingDoveMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.LollipopCutter,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageLolMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingLolMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.EngravingBit,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageEngrave48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingEngrave_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.ThreadMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageThreadMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingThreadMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.HighFeedMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageFeedMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingFeedMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.CustomTool,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageUnknownTool48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCustom_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupMilling_Text
                },
                // Accelerated finishing tools
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.BarrelMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageBarrelMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingBarrelMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupAcceleratedFinishing_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.OvalFormBarrelMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageOvalFormBarrel48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingOvalFormBarrelMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupAcceleratedFinishing_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.TaperFormBarrelMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageTaperFormBarrelMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingTaperFormBarrelMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupAcceleratedFinishing_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.LensFormBarrelMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageLensFormBarrelMill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingLensFormBarrelMill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupAcceleratedFinishing_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.LensBarrelMill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageLensBarrelForm48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupMillingLensBarrelForm_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupAcceleratedFinishing_Text
                },
                // Hole making tools
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.Standarddrill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageDrill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingDrill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.SpotDrill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageSpotDrill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingSpotDrill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.CenterDrill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageCenterDrill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCenterDrill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.Reamer,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageReamer48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingReamer_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.CounterSink,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageCounterSink48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCSink_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.CounterBore,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageCounterBore48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCBore_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.RightHandedTap,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageLHTap48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingTap_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.BradPointDrill,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageBradpointDrill48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingBradptDrill_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.FineBoringTool,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageBoreBar48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingBoring_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                },
                new ToolTypeModel
                {
                    ToolType = ToolTypeList.CustomTool,
                    ImageSource = (BitmapSource) Application.Current.Resources["ImageUnknownTool48"],
                    Label = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCustom_Label,
                    Group = ToolTypePageViewXaml.WizardPageToolTypeGroupHolemaking_Text
                }
            };
        }

        /// <summary>
        /// Double-clicking a gallery item advances the wizard as if Next were pressed; the item is
        /// selected by the first click before this runs.
        /// </summary>
        private void EventTriggerClick(object sender, RoutedEventArgs e)
        {
            // A null parameter is passed and the wizard is the command target, so the command acts
            // on the owning wizard rather than this page.
            WizardCommands.NextPage.Execute(null, Wizard);
        }
    }
}
