/*
 * Works out which coolant inputs a dialog may edit and keeps those enable flags current as the
 * coolant's values change. Each flag combines the old-style or new-style switch in
 * CoolantParameters with a per-option label, and some flags also use the current CoolantState of
 * related values. Assigning Coolant rebuilds a PropertyObserver on it, whose handlers raise
 * PropertyChanged for exactly the flags that depend on the changed value. Both CoolantParameters
 * and Coolant must be non-null before any flag is read. CoolantParameters raises no notification
 * of its own, so flags tied only to it refresh just when they are read again.
 */
using System;
using System.Linq.Expressions;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.Help;
using Prism.Events;
using ToolManager.Database.Events;
using ToolManager.Database.Models;
using ToolManager.Database.Resources;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Controls
{
	public class CoolantViewModel : NotifyPropertyChangedBase
	{
		#region Constructor & Destructor

		/// <summary>
		/// The help command is created once here and needs only the browser passed to this
		/// constructor.
		/// </summary>
		public CoolantViewModel(IHelpBrowser browser)
		{
			helpBrowser = browser;

			ApplicationHelpCommand = new DelegateCommand(OnApplicationHelpCommand);
		}

		#endregion


		#region Private Fields

		private readonly IHelpBrowser helpBrowser;

		/// <summary>
		/// Watches whichever coolant was last assigned; it is replaced, not reused, each time
		/// Coolant is set.
		/// </summary>
		private PropertyObserver<TlCoolantViewModel> oldStyleObserver;

		private TlCoolantViewModel coolant;

		#endregion


		#region Public Properties

		public System.Windows.Input.ICommand ApplicationHelpCommand { get; private set; }

		public CoolantParameters CoolantParameters { get; set; }

		public TlCoolantViewModel Coolant
		{
			get => coolant;
			set
			{
				// The field is stored first so that the observer built in UpdatePropertyObserver
				// watches the new coolant rather than the old one.
				coolant = value;
				UpdatePropertyObserver();
			}
		}

		/// <summary>
		/// An old-style option is usable only while both other old-style values are not Off. For
		/// example, with OldStyleMist at Off, the flood and thru-tool flags both read false
		/// whatever their own labels say.
		/// </summary>
		public bool OldStyleFloodEnabled => OldStyleFieldEnabled(CoolantParameters.FloodLabel) && Coolant.OldStyleMist != (int)CoolantState.Off && Coolant.OldStyleThruTool != (int)CoolantState.Off;

		public bool OldStyleMistEnabled => OldStyleFieldEnabled(CoolantParameters.MistLabel) && Coolant.OldStyleFlood != (int)CoolantState.Off && Coolant.OldStyleThruTool != (int)CoolantState.Off;

		public bool OldStyleThruToolEnabled => OldStyleFieldEnabled(CoolantParameters.ThruToolLabel) && Coolant.OldStyleFlood != (int)CoolantState.Off && Coolant.OldStyleMist != (int)CoolantState.Off;

		/// <summary>
		/// New-style option flags depend only on CoolantParameters, which is not observed, so no
		/// handler raises them.
		/// </summary>
		public bool NewStyleFloodEnabled => NewStyleFieldEnabled(CoolantParameters.FloodLabel);

		/// <summary>
		/// A position flag needs its option to be enabled and the option's current state to be
		/// Duplex or Simplex; any other state disables it.
		/// </summary>
		public bool NewStyleFloodPosEnabled => NewStyleFloodEnabled && NewStylePostitionFieldEnabled(c => c.Flood);

		public bool NewStyleMistEnabled => NewStyleFieldEnabled(CoolantParameters.MistLabel);

		public bool NewStyleMistPosEnabled => NewStyleMistEnabled && NewStylePostitionFieldEnabled(c => c.Mist);

		public bool NewStyleThruToolEnabled => NewStyleFieldEnabled(CoolantParameters.ThruToolLabel);

		public bool NewStyleThruToolPosEnabled => NewStyleThruToolEnabled && NewStylePostitionFieldEnabled(c => c.Tool);

		public bool NewStyleCustom1Enabled => NewStyleFieldEnabled(CoolantParameters.Custom1Label);

		public bool NewStyleCustom1PosEnabled => NewStyleCustom1Enabled && NewStylePostitionFieldEnabled(c => c.Custom1);

		public bool NewStyleCustom2Enabled => NewStyleFieldEnabled(CoolantParameters.Custom2Label);

		public bool NewStyleCustom2PosEnabled => NewStyleCustom2Enabled && NewStylePostitionFieldEnabled(c => c.Custom2);

		public bool NewStyleCustom3Enabled => NewStyleFieldEnabled(CoolantParameters.Custom3Label);

		public bool NewStyleCustom3PosEnabled => NewStyleCustom3Enabled && NewStylePostitionFieldEnabled(c => c.Custom3);

		public bool NewStyleCustom4Enabled => NewStyleFieldEnabled(CoolantParameters.Custom4Label);

		public bool NewStyleCustom4PosEnabled => NewStyleCustom4Enabled && NewStylePostitionFieldEnabled(c => c.Custom4);

		public bool NewStyleCustom5Enabled => NewStyleFieldEnabled(CoolantParameters.Custom5Label);

		public bool NewStyleCustom5PosEnabled => NewStyleCustom5Enabled && NewStylePostitionFieldEnabled(c => c.Custom5);

		public bool NewStyleCustom6Enabled => NewStyleFieldEnabled(CoolantParameters.Custom6Label);

		public bool NewStyleCustom6PosEnabled => NewStyleCustom6Enabled && NewStylePostitionFieldEnabled(c => c.Custom6);

		public bool NewStyleCustom7Enabled => NewStyleFieldEnabled(CoolantParameters.Custom7Label);

		public bool NewStyleCustom7PosEnabled => NewStyleCustom7Enabled && NewStylePostitionFieldEnabled(c => c.Custom7);

		#endregion


		#region Protected Methods

		/// <summary>
		/// A label made of exactly two double-quote characters marks the option as disabled; any
		/// other label text keeps it enabled.
		/// </summary>
		protected static bool LabelDictatesDisabledField(string existingLabel) => existingLabel == "\"\"";

		protected bool NewStyleFieldEnabled(string label) => CoolantParameters.EnableNewStyleOptions && !LabelDictatesDisabledField(label);

		protected bool OldStyleFieldEnabled(string label) => CoolantParameters.EnableOldStyleOptions && !LabelDictatesDisabledField(label);

		/// <summary>
		/// The selector reads one int-valued coolant field, which is cast to CoolantState, so
		/// Coolant must be non-null when this is called.
		/// </summary>
		protected bool NewStylePostitionFieldEnabled(Func<TlCoolantViewModel, int> getProperty)
		{
			CoolantState currentValue = (CoolantState)getProperty(Coolant);
			return currentValue == CoolantState.Duplex || currentValue == CoolantState.Simplex;
		}

		/// <summary>
		/// Handlers on the previous observer are removed first, so the old coolant stops raising
		/// flag changes on this view model once a new coolant is assigned.
		/// </summary>
		protected void UpdatePropertyObserver()
		{
			if (oldStyleObserver != null)
			{
				oldStyleObserver.UnregisterHandler(c => c.OldStyleFlood);
				oldStyleObserver.UnregisterHandler(c => c.OldStyleMist);
				oldStyleObserver.UnregisterHandler(c => c.OldStyleThruTool);

				oldStyleObserver.UnregisterHandler(c => c.Flood);
				oldStyleObserver.UnregisterHandler(c => c.Mist);
				oldStyleObserver.UnregisterHandler(c => c.Tool);
				oldStyleObserver.UnregisterHandler(c => c.Custom1);
				oldStyleObserver.UnregisterHandler(c => c.Custom2);
				oldStyleObserver.UnregisterHandler(c => c.Custom3);
				oldStyleObserver.UnregisterHandler(c => c.Custom4);
				oldStyleObserver.UnregisterHandler(c => c.Custom5);
				oldStyleObserver.UnregisterHandler(c => c.Custom6);
				oldStyleObserver.UnregisterHandler(c => c.Custom7);
			}

			oldStyleObserver = new PropertyObserver<Database.ViewModels.TlCoolantViewModel>(Coolant);

			// Each old-style change raises the flags of the other two old-style options, which
			// depend on it.
			oldStyleObserver.RegisterHandler(c => c.OldStyleFlood, _ => { RaisePropertyChanged(nameof(OldStyleMistEnabled)); RaisePropertyChanged(nameof(OldStyleThruToolEnabled)); });
			oldStyleObserver.RegisterHandler(c => c.OldStyleMist, _ => { RaisePropertyChanged(nameof(OldStyleFloodEnabled)); RaisePropertyChanged(nameof(OldStyleThruToolEnabled)); });
			oldStyleObserver.RegisterHandler(c => c.OldStyleThruTool, _ => { RaisePropertyChanged(nameof(OldStyleFloodEnabled)); RaisePropertyChanged(nameof(OldStyleMistEnabled)); });

			// Each new-style value change refreshes only its own position flag, because that flag
			// is the only one that reads it.
			oldStyleObserver.RegisterHandler(c => c.Flood, _ => RaisePropertyChanged(nameof(NewStyleFloodPosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Mist, _ => RaisePropertyChanged(nameof(NewStyleMistPosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Tool, _ => RaisePropertyChanged(nameof(NewStyleThruToolPosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom1, _ => RaisePropertyChanged(nameof(NewStyleCustom1PosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom2, _ => RaisePropertyChanged(nameof(NewStyleCustom2PosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom3, _ => RaisePropertyChanged(nameof(NewStyleCustom3PosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom4, _ => RaisePropertyChanged(nameof(NewStyleCustom4PosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom5, _ => RaisePropertyChanged(nameof(NewStyleCustom5PosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom6, _ => RaisePropertyChanged(nameof(NewStyleCustom6PosEnabled)));
			oldStyleObserver.RegisterHandler(c => c.Custom7, _ => RaisePropertyChanged(nameof(NewStyleCustom7PosEnabled)));
		}

		#endregion


		#region Private Methods

		/// <summary>
		/// Shows the help topic for the coolant view.
		/// </summary>
		private void OnApplicationHelpCommand()
		{
			// The topic id is fixed, so every help request from this dialog opens the same coolant
			// topic.
			helpBrowser.Show(ToolManagerHelpTopicIds.CoolantDialog);
		}

		#endregion
	}
}
