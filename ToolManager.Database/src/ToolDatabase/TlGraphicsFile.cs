/*
 * Defines an Entity Framework entity that stores one graphics file as raw bytes together with a
 * size and a format code, keyed by a Guid. Every scalar setter wraps the field write in
 * ReportPropertyChanging and ReportPropertyChanged so the object context can track the change. The
 * copy constructor, DeepCopy and CopyFrom move the three data properties between instances. The
 * constructors give each new instance a fresh Guid, while CopyFrom leaves the target's ID alone.
 * The navigation property reaches the related TlGraphicsFileCollection entities through the
 * relationship manager.
 */
namespace ToolManager.Database.ToolDatabase {
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlGraphicsFile")]
    [DataContractAttribute(IsReference=true)]
    public class TlGraphicsFile : EntityObject {


        private Guid _ID;

        private System.Nullable<int> _FileDataSize;

        private byte[] _FileData;

        private System.Nullable<int> _FileFormat;

        
        /// <summary>
        /// Starts with an empty byte array, a size of 0 and format code 5, so FileData is never
        /// null and FileDataSize matches its length until data is assigned.
        /// </summary>
        public TlGraphicsFile() {
            this.ID = System.Guid.NewGuid();
            this.FileData = new byte[0];
            this.FileDataSize = new System.Nullable<int>(0);
            this.FileFormat = new System.Nullable<int>(5);
        }

        
        /// <summary>
        /// Gives the copy a new ID rather than the source's, so both can be tracked as separate
        /// entities with distinct keys; a null argument throws when its properties are read.
        /// </summary>
        public TlGraphicsFile(TlGraphicsFile graphicsFile) {
            this.ID = System.Guid.NewGuid();
            this.FileData = graphicsFile.FileData;
            this.FileDataSize = graphicsFile.FileDataSize;
            this.FileFormat = graphicsFile.FileFormat;
        }

        
        public virtual TlGraphicsFile DeepCopy() {
            return new TlGraphicsFile(this);
        }

        
        /// <summary>
        /// Unlike the copy constructor, this keeps the current ID, so it overwrites the content of
        /// an existing entity in place, and each of the three assignments raises its own change
        /// notifications.
        /// </summary>
        public virtual void CopyFrom(TlGraphicsFile graphicsFile) {
            this.FileData = graphicsFile.FileData;
            this.FileDataSize = graphicsFile.FileDataSize;
            this.FileFormat = graphicsFile.FileFormat;
        }
        
        
        /// <summary>
        /// The default constructor has already generated a Guid, and it is replaced here by id, so
        /// the caller chooses the entity key.
        /// </summary>
        public static TlGraphicsFile CreateTlGraphicsFile(Guid id) {
            TlGraphicsFile tlGraphicsFile = new TlGraphicsFile();
            tlGraphicsFile.ID = id;
            return tlGraphicsFile;
        }

        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid ID {
            get {
                return this._ID;
            }
            set {
                // Notifications are skipped when the key is unchanged, whereas the other setters
                // notify on every assignment, even of an equal value.
                if ((this._ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.Nullable<int> FileDataSize {
            get {
                return this._FileDataSize;
            }
            set {
                this.ReportPropertyChanging("FileDataSize");
                this._FileDataSize = StructuralObject.SetValidValue(value, "FileDataSize");
                this.ReportPropertyChanged("FileDataSize");
            }
        }

        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] FileData {
            get {
                return StructuralObject.GetValidValue(this._FileData);
            }
            set {
                this.ReportPropertyChanging("FileData");
                // The true argument lets FileData be set to null, matching IsNullable=true on its
                // attribute.
                this._FileData = StructuralObject.SetValidValue(value, true, "FileData");
                this.ReportPropertyChanged("FileData");
            }
        }

        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.Nullable<int> FileFormat {
            get {
                return this._FileFormat;
            }
            set {
                this.ReportPropertyChanging("FileFormat");
                this._FileFormat = StructuralObject.SetValidValue(value, "FileFormat");
                this.ReportPropertyChanged("FileFormat");
            }
        }


        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlGraphicsFileCollection_0_0", "TlGraphicsFileCollection")]
        public EntityCollection<TlGraphicsFileCollection> TlGraphicsFileCollection {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TlGraphicsFileCollection>("ToolDatabaseModel.FK_TlGraphicsFileCollection_0_0", "TlGraphicsFileCollection");
            }
            set {
                // A null assignment is ignored and leaves the existing related collection in
                // place.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TlGraphicsFileCollection>("ToolDatabaseModel.FK_TlGraphicsFileCollection_0_0", "TlGraphicsFileCollection", value);
                }
            }
        }
    }
}
