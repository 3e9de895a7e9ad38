/*
 * Entity Framework entity for a tool material, a TlMaterial subtype. It adds a copy constructor
 * that keeps the source ID, a DeepCopy override that keeps the subtype, and the collection of
 * assembly items linked through the FK_TlAssemblyItem_3_0 relationship.
 */
namespace ToolManager.Database.ToolDatabase
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlToolMaterial")]
    [DataContract(IsReference = true)]
    public class TlToolMaterial : TlMaterial
    {
        #region Constructors
        public TlToolMaterial()
        {
        }
        /// <summary>
        /// The base copy is called with false, then ID is taken from mat, so the copy carries the
        /// same ID as the source.
        /// </summary>
        public TlToolMaterial(TlToolMaterial mat)
            : base(mat, false)
        {
            ID = mat.ID;
        }

        /// <summary>
        /// Returns a TlToolMaterial, so copying through a TlMaterial reference keeps the subtype.
        /// </summary>
        public override TlMaterial DeepCopy()
        {
            return new TlToolMaterial(this);
        }
        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new TlToolMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlToolMaterial CreateTlToolMaterial(global::System.Guid id)
        {
            TlToolMaterial tlToolMaterial = new TlToolMaterial();
            tlToolMaterial.ID = id;
            return tlToolMaterial;
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Assembly items linked to this material; XML and SOAP serializers skip the collection.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyItem_3_0", "TlAssemblyItem")]
        public EntityCollection<TlAssemblyItem> TlAssemblyItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_3_0", "TlAssemblyItem");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_3_0", "TlAssemblyItem", value);
                }
            }
        }

        #endregion
    }
}
