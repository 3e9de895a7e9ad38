namespace ToolManager.Database.ToolDatabase
{
	using System;
	using System.ComponentModel;
	using System.Data.Entity.Core.Objects.DataClasses;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;


	/// <summary>
	/// ID and TlAccessoryID together form the entity key, so both must be set before the entity is
	/// attached.
	/// </summary>
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlAccessoryCollection")]
	[DataContractAttribute(IsReference = true)]
	public class TlAccessoryCollection : EntityObject
	{
		#region Constructors
		/// <summary>
		/// CreateTlAccessoryCollection
		/// </summary>
		public TlAccessoryCollection()
		{
			// Both key parts get fresh Guids, so a new link has a unique key even when no IDs are
			// supplied.
			ID = Guid.NewGuid();
			TlAccessoryID = Guid.NewGuid();
		}

		/// <summary>
		/// CreateTlAccessoryCollection
		/// </summary>
		/// <param name="accessoryCollection">An accessory collection to copy from.</param>
		public TlAccessoryCollection(TlAccessoryCollection accessoryCollection)
		{
			ID = Guid.NewGuid();
			TlAccessoryID = Guid.NewGuid();
			// The related accessory takes the new TlAccessoryID so the foreign key and the
			// accessory's ID agree before its settings are copied.
			TlAccessory = new TlAccessory();
			TlAccessory.ID = TlAccessoryID;
			TlAccessory.CopyFrom(accessoryCollection.TlAccessory);
		}
		#endregion

		/// <summary>
		/// Create a deep copy of the accessory collection.
		/// </summary>
		/// <returns>A deep copy of the accessory collection.</returns>
		public virtual TlAccessoryCollection DeepCopy()
		{
			return new TlAccessoryCollection(this);
		}

		/// <summary>
		/// Copies all the properties and children (one copy down) from the given accessory collection to this accessory collection.
		/// </summary>
		/// <param name="accessoryCollection">The accessory collection with parameters that will be put into this accessory collection.</param>
		public virtual void CopyFrom(TlAccessoryCollection accessoryCollection)
		{
			// Only the accessory's settings are copied. This link's ID and TlAccessoryID stay
			// unchanged.
			TlAccessory.CopyFrom(accessoryCollection.TlAccessory);
		}
		public static TlAccessoryCollection CreateTlAccessoryCollection(Guid id, global::System.Guid tlAccessoryID)
		{
			// The Guids from the constructor are overwritten by the given IDs.
			return new TlAccessoryCollection
			{
				ID = id,
				TlAccessoryID = tlAccessoryID
			};
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
		[DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Assigning the same value raises no notifications, so the change tracker sees
				// only real edits.
				if (_ID != value)
				{
					// Changing is reported before the write and Changed after it, so the tracker
					// can record the original value.
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
		[DataMemberAttribute()]
		public global::System.Guid TlAccessoryID
		{
			get
			{
				return _TlAccessoryID;
			}
			set
			{
				if (_TlAccessoryID != value)
				{
					ReportPropertyChanging("TlAccessoryID");
					_TlAccessoryID = StructuralObject.SetValidValue(value, "TlAccessoryID");
					ReportPropertyChanged("TlAccessoryID");
				}
			}
		}
		private global::System.Guid _TlAccessoryID;

		#region Navigation Properties
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAccessoryCollection_0_0", "TlAccessory")]
		public TlAccessory TlAccessory
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAccessory>("ToolDatabaseModel.FK_TlAccessoryCollection_0_0", "TlAccessory").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAccessory>("ToolDatabaseModel.FK_TlAccessoryCollection_0_0", "TlAccessory").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<TlAccessory> TlAccessoryReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAccessory>("ToolDatabaseModel.FK_TlAccessoryCollection_0_0", "TlAccessory");
			}
			set
			{
				// Null is ignored, so the existing reference stays initialized.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlAccessory>("ToolDatabaseModel.FK_TlAccessoryCollection_0_0", "TlAccessory", value);
				}
			}
		}
		#endregion
	}

}
