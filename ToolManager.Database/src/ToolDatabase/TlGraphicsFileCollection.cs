/*
 * Wraps a single graphics file as an Entity Framework entity with its own key ID, a
 * TlGraphicsFileID value and a navigation reference to a TlGraphicsFile resolved through the
 * FK_TlGraphicsFileCollection_0_0 relationship. New instances draw fresh random Guids for both
 * IDs. Copying never shares identity: the copy constructor, used by DeepCopy, builds a new
 * TlGraphicsFile whose ID matches the copy's TlGraphicsFileID and copies the source file's content
 * into it. Setters raise the change-tracking notifications only when a value actually differs.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace ToolManager.Database.ToolDatabase
{
    /// <summary>
    /// IsReference=true makes data contract serialization keep object references, so a graph that
    /// points back to this entity through its navigation property is written once instead of
    /// looping.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlGraphicsFileCollection")]
    [DataContract(IsReference=true)]
    public class TlGraphicsFileCollection : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Exception safe factory method to return a new TlGraphicsFileCollection instance.
        /// </summary>
        public static TlGraphicsFileCollection CreateTlGraphicsFileCollection(global::System.Guid id, global::System.Guid tlGraphicsFileID)
        {
            // The parameterless constructor first fills both IDs with random Guids, which are then
            // overwritten by the caller's values.
            TlGraphicsFileCollection tlGraphicsFileCollection = new TlGraphicsFileCollection();
            tlGraphicsFileCollection.ID = id;
            tlGraphicsFileCollection.TlGraphicsFileID = tlGraphicsFileID;
            return tlGraphicsFileCollection;
        }
        #endregion
        #region Primitive Properties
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
                // Assigning the current value returns without notifications, so setting an
                // unchanged key does not mark the entity as modified.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        #endregion
        #region Navigation Properties
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlGraphicsFileCollection_0_0", "TlGraphicsFile")]
        public TlGraphicsFile TlGraphicsFile
        {
            get
            {
                // The navigation goes through the relationship manager rather than a field, so it
                // yields null whenever no TlGraphicsFile is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlGraphicsFile>("ToolDatabaseModel.FK_TlGraphicsFileCollection_0_0", "TlGraphicsFile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlGraphicsFile>("ToolDatabaseModel.FK_TlGraphicsFileCollection_0_0", "TlGraphicsFile").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlGraphicsFile> TlGraphicsFileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlGraphicsFile>("ToolDatabaseModel.FK_TlGraphicsFileCollection_0_0", "TlGraphicsFile");
            }
            set
            {
                // A null assignment is ignored and the existing reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlGraphicsFile>("ToolDatabaseModel.FK_TlGraphicsFileCollection_0_0", "TlGraphicsFile", value);
                }
            }
        }
        #endregion
        #region Whole Entity Members
        public virtual TlGraphicsFileCollection DeepCopy()
        {
            // Because this goes through the copy constructor, the copy gets new IDs and its own
            // TlGraphicsFile instead of sharing the source's.
            return new TlGraphicsFileCollection(this);
        }

        public virtual void CopyFrom(TlGraphicsFileCollection graphicsFileCollection)
        {
            // Only the related file's content is copied; ID and TlGraphicsFileID stay as they are,
            // and this instance must already have a TlGraphicsFile, since it is dereferenced
            // directly.
            TlGraphicsFile.CopyFrom(graphicsFileCollection.TlGraphicsFile);
        }
        #endregion

        #region New Members
        /// <summary>
        /// Backing field for the TlGraphicsFileID property declared further down.
        /// </summary>
        private global::System.Guid _TlGraphicsFileID;
        #endregion

        #region New Members

        public TlGraphicsFileCollection()
        {
            // Random keys mean two new instances never share an ID by default; the
            // TlGraphicsFileID is not tied to any file until one is related.
            ID = Guid.NewGuid();
            TlGraphicsFileID = Guid.NewGuid();
        }

        public TlGraphicsFileCollection(TlGraphicsFileCollection graphicsFileCollection)
        {
            ID = Guid.NewGuid();
            // One Guid feeds both the foreign key value and the new file's ID so the two stay
            // consistent; for example, if fileId is generated as G, TlGraphicsFileID and
            // TlGraphicsFile.ID both equal G.
            Guid fileId = Guid.NewGuid();
            TlGraphicsFileID = fileId;

            TlGraphicsFile = new TlGraphicsFile();
            TlGraphicsFile.ID = fileId;
            // The source must have a related TlGraphicsFile, because its content is what gets
            // copied into the new file.
            TlGraphicsFile.CopyFrom(graphicsFileCollection.TlGraphicsFile);
        }
        #endregion

        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TlGraphicsFileID
        {
            get
            {
                return _TlGraphicsFileID;
            }
            set
            {
                if (_TlGraphicsFileID != value)
                {
                    ReportPropertyChanging("TlGraphicsFileID");
                    _TlGraphicsFileID = StructuralObject.SetValidValue(value, "TlGraphicsFileID");
                    ReportPropertyChanged("TlGraphicsFileID");
                }
            }
        }
        #endregion
    }
}
