namespace ToolManager.Database.ToolDatabase
{
	using System;
	using System.Data.Entity.Core.Objects.DataClasses;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;


	/// <summary>
	/// An accessory is an assembly item whose IDs, connections and copying come from
	/// TlAssemblyItem. This class adds only its link to accessory collections.
	/// </summary>
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlAccessory")]
	[DataContract(IsReference = true)]
	public class TlAccessory : TlAssemblyItem
	{
		#region Construtors
		/// <summary>
		/// CreateTlAccessory
		/// </summary>
		public TlAccessory() :
			base()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="TlAccessory"/> class.
		/// </summary>
		/// <param name="accessory">An accessory to copy from.</param>
		public TlAccessory(TlAccessory accessory) :
				base(accessory)
		{ }
		#endregion Construtors
		#region Public Methods

		/// <summary>
		/// Create a deep copy of the accessory.
		/// </summary>
		/// <returns>A deep copy of the accessory.</returns>
		public override TlAssemblyItem DeepCopy()
		{
			// What is copied, and whether IDs are renewed, is decided by the TlAssemblyItem copy
			// constructor.
			return new TlAccessory(this);
		}

		/// <summary>
		/// Copies all the properties and children (one copy down) from the given accessory to this accessory.
		/// </summary>
		/// <param name="accessory">The accessory with parameters that will be put into this accessory.</param>
		public override void CopyFrom(TlAssemblyItem accessory)
		{
			// No fields of its own are declared here, so copying settings is entirely base
			// behaviour.
			base.CopyFrom(accessory);
		}

		/// <summary>
		/// Create a new Tool assembly based on an existing Tool assembly's connections and graphics. Defults for the tool assembly with all new unique IDs for the tool assembly and its children.
		/// </summary>
		/// <param name="id">Unique ID for tool assemly.</param>
		/// <param name="machineSideConnectionID">Unique ID of the machine side connection.</param>
		/// <param name="workpieceSideConnectionMapID">Unique ID of the workpiece side connection.</param>
		/// <param name="tlGraphicsFileCollectionID">Unique ID of the graphics collection.</param>
		/// <returns>A tool accessory.</returns>
		public static TlAccessory CreateTlAccessory(Guid id, Guid machineSideConnectionID, Guid workpieceSideConnectionMapID, Guid tlGraphicsFileCollectionID)
		{
			// The parameterless constructor runs before the initializer, so the given IDs replace
			// any defaults the base assigns.
			return new TlAccessory
			{
				ID = id,
				MachineSideConnectionID = machineSideConnectionID,
				WorkpieceSideConnectionMapID = workpieceSideConnectionMapID,
				TlGraphicsFileCollectionID = tlGraphicsFileCollectionID
			};
		}
		#endregion Public Methods

		#region Navigation Properties
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAccessoryCollection_0_0", "TlAccessoryCollection")]
		public EntityCollection<TlAccessoryCollection> TlAccessoryCollection
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_0_0", "TlAccessoryCollection");
			}
			set
			{
				// A null value is ignored and the existing collection stays in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_0_0", "TlAccessoryCollection", value);
				}
			}
		}
		#endregion
	}

}
