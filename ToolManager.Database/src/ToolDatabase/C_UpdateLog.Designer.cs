namespace ToolManager.Database.ToolDatabase
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    #region Entities
    
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="C_UpdateLog")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_UpdateLog : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new C_UpdateLog object.
        /// </summary>
        /// <param name="update">Initial value of the Update property.</param>
        public static C_UpdateLog CreateC_UpdateLog(global::System.Int32 update)
        {
            C_UpdateLog c_UpdateLog = new C_UpdateLog();
            c_UpdateLog.Update = update;
            return c_UpdateLog;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Update
        {
            get
            {
                return _Update;
            }
            set
            {
                if (_Update != value)
                {
                    OnUpdateChanging(value);
                    ReportPropertyChanging("Update");
                    _Update = StructuralObject.SetValidValue(value, "Update");
                    ReportPropertyChanged("Update");
                    OnUpdateChanged();
                }
            }
        }
        private global::System.Int32 _Update;
        partial void OnUpdateChanging(global::System.Int32 value);
        partial void OnUpdateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, true, "Date");
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.String _Date;
        partial void OnDateChanging(global::System.String value);
        partial void OnDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PreviousSchemaVersion
        {
            get
            {
                return _PreviousSchemaVersion;
            }
            set
            {
                OnPreviousSchemaVersionChanging(value);
                ReportPropertyChanging("PreviousSchemaVersion");
                _PreviousSchemaVersion = StructuralObject.SetValidValue(value, "PreviousSchemaVersion");
                ReportPropertyChanged("PreviousSchemaVersion");
                OnPreviousSchemaVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _PreviousSchemaVersion;
        partial void OnPreviousSchemaVersionChanging(Nullable<global::System.Int32> value);
        partial void OnPreviousSchemaVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PreviousDataVersion
        {
            get
            {
                return _PreviousDataVersion;
            }
            set
            {
                OnPreviousDataVersionChanging(value);
                ReportPropertyChanging("PreviousDataVersion");
                _PreviousDataVersion = StructuralObject.SetValidValue(value, "PreviousDataVersion");
                ReportPropertyChanged("PreviousDataVersion");
                OnPreviousDataVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _PreviousDataVersion;
        partial void OnPreviousDataVersionChanging(Nullable<global::System.Int32> value);
        partial void OnPreviousDataVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NewSchemaVersion
        {
            get
            {
                return _NewSchemaVersion;
            }
            set
            {
                OnNewSchemaVersionChanging(value);
                ReportPropertyChanging("NewSchemaVersion");
                _NewSchemaVersion = StructuralObject.SetValidValue(value, "NewSchemaVersion");
                ReportPropertyChanged("NewSchemaVersion");
                OnNewSchemaVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _NewSchemaVersion;
        partial void OnNewSchemaVersionChanging(Nullable<global::System.Int32> value);
        partial void OnNewSchemaVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NewDataVersion
        {
            get
            {
                return _NewDataVersion;
            }
            set
            {
                OnNewDataVersionChanging(value);
                ReportPropertyChanging("NewDataVersion");
                _NewDataVersion = StructuralObject.SetValidValue(value, "NewDataVersion");
                ReportPropertyChanged("NewDataVersion");
                OnNewDataVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _NewDataVersion;
        partial void OnNewDataVersionChanging(Nullable<global::System.Int32> value);
        partial void OnNewDataVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MCMajorVersion
        {
            get
            {
                return _MCMajorVersion;
            }
            set
            {
                OnMCMajorVersionChanging(value);
                ReportPropertyChanging("MCMajorVersion");
                _MCMajorVersion = StructuralObject.SetValidValue(value, "MCMajorVersion");
                ReportPropertyChanged("MCMajorVersion");
                OnMCMajorVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _MCMajorVersion;
        partial void OnMCMajorVersionChanging(Nullable<global::System.Int32> value);
        partial void OnMCMajorVersionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MCMinorVersion
        {
            get
            {
                return _MCMinorVersion;
            }
            set
            {
                OnMCMinorVersionChanging(value);
                ReportPropertyChanging("MCMinorVersion");
                _MCMinorVersion = StructuralObject.SetValidValue(value, "MCMinorVersion");
                ReportPropertyChanged("MCMinorVersion");
                OnMCMinorVersionChanged();
            }
        }
        private Nullable<global::System.Int32> _MCMinorVersion;
        partial void OnMCMinorVersionChanging(Nullable<global::System.Int32> value);
        partial void OnMCMinorVersionChanged();

        #endregion
    }

    #endregion
    
}
