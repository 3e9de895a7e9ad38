/*
 * Defines the cutting-tool grade entity, mapped to the ToolDatabaseModel entity TlToolGrade and
 * keyed by a Guid ID, with an optional manufacturer ID, a name and a description. Its navigation
 * properties reach the related cut parameters, the manufacturer and the mills through the Entity
 * Framework relationship manager, using association names that must match the model. The
 * parameterless constructor gives each grade a new ID and empty text. The copy constructor and
 * DeepCopy copy only the four scalar values, so a copy keeps the same ID.
 */
#region Using Directions

using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel;

#endregion

namespace ToolManager.Database.ToolDatabase
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolGrade")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class TlToolGrade : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new TlToolGrade object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlToolGrade CreateTlToolGrade(global::System.Guid id)
        {
            // The parameterless constructor has already given the grade a new Guid, and this line
            // replaces it with the caller's ID.
            TlToolGrade tlToolGrade = new TlToolGrade();
            tlToolGrade.ID = id;
            return tlToolGrade;
        }
        #endregion
        #region Properties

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
            // The change is reported only when the value actually differs, unlike the other
            // setters here. An unchanged key therefore produces no change notification.
            set
            {
                if (_ID != value)
                {
                    OnMCToolIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnMCToolIDChanged();
                }
            }
        }
        /// <summary>
        /// The field starts as the all-zero Guid, so the first assignment in the constructor always
        /// counts as a change.
        /// </summary>
        private global::System.Guid _ID = default(global::System.Guid);
        partial void OnMCToolIDChanging(global::System.Guid value);
        partial void OnMCToolIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ManufacturerID
        {
            get
            {
                return _ManufacturerID;
            }
            set
            {
                OnManufacturerIDChanging(value);
                ReportPropertyChanging("ManufacturerID");
                _ManufacturerID = StructuralObject.SetValidValue(value, "ManufacturerID");
                ReportPropertyChanged("ManufacturerID");
                OnManufacturerIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ManufacturerID;
        partial void OnManufacturerIDChanging(Nullable<global::System.Guid> value);
        partial void OnManufacturerIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The true argument allows null, so these string properties accept null without an
                // exception.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlCutParam_4_0", "TlCutParam")]
        public EntityCollection<TlCutParam> TlCutParams
        {
            // Each read asks the relationship manager for the collection under the association
            // name, so the name and role strings must match the model exactly.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_4_0", "TlCutParam");
            }
            set
            {
                // A null assignment is ignored, so the existing related collection cannot be
                // cleared by setting this property to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_4_0", "TlCutParam", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolGrade_0_0", "TlManufacturer")]
        public TlManufacturer TlManufacturer
        {
            get
            {
                // Reads or writes the single related manufacturer through the same association
                // that TlManufacturerReference exposes. Setting Value to null removes the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlToolGrade_0_0", "TlManufacturer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlToolGrade_0_0", "TlManufacturer").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlManufacturer> TlManufacturerReference
        {
            get
            {
                // Exposes the reference object itself so callers can load it or inspect its state.
                // Its setter ignores null, like the collection setters.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlToolGrade_0_0", "TlManufacturer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlToolGrade_0_0", "TlManufacturer", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolMill_1_0", "TlToolMill")]
        public EntityCollection<TlToolMill> TlToolMills
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlToolMill>("ToolDatabaseModel.FK_TlToolMill_1_0", "TlToolMill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlToolMill>("ToolDatabaseModel.FK_TlToolMill_1_0", "TlToolMill", value);
                }
            }
        }
        #endregion
        /// <summary>
        /// Every new grade gets a fresh Guid. Name and Description start as empty strings, and
        /// ManufacturerID starts with a non-null value.
        /// </summary>
        public TlToolGrade()
        {
            ID = Guid.NewGuid();
            Name = string.Empty;
            Description = string.Empty;
            ManufacturerID = Guid.Empty;
        }
        /// <summary>
        /// Only ID, Name, Description and ManufacturerID are copied. The related cut parameters,
        /// manufacturer and mills are not carried over to the new object.
        /// </summary>
        public TlToolGrade(TlToolGrade other)
        {
            ID = other.ID;
            Name = other.Name;
            Description = other.Description;
            ManufacturerID = other.ManufacturerID;
        }
        /// <summary>
        /// Returns a new object with the same ID as this one. If both are attached to one context,
        /// they would share a key.
        /// </summary>
        public virtual TlToolGrade DeepCopy()
        {
            return new TlToolGrade(this);
        }
    }
    #endregion
}
