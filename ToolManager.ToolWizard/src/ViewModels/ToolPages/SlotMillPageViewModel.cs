/*
 * Backs the slot mill page of the tool wizard. It exposes the lower corner type (TlRadiusType) and
 * the upper corner type (SecondaryRadiusType) as ints for binding, and can keep both corners
 * identical. A PropertyObserver on the slot mill view model does the syncing. When
 * LockUpperAndLowerCorners turns on, upper values are copied down first, then handlers mirror
 * type, chamfer length and corner radius in both directions. Turning the lock off swaps those for
 * handlers that only re-raise the int properties. The lock starts on only when AreCornersEqual
 * finds both corners already alike, and field validation keeps ShoulderLength no shorter than
 * CuttingDepth.
 */
using System;
using Prism.Events;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.ViewModels;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Services;
using ToolManager.Database.ValidityChecking;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class SlotMillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Watches the view model passed to the constructor; which handlers it holds depends on the
        /// lock state and is set in UpdateCornerObservers.
        /// </summary>
        private readonly PropertyObserver<TlToolSlotMillViewModel> cornerObserver;
        /// <summary>
        /// Backing field for LockUpperAndLowerCorners; it starts false, so the constructor's
        /// assignment reaches UpdateCornerObservers only when AreCornersEqual returns true.
        /// </summary>
        private bool lockCorners;

        public SlotMillPageViewModel(
            IApplicationOptionsManager optionsManager,
            IEventAggregator eventAggregator,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolSlotMillViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingSlotMill_Label);

            this.cornerObserver = new PropertyObserver<TlToolSlotMillViewModel>(viewModel);
            // Starts locked only for a tool whose corners already match, so opening a tool with
            // different corners does not overwrite the lower corner with the upper one.
            this.LockUpperAndLowerCorners = this.AreCornersEqual();
        }

        public TlToolSlotMillViewModel SlotMillObject
        {
            get { return this.EntitySelected as TlToolSlotMillViewModel; }
        }

        /// <summary>
        /// The lower corner type as the int value of TlRadiusType; the setter casts the int
        /// straight to CornerTypeList.
        /// </summary>
        public int LowerCornerType
        {
            get
            {
                return (int)this.SlotMillObject.TlRadiusType;
            }

            set
            {
                // This equality guard ends the mirror loop while locked: setting the lower type
                // fires the TlRadiusType handler, which sets the upper type to the same value, and
                // that setter then finds no change and writes nothing.
                if (this.LowerCornerType != value)
                {
                    this.SlotMillObject.TlRadiusType = (CornerTypeList)value;
                }

                // Raised even when nothing changed, so the view re-reads the current value.
                this.RaisePropertyChanged(nameof(this.LowerCornerType));
            }
        }

        public int UpperCornerType
        {
            get
            {
                return (int)this.SlotMillObject.SecondaryRadiusType;
            }

            set
            {
                if (this.UpperCornerType != value)
                {
                    this.SlotMillObject.SecondaryRadiusType = (CornerTypeList)value;
                }

                this.RaisePropertyChanged(nameof(this.UpperCornerType));
            }
        }

        /// <summary>
        /// A real change swaps the handler set through UpdateCornerObservers; assigning the same
        /// value again does nothing.
        /// </summary>
        public bool LockUpperAndLowerCorners
        {
            get { return this.lockCorners; }
            set
            {
                if (this.lockCorners != value)
                {
                    this.lockCorners = value;
                    this.RaisePropertyChanged(nameof(this.LockUpperAndLowerCorners));
                    this.UpdateCornerObservers();
                }
            }
        }

        /// <summary>
        /// After the base check, a CuttingLength edit pulls ShoulderLength up to CuttingDepth. For
        /// example, depth 1.5 with shoulder 1.2 leaves both at 1.5; a shoulder that is already
        /// longer is kept.
        /// </summary>
        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            if (fieldName == "CuttingLength")
            {
                // Slot mills broke the rule :(
                if (this.SlotMillObject.CuttingDepth > this.SlotMillObject.ShoulderLength)
                {
                    this.SlotMillObject.ShoulderLength = this.SlotMillObject.CuttingDepth;
                }
            }
        }

        /// <summary>
        /// When locked, upper values are copied to the lower corner first. The two type handlers
        /// from unlocked mode are dropped before the mirror handlers are added, so each pair of
        /// type, chamfer and radius values follows whichever side was edited.
        /// </summary>
        private void UpdateCornerObservers()
        {
            if (this.lockCorners)
            {
                this.UpdateCornerData();

                this.cornerObserver.UnregisterHandler((p) => p.TlRadiusType);
                this.cornerObserver.UnregisterHandler((p) => p.SecondaryRadiusType);
                this.cornerObserver.RegisterHandler(
                    (p) => p.SecondaryRadiusType,
                    (p) => { this.LowerCornerType = this.UpperCornerType; });
                this.cornerObserver.RegisterHandler(
                    (p) => p.TlRadiusType,
                    (p) => { this.UpperCornerType = this.LowerCornerType; });
                this.cornerObserver.RegisterHandler(
                    (p) => p.SecondaryChamferDistance,
                    (p) => { p.ChamferLength = p.SecondaryChamferDistance; });
                this.cornerObserver.RegisterHandler(
                    (p) => p.ChamferLength,
                    (p) => { p.SecondaryChamferDistance = p.ChamferLength; });
                this.cornerObserver.RegisterHandler(
                    (p) => p.SecondaryCornerRadius,
                    (p) => { p.CornerRadius = p.SecondaryCornerRadius; });
                this.cornerObserver.RegisterHandler(
                    (p) => p.CornerRadius,
                    (p) => { p.SecondaryCornerRadius = p.CornerRadius; });
            }
            else
            {
                // When unlocked, every mirror handler is removed, and type changes made on the
                // model itself only refresh the bound int properties.
                this.cornerObserver.UnregisterHandler((p) => p.TlRadiusType);
                this.cornerObserver.UnregisterHandler((p) => p.SecondaryRadiusType);
                this.cornerObserver.UnregisterHandler((p) => p.ChamferLength);
                this.cornerObserver.UnregisterHandler((p) => p.SecondaryChamferDistance);
                this.cornerObserver.UnregisterHandler((p) => p.CornerRadius);
                this.cornerObserver.UnregisterHandler((p) => p.SecondaryCornerRadius);
                this.cornerObserver.RegisterHandler(
                    (p) => p.TlRadiusType,
                    (p) => { this.RaisePropertyChanged(nameof(this.LowerCornerType)); });
                this.cornerObserver.RegisterHandler(
                    (p) => p.SecondaryRadiusType,
                    (p) => { this.RaisePropertyChanged(nameof(this.UpperCornerType)); });
            }
        }

        /// <summary>
        /// The upper corner wins: its type, chamfer distance and radius are copied onto the lower
        /// corner. Does nothing while unlocked.
        /// </summary>
        private void UpdateCornerData()
        {
            if (!this.lockCorners)
            {
                return;
            }

            this.LowerCornerType = this.UpperCornerType;
            this.SlotMillObject.ChamferLength = this.SlotMillObject.SecondaryChamferDistance;
            this.SlotMillObject.CornerRadius = this.SlotMillObject.SecondaryCornerRadius;
        }

        /// <summary>
        /// Corners count as equal when their types match and, for chamfer or radius types, the
        /// matching sizes differ by less than 0.00005; any other type matches on type alone. For
        /// example, radii 0.25 and 0.25003 differ by 0.00003 and count as equal.
        /// </summary>
        private bool AreCornersEqual()
        {
            if (this.SlotMillObject.TlRadiusType != this.SlotMillObject.SecondaryRadiusType)
            {
                return false;
            }

            var checksOut = true;
            switch (this.SlotMillObject.TlRadiusType)
            {
                case CornerTypeList.CornerChamfer:
                    // Note that this intentionally checks unwrapped (no decimal rounding) chamfer lengths for equality.
                    // Otherwise, create then edit-in-place with dialog open does not cause lower corner to update.
                    checksOut = Math.Abs(this.SlotMillObject.ChamferLength - this.SlotMillObject.SecondaryChamferDistance) < 0.00005;
                    break;

                case CornerTypeList.CornerRadius:
                    // Note that this intentionally checks unwrapped (no decimal rounding) corner radii for equality.
                    // Otherwise, create then edit-in-place with dialog open does not cause lower corner to update.
                    checksOut = Math.Abs(this.SlotMillObject.CornerRadius - this.SlotMillObject.SecondaryCornerRadius) < 0.00005;
                    break;
            }

            return checksOut;
        }
    }
}
