/*
 * Abstract base for wizard pages that edit a tool assembly's geometry and show it in a 3D view.
 * The constructor binds each command to an abstract click handler that derived pages implement,
 * and pairs it with a can-execute check. It also watches the assembly view model's ModelIsDirty,
 * so that each geometry edit redraws the view, regenerates the item name and sets
 * GeometryParametersChanged. The page keeps one status message at a time, with an icon type and an
 * IsErrorState flag. BulkUpdateProperties applies XML values through BulkUpdatePropertiesInternal
 * with redraws held back, then redraws once at the end.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using System.Xml;
using MastercamExtensions.GAF.ViewModels;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.ViewModels;
using ToolManager.Shared.Controls.ErrorWindowView;
using MachineBuilder.Models;

namespace ToolManager.ToolWizard.ViewModels
{
    /// <summary>
    /// Base Mill Tool WizardPageViewModel
    /// </summary>
    public abstract class GeometryPageViewModel:WizardPageViewModel
    {
        protected abstract bool CanDropProfile();
        protected abstract void OnCustomLayerClick();
        protected abstract void OnCustomFileClick();
        protected abstract void OnDropProfileClick();
        protected abstract void OnSaveToLayerClick();
        /// <summary>
        /// Watches the view model passed to the constructor and runs the ModelIsDirty handler
        /// registered below.
        /// </summary>
        private readonly PropertyObserver<TlAssemblyItemViewModel> modelRebuildObserver;

        protected GeometryPageViewModel(IEventAggregator eventAggregator, IApplicationOptionsManager optionsManager, IMastercamProfileLoader profileLoader, IToolManagerWarning toolWizardWarning, TlAssemblyItemViewModel viewModel)
            : base(viewModel)
        {
            ToolWizardWarning = toolWizardWarning;
            OptionsManager = optionsManager;
            EventAggregator = eventAggregator;
            MastercamProfileLoader = profileLoader;
            CustomFileClick = new DelegateCommand(OnCustomFileClick, CanSelectCustomFileClick);
            DropCustomProfileClick = new DelegateCommand(OnDropProfileClick, CanDropProfile);
            CustomLevelClick = new DelegateCommand(OnCustomLayerClick, CanSelectCustomLevelClick);
            SaveToLevelClick = new DelegateCommand(OnSaveToLayerClick, CanSaveToLevelClick);
            View3D = new View3DViewModel(eventAggregator, optionsManager) { ShowMachineAxes = false };

            modelRebuildObserver = new PropertyObserver<TlAssemblyItemViewModel>(viewModel);
            // UpdateGraphicsWindow does nothing while DisableGraphicsUpdates is true, but the name
            // is still regenerated and the flag still set. GeometryParametersChanged is cleared
            // only by the constructor, so after the first edit it stays true for the life of the
            // page.
            modelRebuildObserver.RegisterHandler(p => p.ModelIsDirty,
                p =>
                {
                    UpdateGraphicsWindow();
                    p.AutoGenerateName();
                    GeometryParametersChanged = true;
                });

            // These are set after the handler is registered, so the page starts with no error,
            // graphics updates enabled and no recorded geometry change.
            isErrorState = false;
            View3D.ShowMachineAxes = false;
            DisableGraphicsUpdates = false;
            GeometryParametersChanged = false;
        }


        public ICommand               CustomLevelClick { get; private set; }
        public ICommand               CustomSketchClick { get; private set; }
        public ICommand               CustomFileClick { get; private set; }
        public ICommand               DropCustomProfileClick { get; private set; }
        public ICommand               SaveToLevelClick { get; private set; }
        public ICommand               SaveToSketchClick { get; private set; }
        public View3DViewModel        View3D { get; set; }
        private string errorMessage;
        private bool isErrorState;
        private ErrorMessageTypes iconType;

        public string ErrorMessage
        {
            get { return errorMessage; }
            set
            {
                if (errorMessage != value)
                {
                    errorMessage = value; RaisePropertyChanged(nameof(ErrorMessage));
                }
            }
        }

        public bool IsErrorState
        {
            get => isErrorState;
            set
            {
                if (isErrorState != value)
                {
                    isErrorState = value;
                    RaisePropertyChanged(nameof(IsErrorState));
                    // Makes WPF re-query CanExecute on the commands. The CanNext and CanFinish
                    // notifications let bindings that may depend on the error state refresh.
                    CommandManager.InvalidateRequerySuggested();
                    RaisePropertyChanged(nameof(CanNext));
                    RaisePropertyChanged(nameof(CanFinish));
                }
            }
        }

        public ErrorMessageTypes IconType
        {
            get => iconType;
            set
            {
                if (iconType != value)
                {
                    iconType = value;
                    RaisePropertyChanged(nameof(IconType));
                }
            }
        }

        public bool IsCreating { get; set; }
        protected bool DisableGraphicsUpdates { get; set; }
        protected IToolManagerWarning          ToolWizardWarning { get; set; }
        protected IMastercamProfileLoader      MastercamProfileLoader { get; private set; }
        protected IEventAggregator             EventAggregator { get; private set; }
        protected IApplicationOptionsManager   OptionsManager { get; private set; }
        protected bool                         GeometryParametersChanged { get; private set; }

        /// <summary>
        /// Derived pages can override this to build the displayed model. The base only gives View3D
        /// a new, empty MachineModel and clears the current message, and it does neither while
        /// updates are disabled.
        /// </summary>
        public virtual void UpdateGraphicsWindow()
        {
            if (DisableGraphicsUpdates)
                return;
            View3D.MachineModel = new MachineModel();
            ResetError();
        }

        public virtual void ValidateEditFieldInput(string fieldName)
        {
        }

        /// <summary>
        /// IconType is left as it was, but an empty message with IsErrorState false hides that.
        /// </summary>
        public void ResetError()
        {
            ErrorMessage = string.Empty;
            IsErrorState = false;
        }

        public void ShowErrorMessage(string msg)
        {
            IconType = ErrorMessageTypes.Error;
            ErrorMessage = msg;
            IsErrorState = true;
        }


        /// <summary>
        /// Like the error and warning variants, this sets IsErrorState to true, so an information
        /// message counts as an error state for anything bound to that flag.
        /// </summary>
        public void ShowInformationMessage(string msg)
        {
            IconType = ErrorMessageTypes.Info;
            ErrorMessage = msg;
            IsErrorState = true;
        }

        public void ShowWarningMessage(string msg)
        {
            IconType = ErrorMessageTypes.Warning;
            ErrorMessage = msg;
            IsErrorState = true;
        }

        public void BulkUpdateProperties(XmlElement node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));

            // A new item is updated without asking. An existing item is updated only if the user
            // confirms the warning dialog.
            if (!IsCreating)//check if the user really wants to update if it's a new item then don't show the warning.
            {
                var result = ToolWizardWarning.ShowDialog(Database.Services.ToolManagerWarning.WarningType.UpdateAfterDropPosition);
                if (result == false)//don't update with drop positions.
                    return;
            }

            // The previous value is restored rather than set to false. If updates were already
            // disabled before the call, the UpdateGraphicsWindow below does nothing. No
            // try/finally wraps the internal call, so an exception there leaves updates disabled.
            var wereGraphicsUpdatesDisabled = DisableGraphicsUpdates;
            DisableGraphicsUpdates = true;
            BulkUpdatePropertiesInternal(node);
            DisableGraphicsUpdates = wereGraphicsUpdatesDisabled;
            UpdateGraphicsWindow();
        }

        protected override bool CanWizardNext()
        {
            return base.CanWizardNext();
        }

        protected override bool CanWizardFinish()
        {
            return base.CanWizardFinish();
        }

        /// <summary>
        /// Renames only while a new item is being created, so existing items keep their names.
        /// </summary>
        protected void AutoGenerateEntityName()
        {
            if (IsCreating)
                EntitySelected.AutoGenerateName();
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Any. For example, "1.5" gives 1.5,
        /// while "1,5" gives 15 because the comma is read as a thousands separator. Null or
        /// unparseable text gives 0.
        /// </summary>
        protected double ConvertInvariantDecimalStringToDouble(string value)
        {
            double returnValue;
            if (!double.TryParse(value, System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out returnValue))
                returnValue = 0;
            return returnValue;
        }

        protected virtual void BulkUpdatePropertiesInternal(XmlElement element)
        {
        }

        protected bool CanSelectCustomFileClick()
        {
            return (IsReadOnly == false);
        }

        /// <summary>
        /// Needs both an available Mastercam and a writable item.
        /// </summary>
        protected bool CanSelectCustomLevelClick()
        {
            return (MastercamProfileLoader.IsMastercamAvailable && (IsReadOnly == false));
        }

        /// <summary>
        /// Checks Mastercam availability and the finish rule, but not IsReadOnly directly.
        /// </summary>
        protected bool CanSaveToLevelClick()
        {
            return (MastercamProfileLoader.IsMastercamAvailable && CanWizardFinish());
        }
    }
}
