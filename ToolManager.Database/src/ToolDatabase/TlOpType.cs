/*
 * Entity Framework entity for a named operation type, with a description, an optional owning
 * TlOpGroup and a collection of TlCutParam entities. The group link is held twice: as the scalar
 * TlOpGroupID and as the TlOpGroup navigation on association FK_TlOpType_0_0, whose other end is
 * TlOpGroup.TlOpTypes. New instances get a random key, an empty name and description, and
 * Guid.Empty as group ID. The copy constructor and DeepCopy duplicate only those scalars and keep
 * the same key, and the factory replaces the generated key with a given one.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{

    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlOpType")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class TlOpType : EntityObject
    {

        #region Primitive Properties

        private System.Guid _ID;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning an equal key raises no change events; other setters report on every
                // assignment.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Nullable, but the default constructor sets Guid.Empty rather than null, so a missing
        /// group can appear as either value depending on how the object was created or loaded.
        /// </summary>
        private System.Nullable<System.Guid> _TlOpGroupID;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<System.Guid> TlOpGroupID
        {
            get
            {
                return _TlOpGroupID;
            }
            set
            {
                this.ReportPropertyChanging("TlOpGroupID");
                _TlOpGroupID = StructuralObject.SetValidValue(value, "TlOpGroupID");
                this.ReportPropertyChanged("TlOpGroupID");
            }
        }

        /// <summary>
        /// The true argument to SetValidValue allows null, so Name may be null despite the
        /// empty-string default.
        /// </summary>
        private string _Name;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        private string _Description;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        #endregion

        #region Navigation Properties

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlCutParam_2_0", "TlCutParam")]
        public EntityCollection<TlCutParam> TlCutParams
        {
            get
            {
                // Collection end of FK_TlCutParam_2_0; the getter returns a collection object
                // rather than null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_2_0", "TlCutParam");
            }
            set
            {
                // A null assignment is ignored; a non-null collection initializes the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_2_0", "TlCutParam", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlOpType_0_0", "TlOpGroup")]
        public TlOpGroup TlOpGroup
        {
            get
            {
                // Reference end of the association that TlOpGroup.TlOpTypes reads from; null when
                // no group is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlOpGroup>("ToolDatabaseModel.FK_TlOpType_0_0", "TlOpGroup").Value;
            }
            // Accepts null, which clears the related group; the TlOpGroupReference setter instead
            // ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlOpGroup>("ToolDatabaseModel.FK_TlOpType_0_0", "TlOpGroup").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlOpGroup> TlOpGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlOpGroup>("ToolDatabaseModel.FK_TlOpType_0_0", "TlOpGroup");
            }
            set
            {
                // A null assignment is ignored; a non-null reference initializes the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlOpGroup>("ToolDatabaseModel.FK_TlOpType_0_0", "TlOpGroup", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Each new instance gets its own random key; TlOpGroupID starts as Guid.Empty rather than
        /// null.
        /// </summary>
        public TlOpType() 
        {
            ID = Guid.NewGuid();
            Name = string.Empty;
            Description = string.Empty;
            TlOpGroupID = Guid.Empty;
        }
        /// <summary>
        /// Keeps the source's ID and TlOpGroupID; TlCutParams and the TlOpGroup navigation are not
        /// copied, so the copy starts with no related entities.
        /// </summary>
        public TlOpType(TlOpType other)
        {
            ID = other.ID;
            Name = other.Name;
            Description = other.Description;
            TlOpGroupID = other.TlOpGroupID;
        }

        /// <summary>
        /// Virtual so a derived type can return its own copy; here it returns the copy
        /// constructor's result, carrying the same key as the source.
        /// </summary>
        public virtual TlOpType DeepCopy()
        {
            return new TlOpType(this);
        }

        #region Factory Method

        /// <summary>
        /// Create a new TlOpType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlOpType CreateTlOpType(global::System.Guid id)
        {
            // The constructor's random ID is replaced by the given key, and the setter reports the
            // change because the values differ.
            TlOpType tlOpType = new TlOpType();
            tlOpType.ID = id;
            return tlOpType;
        }

        #endregion

    }
}
