/*
 * Defines the C_Header entity of the ToolDatabaseModel for the Entity Framework ObjectContext API,
 * with a Guid key and two nullable integers. Each setter reports the change to the change tracker
 * so the owning context can detect edits before SaveChanges. CreateC_Header builds an instance
 * with only its key set, and ToolDatabaseEntities stores instances in its C_Header set.
 */
namespace ToolManager.Database.ToolDatabase
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="C_Header")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class C_Header : EntityObject
    {
        /// <summary>
        /// Sets only the non-nullable key; version and DataVersion stay null until assigned.
        /// </summary>
        public static C_Header CreateC_Header(global::System.Guid id)
        {
            C_Header c_Header = new C_Header();
            c_Header.id = id;
            return c_Header;
        }
        private global::System.Guid _id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid id
        {
            get
            {
                return _id;
            }
            set
            {
                // The equality guard skips the notifications when the current Guid is reassigned,
                // so that assignment does not mark id as modified on an attached entity.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value, "id");
                    ReportPropertyChanged("id");
                }
            }
        }
        private Nullable<int> _version;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> version
        {
            get
            {
                return _version;
            }
            // Unlike id, this setter has no equality check, so any assignment, even of the current
            // value, raises both notifications and marks version as modified on a tracked entity;
            // DataVersion behaves the same way.
            set
            {
                ReportPropertyChanging("version");
                _version = StructuralObject.SetValidValue(value, "version");
                ReportPropertyChanged("version");
            }
        }
        private Nullable<int> _DataVersion;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DataVersion
        {
            get
            {
                return _DataVersion;
            }
            set
            {
                ReportPropertyChanging("DataVersion");
                _DataVersion = StructuralObject.SetValidValue(value, "DataVersion");
                ReportPropertyChanged("DataVersion");
            }
        }
    }
}
