/*
 * Defines the persisted manufacturer: a GUID key, a name and a description, plus navigation
 * collections to assembly items, cut parameters and tool grades. The parameterless constructor
 * draws a new GUID and sets both strings to String.Empty. The copy constructor and DeepCopy copy
 * the key as well, so a copy has the same ID as its source. Setters wrap each store in change
 * notifications, and the ID setter does so only when the value differs.
 */
using System;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{
    [Serializable]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlManufacturer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class TlManufacturer : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        public TlManufacturer()
        {
            this.ID = Guid.NewGuid();
            this.Name = String.Empty;
            this.Description = String.Empty;
        }

        /// <summary>
        /// Copies ID, Name and Description only; the three navigation collections are not copied.
        /// Because the ID is shared, the copy and its source cannot both be tracked by one Entity
        /// Framework context.
        /// </summary>
        public TlManufacturer(TlManufacturer other)
        {
            this.ID = other.ID;
            this.Name = other.Name;
            this.Description = other.Description;
        }

        /// <summary>
        /// Virtual, so a subclass can return a copy of its own type. Here it always returns a
        /// TlManufacturer that shares this ID.
        /// </summary>
        public virtual TlManufacturer DeepCopy()
        {
            return new TlManufacturer(this);
        }

        /// <summary>
        /// Sets the given key on a fresh manufacturer. Name and Description stay as empty strings,
        /// not null.
        /// </summary>
        public static TlManufacturer CreateTlManufacturer(global::System.Guid id)
        {
            TlManufacturer tlManufacturer = new TlManufacturer();
            tlManufacturer.ID = id;
            return tlManufacturer;
        }

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skips the notifications when the new GUID equals the current one. The first
                // assignment in the constructor always differs from the starting Guid.Empty, so it
                // does report.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// The true argument lets SetValidValue accept null, in line with IsNullable = true. The
        /// constructors start the name at String.Empty, but the copy constructor carries over null
        /// if the source holds it.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// Follows the same null rules as Name: it starts empty, and null is stored only when
        /// assigned or copied from a source that holds null.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// Assembly items over FK_TlAssemblyItem_1_0. Like the other two collections, it is ignored
        /// by the XML and SOAP serializers but kept for data contract serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyItem_1_0", "TlAssemblyItem")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TlAssemblyItem> TlAssemblyItems
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_1_0", "TlAssemblyItem");
            }
            set
            {
                // A null assignment is ignored, so setting null does not clear the collection.
                if (value != null)
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_1_0", "TlAssemblyItem", value);
                }
            }
        }

        /// <summary>
        /// Cut parameters over FK_TlCutParam_1_0, read through the RelationshipManager on each
        /// access.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlCutParam_1_0", "TlCutParam")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TlCutParam> TlCutParams
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_1_0", "TlCutParam");
            }
            set
            {
                if (value != null)
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_1_0", "TlCutParam", value);
                }
            }
        }

        /// <summary>
        /// Tool grades over FK_TlToolGrade_0_0. Its setter ignores null in the same way as the
        /// other two collections.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolGrade_0_0", "TlToolGrade")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TlToolGrade> TlToolGrades
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlToolGrade>("ToolDatabaseModel.FK_TlToolGrade_0_0", "TlToolGrade");
            }
            set
            {
                if (value != null)
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlToolGrade>("ToolDatabaseModel.FK_TlToolGrade_0_0", "TlToolGrade", value);
                }
            }
        }
    }
}
