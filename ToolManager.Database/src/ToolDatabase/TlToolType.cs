/*
 * Defines an Entity Framework entity keyed by a Guid ID, with the same optional name, description,
 * image path and image fields as TlToolGroup plus a nullable TlToolGroupID. Through
 * FK_TlToolType_0_0 it sits on the single side of a link to one TlToolGroup. It holds collections
 * of TlAssemblyItem through FK_TlAssemblyItem_2_0 and of TlCutParam through FK_TlCutParam_3_0.
 * Scalar setters run a partial "Changing" hook, report the change to the tracker, store the value,
 * report completion and run a "Changed" hook. Navigation properties store nothing and resolve
 * through the RelationshipManager on each access.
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
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlToolType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlToolType : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TlToolType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlToolType CreateTlToolType(global::System.Guid id)
        {
            // Only the key is set; every other scalar stays null, including TlToolGroupID, so the
            // new type starts without a group.
            TlToolType tlToolType = new TlToolType();
            tlToolType.ID = id;
            return tlToolType;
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
                // The guard makes reassigning the current ID a no-op with no hooks or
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
        /// <summary>
        /// If no other part of the partial class implements these hooks, the calls to them in the
        /// setter have no effect.
        /// </summary>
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
                // This non-key setter has no equality check, so even an unchanged value runs both
                // hooks and is reported to the tracker.
                NameChanging(value);
                ReportPropertyChanging("Name");
                // Passing true permits null, in line with IsNullable=true on the attribute.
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
                // Description uses the same unguarded, null-permitting sequence as Name.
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
                // ImagePath follows the same unguarded sequence, so null is accepted and every
                // assignment is reported.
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
                // The image bytes are read through GetValidValue instead of the field being
                // returned directly, as the string getters do.
                return StructuralObject.GetValidValue(_Image);
            }
            set
            {
                ImageChanging(value);
                ReportPropertyChanging("Image");
                // The setter accepts null and reports a change on every assignment, including
                // reassigning the same array.
                _Image = StructuralObject.SetValidValue(value, true, "Image");
                ReportPropertyChanged("Image");
                ImageChanged();
            }
        }
        private global::System.Byte[] _Image;
        partial void ImageChanging(global::System.Byte[] value);
        partial void ImageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> TlToolGroupID
        {
            get
            {
                return _TlToolGroupID;
            }
            set
            {
                // This setter writes only the scalar; nothing here changes the TlToolGroup
                // navigation property, which is set through its own path below.
                TlToolGroupIDChanging(value);
                ReportPropertyChanging("TlToolGroupID");
                // The Nullable<Guid> overload takes no nullability flag, because null is already
                // representable in the type.
                _TlToolGroupID = StructuralObject.SetValidValue(value, "TlToolGroupID");
                ReportPropertyChanged("TlToolGroupID");
                TlToolGroupIDChanged();
            }
        }
        private Nullable<global::System.Guid> _TlToolGroupID;
        partial void TlToolGroupIDChanging(Nullable<global::System.Guid> value);
        partial void TlToolGroupIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyItem_2_0", "TlAssemblyItem")]
        public EntityCollection<TlAssemblyItem> TlAssemblyItems
        {
            get
            {
                // The collection is fetched from the RelationshipManager on each get, so callers
                // always receive the live collection tracked for this entity rather than a copy
                // held by the class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_2_0", "TlAssemblyItem");
            }
            set
            {
                // A null assignment is ignored, so it cannot remove the collection; items have to
                // be removed from it directly.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_2_0", "TlAssemblyItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlCutParam_3_0", "TlCutParam")]
        public EntityCollection<TlCutParam> TlCutParams
        {
            get
            {
                // The TlCutParam collection is resolved the same way through its own relationship,
                // FK_TlCutParam_3_0, so it is tracked independently of TlAssemblyItems.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_3_0", "TlCutParam");
            }
            set
            {
                // A null assignment is ignored here too.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_3_0", "TlCutParam", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolType_0_0", "TlToolGroup")]
        public TlToolGroup TlToolGroup
        {
            get
            {
                // This reference shares FK_TlToolType_0_0 with TlToolGroup.TlToolTypes, so setting
                // it places this type in that group's collection. Value is null when no group is
                // related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolGroup>("ToolDatabaseModel.FK_TlToolType_0_0", "TlToolGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolGroup>("ToolDatabaseModel.FK_TlToolType_0_0", "TlToolGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolGroup> TlToolGroupReference
        {
            get
            {
                // Returns the EntityReference itself, which lets callers load or inspect the group
                // link without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolGroup>("ToolDatabaseModel.FK_TlToolType_0_0", "TlToolGroup");
            }
            set
            {
                // A null assignment is ignored, so the link cannot be cleared here; assigning null
                // to TlToolGroup sets the reference's Value instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolGroup>("ToolDatabaseModel.FK_TlToolType_0_0", "TlToolGroup", value);
                }
            }
        }

        #endregion

    }
}
