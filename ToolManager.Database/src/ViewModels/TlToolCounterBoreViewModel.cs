/*
 * Extends the drill view model with counterbore pilot geometry, a pilot diameter and length stored
 * on the model object cast to TlToolCounterBore. Their setters write only on change, raise a
 * notification and set ModelIsDirty; the profile update runs the base update first and then fills
 * both pilot values, rounded, from the profile parameters.
 */
using ToolManager.Database.Converters;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;
using Prism.Events;
using System.ComponentModel;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
	public class TlToolCounterBoreViewModel : TlToolDrillViewModel
	{
		public TlToolCounterBoreViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent)
			: base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent)
		{
		}

		#region "Geometry Properties"

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
		[LocalizedDisplayName(typeof(TlToolCounterBoreViewModelStrings), "Pilot_Diameter_Name")]
		[LocalizedDescription(typeof(TlToolCounterBoreViewModelStrings), "Pilot_Diameter_Desc")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double PilotDiameter
		{
			// A null stored diameter reads as 0.
			get { return CounterBoreModelObject.PilotDiameter.GetValueOrDefault(); }
			set
			{
				// The nullable comparison treats a null stored value as different, so unlike the
				// boring view model's TaperAngle a null pilot diameter takes its first value here.
				if (CounterBoreModelObject.PilotDiameter != value)
				{
					CounterBoreModelObject.PilotDiameter = value;
					RaisePropertyChanged("PilotDiameter");
					ModelIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
		[LocalizedDisplayName(typeof(TlToolCounterBoreViewModelStrings), "Pilot_Diameter_Name")]
		[LocalizedDescription(typeof(TlToolCounterBoreViewModelStrings), "Pilot_Diameter_Desc")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public double PilotLength
		{
			get { return CounterBoreModelObject.PilotLength.GetValueOrDefault(); }
			set
			{
				// Same null-as-change rule as PilotDiameter.
				if (CounterBoreModelObject.PilotLength != value)
				{
					CounterBoreModelObject.PilotLength = value;
					RaisePropertyChanged("PilotLength");
					ModelIsDirty = true;
				}
			}
		}

		#endregion "Geometry Properties"

		/// <summary>
		/// Null when ModelObject is some other tool type, in which case both pilot properties
		/// throw.
		/// </summary>
		protected TlToolCounterBore CounterBoreModelObject { get { return ModelObject as TlToolCounterBore; } }

		protected override void DoUpdateValuesFromProfileParams(ToolProfileParams profileParams)
		{
			base.DoUpdateValuesFromProfileParams(profileParams);

			// Both values go through their setters, so each only notifies and marks the model
			// dirty if the rounded profile value differs from what is stored.
			PilotLength = GetRoundedValue(profileParams.PilotLength, true);
			PilotDiameter = GetRoundedValue(profileParams.PilotDiameter, true);
		}
	}
}
