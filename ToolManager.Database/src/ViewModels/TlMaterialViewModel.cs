/*
 * Wraps a TlMaterial entity for editing, passing ID, Name and Description through to it. The Name
 * and Description setters write only on a real change, then raise a change notification and set
 * MaterialIsDirty, so callers can tell the material needs saving.
 */
using MastercamExtensions.Localization;
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.ComponentModel;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
	public class TlMaterialViewModel : ViewModelBase
	{
		/// <summary>
		/// The wrapped record; every property reads and writes it directly, so edits land on the
		/// object given to the constructor or to Entity.
		/// </summary>
		private TlMaterial entity;

		[Browsable(false)]
		private bool materialIsDirty = false;

		public TlMaterialViewModel()
		{
			entity = new TlMaterial();
		}

		public TlMaterialViewModel(TlMaterial ent)
		{
			entity = ent;
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlMaterialViewModelStrings), "Component_ID_Name")]
		[LocalizedDescription(typeof(TlMaterialViewModelStrings), "Componenet_ID_Desc")]
		[Browsable(false)]
		public Guid ID
		{
			get
			{
				return entity.ID;
			}
			// Writing the ID raises no notification and leaves the dirty flag alone.
			set
			{
				entity.ID = value;
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlMaterialViewModelStrings), "Component_Name_Name")]
		[LocalizedDescription(typeof(TlMaterialViewModelStrings), "Material_Name_Desc")]
		public string Name
		{
			get
			{
				return entity.Name;
			}

			set
			{
				if (entity.Name != value)
				{
					entity.Name = value;
					RaisePropertyChanged("Name");
					MaterialIsDirty = true;
				}
			}
		}

		[LocalizedCategory(typeof(TlPropertyCategoryStrings), "General_Category")]
		[LocalizedDisplayName(typeof(TlMaterialViewModelStrings), "Part_Description_Name")]
		[LocalizedDescription(typeof(TlMaterialViewModelStrings), "Material_Part_Desc")]
		public string Description
		{
			get
			{
				return entity.Description;
			}
			set
			{
				if (entity.Description != value)
				{
					entity.Description = value;
					RaisePropertyChanged("Description");
					MaterialIsDirty = true;
				}
			}
		}

		[Browsable(false)]
		public bool MaterialIsDirty
		{
			get
			{
				return materialIsDirty;
			}
			// Only setting true raises a notification; clearing the flag to false is silent.
			set
			{
				materialIsDirty = value;
				if (value == true) RaisePropertyChanged("MaterialIsDirty");
			}
		}

		[Browsable(false)]
		public TlMaterial Entity
		{
			get { return entity; }
			// Swaps the wrapped entity without any notification or dirty-flag reset, so nothing
			// tells listeners that every value may have changed.
			set
			{
				entity = value;
			}
		}
	}
}
