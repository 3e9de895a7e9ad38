/*
 * Defines an Entity Framework entity keyed by a single Guid ID that carries an optional name,
 * description, image path and image bytes, and owns a collection of TlToolType rows through
 * FK_TlToolType_0_0. TlToolType.TlToolGroup navigates the same relationship from the other end, so
 * both sides describe one link. Every scalar setter runs a partial "Changing" hook, reports the
 * change to the tracker, stores the value, reports completion and then runs a "Changed" hook. Only
 * the key setter skips all of this when the value is unchanged.
 */
namespace ToolManager.Database.ToolDatabase
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlToolGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlToolGroup : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TlToolGroup object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlToolGroup CreateTlToolGroup(global::System.Guid id)
        {
            // Only the key is set; Name, Description, ImagePath and Image remain null until
            // assigned.
            TlToolGroup tlToolGroup = new TlToolGroup();
            tlToolGroup.ID = id;
            return tlToolGroup;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The guard makes reassigning the current ID a no-op that raises no hooks or
                // notifications.
                if (_ID != value)
                {
                    IDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    IDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void IDChanging(global::System.Guid value);
        partial void IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // There is no equality check here, so assigning the same string again still runs
                // both hooks and reports a change.
                NameChanging(value);
                ReportPropertyChanging("Name");
                // Passing true lets null through, which matches IsNullable=true on the attribute
                // above.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                NameChanged();
            }
        }
        private global::System.String _Name;
        partial void NameChanging(global::System.String value);
        partial void NameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                DescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                DescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void DescriptionChanging(global::System.String value);
        partial void DescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ImagePath
        {
            get
            {
                return _ImagePath;
            }
            set
            {
                ImagePathChanging(value);
                ReportPropertyChanging("ImagePath");
                _ImagePath = StructuralObject.SetValidValue(value, true, "ImagePath");
                ReportPropertyChanged("ImagePath");
                ImagePathChanged();
            }
        }
        private global::System.String _ImagePath;
        partial void ImagePathChanging(global::System.String value);
        partial void ImagePathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Image
        {
            get
            {
                // Unlike the string getters, which return their field directly, the image bytes
                // are read through GetValidValue.
                return StructuralObject.GetValidValue(_Image);
            }
            set
            {
                ImageChanging(value);
                ReportPropertyChanging("Image");
                // The byte array setter also accepts null and, like the string setters, reports on
                // every assignment.
                _Image = StructuralObject.SetValidValue(value, true, "Image");
                ReportPropertyChanged("Image");
                ImageChanged();
            }
        }
        private global::System.Byte[] _Image;
        partial void ImageChanging(global::System.Byte[] value);
        partial void ImageChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolType_0_0", "TlToolType")]
        public EntityCollection<TlToolType> TlToolTypes
        {
            get
            {
                // Because this collection and TlToolType.TlToolGroup use the same relationship
                // name, adding a tool type here also makes this group the type's TlToolGroup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlToolType>("ToolDatabaseModel.FK_TlToolType_0_0", "TlToolType");
            }
            set
            {
                // A null assignment is ignored, so the collection cannot be removed by setting it;
                // items must be removed from the collection itself.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlToolType>("ToolDatabaseModel.FK_TlToolType_0_0", "TlToolType", value);
                }
            }
        }

        #endregion
    }
}
