/*
 * Wraps a TlAssemblyItem entity for a localized property grid, passing each edit through to the
 * entity and raising change notifications. Setters touch the entity only when the value differs.
 * Catalog-style fields then set ToolIsDirty, while geometry and unit fields set ModelIsDirty.
 * Nullable entity columns appear as plain values with fallbacks of -1, Guid.Empty, false or 0.
 * StickOut, IsValid, IsSelected and ErrorMessage live only in the view model. Naming runs through
 * AutoGenerateName and two virtual hooks, and NameManuallyChanged blocks automatic names once a
 * non-generated name has been entered.
 */
using MachineBuilder.Models;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;
using System;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using ToolManager.Database.Converters;
using ToolManager.Database.Options;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
	public class TlAssemblyItemViewModel : DatabaseViewModelBase
	{
		private Double stickout;

		private Boolean isValid;

		private Boolean isSelected;

		private String errorMessage;
		private bool nameAdornerTriggered;

		#region Constructors

		public TlAssemblyItemViewModel(
			IApplicationOptionsManager optionsManager)
		{
			this.OptionsManager = optionsManager;
			// This constructor creates a new entity and leaves ManufacturerDataManager null, so
			// the manufacturer editor exists only when the four-argument constructor is used.
			this.ModelObject    = new TlAssemblyItem();
			this.NameManuallyChanged = false;
			this.NameAdornerTriggered = false;
		}

		public TlAssemblyItemViewModel(
				IApplicationOptionsManager optionsManager,
				ICatalogDataEditor catalogDataEditor,
				ICatalogDataManager catalogDataManager,
				TlAssemblyItem ent)
			: base(ent)
		{
			this.OptionsManager           = optionsManager;
			// Built after base(ent) has set ModelObject, so this instance is already attached to
			// its entity when it is passed to the manager.
			this.ManufacturerDataManager  = new ItemManufacturerDataManagerViewModel(catalogDataManager, catalogDataEditor, this);
			this.NameManuallyChanged = false;
			this.NameAdornerTriggered = false;
		}

		#endregion Constructors

		#region Properties

		[Browsable(false)]
		public TlAssemblyItem Entity
		{
			get
			{
				return this.AssemblyItemModelObject;
			}

			set
			{
				// The setter only swaps ModelObject and raises no notification of its own in this
				// class.
				this.ModelObject = value;
			}
		}

		[Browsable(false)]
		public Guid ID
		{
			get
			{
				return this.AssemblyItemModelObject.ID;
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Catalog_ID_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Catalog_ID_Description")]
		public String CatalogID
		{
			get
			{
				return this.AssemblyItemModelObject.CatalogID;
			}

			set
			{
				if (this.AssemblyItemModelObject.CatalogID != value)
				{
					this.AssemblyItemModelObject.CatalogID = value;
					this.RaisePropertyChanged("CatalogID");
					// Identity and catalog fields such as this one set ToolIsDirty, whereas the
					// geometry and unit fields further down set ModelIsDirty.
					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Part_Description_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Part_Description_Desc")]
		public String Description
		{
			get
			{
				return this.AssemblyItemModelObject.Description;
			}

			set
			{
				if (this.AssemblyItemModelObject.Description != value)
				{
					this.AssemblyItemModelObject.Description = value;
					this.RaisePropertyChanged("Description");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Geometry_File_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Geometry_File_Description")]
        [Browsable(false)]
		public String GeometryFile
		{
			get
			{
				return this.AssemblyItemModelObject.GeometryFile;
			}

			set
			{
				if (this.AssemblyItemModelObject.GeometryFile != value)
				{
					this.AssemblyItemModelObject.GeometryFile = value;
					this.RaisePropertyChanged("GeometryFile");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Miscellaneous_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Crib_Location_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Crib_Location_Description")]
		public String Location
		{
			get
			{
				return this.AssemblyItemModelObject.Location;
			}

			set
			{
				if (this.AssemblyItemModelObject.Location != value)
				{
					this.AssemblyItemModelObject.Location = value;
					this.RaisePropertyChanged("Location");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Component_Name_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Component_Name_Description")]
		public String Name
		{
			get
			{
				return this.AssemblyItemModelObject.Name;
			}

			set
			{
				// The manual-name check runs before the equality test, so re-entering the current
				// name still marks it as manual if IsAutoGeneratedName rejects it. Because the
				// base hook always returns true, only an override can make this flag get set.
				if (!IsAutoGeneratedName(value))
				{
					this.NameManuallyChanged = true;
				}

				if (this.AssemblyItemModelObject.Name != value)
				{
					this.AssemblyItemModelObject.Name = value;
					this.RaisePropertyChanged("Name");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "Miscellaneous_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Quantity_On_Hand_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Quantity_On_Hand_Description")]
		public Int32 Quantity
		{
			get
			{
				// A null quantity reads as -1. Writing -1 over null still counts as a change
				// because null != -1, so the entity then stores -1 and ToolIsDirty is set.
				return this.AssemblyItemModelObject.Quantity ?? -1;
			}

			set
			{
				if (this.AssemblyItemModelObject.Quantity != value)
				{
					this.AssemblyItemModelObject.Quantity = value;
					this.RaisePropertyChanged("Quantity");

					this.ToolIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public Guid TlToolTypeID
		{
			get
			{
				return this.AssemblyItemModelObject.TlToolTypeID ?? Guid.Empty;
			}

			set
			{
				// Because the comparison is null-coalesced, assigning Guid.Empty to a null column
				// does nothing and the column stays null. Any other Guid is stored.
				if ((this.AssemblyItemModelObject.TlToolTypeID ?? Guid.Empty) != value)
				{
					this.AssemblyItemModelObject.TlToolTypeID = value;
					this.RaisePropertyChanged("TlToolTypeID");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Thru_Coolant_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Thru_Coolant_Description")]
		[Browsable(false)]
		public Boolean ThruCoolant
		{
			get
			{
				return this.AssemblyItemModelObject.ThruCoolant ?? false;
			}

			set
			{
				// Compares the nullable column directly, so writing false over null stores false
				// and sets the dirty flag, even though the getter already returned false.
				if (this.AssemblyItemModelObject.ThruCoolant != value)
				{
					this.AssemblyItemModelObject.ThruCoolant = value;
					this.RaisePropertyChanged("ThruCoolant");

					this.ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Edited in the grid through CatalogDataPropertyEditor. RefreshProperties.All asks the
		/// grid to requery every property after an edit, so the manufacturer ID and name shown
		/// alongside refresh too.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Manufacturer_Name_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Manufacturer_Description")]
		[RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(CatalogDataPropertyEditor), typeof(PropertyValueEditor))]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public ItemManufacturerDataManagerViewModel ManufacturerDataManager { get; set; }


		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Manufacturer_Name_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Manufacturer_Description")]
		[RefreshProperties(RefreshProperties.All)]
		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
		public Guid TlManufacturerID
		{
			get
			{
				return this.AssemblyItemModelObject.TlManufacturerID ?? Guid.Empty;
			}

			set
			{
				if ((this.AssemblyItemModelObject.TlManufacturerID ?? Guid.Empty) != value)
				{
					this.AssemblyItemModelObject.TlManufacturerID = value;
					this.RaisePropertyChanged("TlManufacturerID");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Manufacturer_Name_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Manufacturer_Description")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public String TlManufacturerName
		{
			get
			{
				// Reads the name through the related TlManufacturer entity and returns an empty
				// string when none is attached.
				if (this.AssemblyItemModelObject.TlManufacturer != null)
				{
					return this.AssemblyItemModelObject.TlManufacturer.Name;
				}

				return string.Empty;
			}

			set
			{
				// The assigned value is not stored. The setter only raises TlManufacturerName so
				// that bindings re-read the getter.
				this.RaisePropertyChanged("TlManufacturerName");
			}
		}

		/// <summary>
		/// ToolMaterialConverter handles conversion between the stored Guid and the value the grid
		/// displays and accepts.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Tool_Material_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Tool_Material_Description")]
		[TypeConverter(typeof(ToolMaterialConverter))]
		public Guid TlToolMaterialID
		{
			get
			{
				return this.AssemblyItemModelObject.TlToolMaterialID ?? Guid.Empty;
			}

			set
			{
				if ((this.AssemblyItemModelObject.TlToolMaterialID ?? Guid.Empty) != value)
				{
					this.AssemblyItemModelObject.TlToolMaterialID = value;
					this.RaisePropertyChanged("TlToolMaterialID");

					this.ToolIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlAssemblyItemViewModelStrings), "Is_Metric_Name")]
		[LocalizedDescription(typeof(TlAssemblyItemViewModelStrings), "Is_Metric_Description")]
		public Boolean IsMetric
		{
			get
			{
				return this.AssemblyItemModelObject.IsMetric ?? false;
			}

			set
			{
				if (this.AssemblyItemModelObject.IsMetric != value)
				{
					this.AssemblyItemModelObject.IsMetric = value;
					this.RaisePropertyChanged("IsMetric");

					// A unit switch counts as a model change and also sets NameAdornerTriggered to
					// true. This is the only place in this class that sets it true; the
					// constructors only reset it to false.
					this.ModelIsDirty = true;
					this.NameAdornerTriggered = true;
				}
			}
		}

		[Browsable(false)]
		public Double GaugeLength
		{
			get
			{
				return this.AssemblyItemModelObject.GaugeLength ?? 0;
			}

			set
			{
				// The nullable double is compared exactly rather than through ValueChanged, so any
				// tiny difference sets the model as dirty. GaugeDiameter and
				// MachineSideProjectionAdjustment behave the same way.
				if (this.AssemblyItemModelObject.GaugeLength != value)
				{
					this.AssemblyItemModelObject.GaugeLength = value;
					this.RaisePropertyChanged("GaugeLength");

					this.ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public Double GaugeDiameter
		{
			get
			{
				return this.AssemblyItemModelObject.GaugeDiameter ?? 0;
			}

			set
			{
				if (this.AssemblyItemModelObject.GaugeDiameter != value)
				{
					this.AssemblyItemModelObject.GaugeDiameter = value;
					this.RaisePropertyChanged("GaugeDiameter");

					this.ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public Double MachineSideProjectionAdjustment
		{
			get
			{
				return this.AssemblyItemModelObject.MachineSideProjectionAdjustment ?? 0;
			}

			set
			{
				if (this.AssemblyItemModelObject.MachineSideProjectionAdjustment != value)
				{
					this.AssemblyItemModelObject.MachineSideProjectionAdjustment = value;
					this.RaisePropertyChanged("MachineSideProjectionAdjustment");

					this.ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public Boolean IsProjectionAdjustmentEditable
		{
			get
			{
				return this.AssemblyItemModelObject.IsProjectionAdjustmentEditable ?? false;
			}

			set
			{
				if (this.AssemblyItemModelObject.IsProjectionAdjustmentEditable != value)
				{
					this.AssemblyItemModelObject.IsProjectionAdjustmentEditable = value;
					this.RaisePropertyChanged("IsProjectionAdjustmentEditable");

					this.ModelIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public Double StickOut
		{
			get
			{
				return this.stickout;
			}

			set
			{
				// StickOut, IsValid and ErrorMessage are kept in this view model only. They are
				// never written to the entity and never set either dirty flag.
				if (this.stickout != value)
				{
					this.stickout = value;
					this.RaisePropertyChanged("StickOut");
				}
			}
		}

		[Browsable(false)]
		public Boolean IsValid
		{
			get
			{
				return this.isValid;
			}

			set
			{
				if (this.isValid != value)
				{
					this.isValid = value;
					this.RaisePropertyChanged("IsValid");
				}
			}
		}

		[Browsable(false)]
		public Boolean IsSelected
		{
			get
			{
				return this.isSelected;
			}

			set
			{
				// Unlike its neighbours, IsSelected notifies on every assignment, even when the
				// value is unchanged.
				this.isSelected = value;
				this.RaisePropertyChanged("IsSelected");
			}
		}

		[Browsable(false)]
		public String ErrorMessage
		{
			get
			{
				return this.errorMessage;
			}

			set
			{
				if (this.errorMessage != value)
				{
					this.errorMessage = value;
					this.RaisePropertyChanged("ErrorMessage");
				}
			}
		}

		[Browsable(false)]
		public virtual ToolProfile Profile { get; set; }

		[Browsable(false)]
		public bool NameAdornerTriggered
		{
			get
			{
				return this.nameAdornerTriggered;
			}

			set
			{
				if (this.nameAdornerTriggered != value)
				{
					this.nameAdornerTriggered = value;
					this.RaisePropertyChanged("NameAdornerTriggered");
				}
			}
		}
		#endregion Properties



		#region Protected Properties

		protected TlAssemblyItem AssemblyItemModelObject
		{
			get
			{
				// The as-cast yields null when ModelObject is not a TlAssemblyItem, and every
				// entity-backed property dereferences this result, so ModelObject must always hold
				// a TlAssemblyItem.
				return this.ModelObject as TlAssemblyItem;
			}
		}

		/// <summary>
		/// Starts false in both constructors and has a private setter, so only the Name setter in
		/// this class turns it on. Nothing here turns it off.
		/// </summary>
		protected Boolean NameManuallyChanged { get; private set; }

		protected IApplicationOptionsManager OptionsManager { get; set; }

		#endregion Protected Properties



		#region Public Methods

		public void AutoGenerateName()
		{
			// Auto naming requires both a name that was never entered manually and the AutoNaming
			// option. The result goes through the Name setter, so it is checked by
			// IsAutoGeneratedName and sets ToolIsDirty only if the text actually changes.
			if (!this.NameManuallyChanged && this.OptionsManager.Find<GeneralOptions>().AutoNaming)
			{
				this.Name = this.CreateAutoGeneratedName();
			}
		}

		public virtual void ReplaceSegments(System.Collections.Generic.IEnumerable<TlProfileData> collection)
		{
			// Clears the list first, then rebuilds it. The input is ordered by Segment, and each
			// item becomes a new TlProfileData built from it and pointed at this item's ID before
			// being added. An empty input leaves the list empty, and a null input throws from
			// OrderBy after the list is already cleared. ModelIsDirty is set whenever the loop
			// completes.
			this.Entity.TlProfileDatas.Clear();
			foreach (var segment in collection.OrderBy(s => s.Segment).Select(s => new TlProfileData(s)))
			{
				segment.ItemID = this.ID;
				this.Entity.TlProfileDatas.Add(segment);
			}

			this.ModelIsDirty = true;
		}

		#endregion Public Methods



		#region Protected Methods

		protected virtual String CreateAutoGeneratedName()
		{
			// The base default returns the current name, so AutoGenerateName changes nothing until
			// a subclass overrides this method.
			return this.Name;
		}

		protected virtual Boolean IsAutoGeneratedName(String name)
		{
			// The base default treats every name as generated, so NameManuallyChanged stays false
			// unless an override returns false.
			return true;
		}

		#endregion Protected Methods
	}
}
