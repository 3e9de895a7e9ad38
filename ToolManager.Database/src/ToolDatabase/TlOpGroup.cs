/*
 * Entity Framework entity for a named group of operation types, with a description, image bytes
 * and an image path. Its TlOpTypes collection is one end of association FK_TlOpType_0_0, whose
 * other end is the TlOpGroup navigation on TlOpType. The parameterless constructor fills every
 * scalar property, the copy constructor and DeepCopy duplicate only scalars, and the factory
 * replaces the generated key with a given one.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{

    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlOpGroup")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class TlOpGroup : EntityObject
    {

        #region Primitive Properties

        private System.Guid _ID;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The guard skips change reporting when the same key is assigned again; the other
                // setters report every assignment.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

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
                // The true argument allows null, so Name can become null even though the
                // constructor starts it as empty.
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
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlOpType_0_0", "TlOpType")]
        public EntityCollection<TlOpType> TlOpTypes
        {
            get
            {
                // The relationship manager returns a collection object for this association rather
                // than null, even when no types are related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlOpType>("ToolDatabaseModel.FK_TlOpType_0_0", "TlOpType");
            }
            set
            {
                // Assigning null is ignored and leaves the existing collection; a non-null
                // collection initializes the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlOpType>("ToolDatabaseModel.FK_TlOpType_0_0", "TlOpType", value);
                }
            }
        }

        #endregion

        private string _ImagePath;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ImagePath
        {
            get
            {
                return _ImagePath;
            }
            set
            {
                this.ReportPropertyChanging("ImagePath");
                _ImagePath = StructuralObject.SetValidValue(value, true, "ImagePath");
                this.ReportPropertyChanged("ImagePath");
            }
        }

        /// <summary>
        /// Null is a valid value here; the constructor starts Image as null while ImagePath starts
        /// as an empty string.
        /// </summary>
        private byte[] _Image;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public byte[] Image
        {
            get
            {
                return StructuralObject.GetValidValue(_Image);
            }
            set
            {
                this.ReportPropertyChanging("Image");
                _Image = StructuralObject.SetValidValue(value, true, "Image");
                this.ReportPropertyChanged("Image");
            }
        }

        /// <summary>
        /// A new random GUID is generated for each instance, so default groups get distinct keys
        /// unless one is overwritten.
        /// </summary>
        public TlOpGroup()
        {
            ID = Guid.NewGuid();
            Name = string.Empty;
            Description = string.Empty;
            Image = null;
            ImagePath = string.Empty;
        }

        /// <summary>
        /// The copy keeps the same ID as the source, unlike TlOpParams, so both carry one entity
        /// key; the Image array is passed to the setter rather than cloned here, and TlOpTypes is
        /// not copied.
        /// </summary>
        public TlOpGroup(TlOpGroup other)
        {
            ID = other.ID;
            Name = other.Name;
            Description = other.Description;
            Image = other.Image;
            ImagePath = other.ImagePath;
        }

        public virtual TlOpGroup DeepCopy()
        {
            return new TlOpGroup(this);
        }

        #region Factory Method

        /// <summary>
        /// Create a new TlOpGroup object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlOpGroup CreateTlOpGroup(global::System.Guid id)
        {
            // The constructor's random ID is replaced; since the values differ, the ID setter
            // reports a change.
            TlOpGroup tlOpGroup = new TlOpGroup();
            tlOpGroup.ID = id;
            return tlOpGroup;
        }

        #endregion

    }
}
