namespace ToolManager.Database.ToolDatabase
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlAssemblyComponent")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TlAssemblyComponent : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TlAssemblyComponent object.
        /// </summary>
        /// <param name="tlAssemblyID">Initial value of the TlAssemblyID property.</param>
        /// <param name="tlAssemblyItemID">Initial value of the TlAssemblyItemID property.</param>
        public static TlAssemblyComponent CreateTlAssemblyComponent(global::System.Guid tlAssemblyID, global::System.Guid tlAssemblyItemID)
        {
            TlAssemblyComponent tlAssemblyComponent = new TlAssemblyComponent();
            tlAssemblyComponent.TlAssemblyID = tlAssemblyID;
            tlAssemblyComponent.TlAssemblyItemID = tlAssemblyItemID;
            return tlAssemblyComponent;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid TlAssemblyID
        {
            get
            {
                return _TlAssemblyID;
            }
            set
            {
                if (_TlAssemblyID != value)
                {
                    ReportPropertyChanging("TlAssemblyID");
                    _TlAssemblyID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlAssemblyID");
                    ReportPropertyChanged("TlAssemblyID");
                }
            }
        }
        private global::System.Guid _TlAssemblyID;
        private global::System.Guid _TlAssemblyItemID;
        private global::System.Nullable<global::System.Guid> _ParentID;
        private global::System.Nullable<global::System.Guid> _MTransformID;
        private global::System.Nullable<global::System.Guid> _UTransformID;
        private global::System.Nullable<global::System.Guid> _CTransformID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid TlAssemblyItemID
        {
            get
            {
                return _TlAssemblyItemID;
            }
            set
            {
                if (_TlAssemblyItemID != value)
                {
                    ReportPropertyChanging("TlAssemblyItemID");
                    _TlAssemblyItemID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlAssemblyItemID");
                    ReportPropertyChanged("TlAssemblyItemID");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                ReportPropertyChanging("ParentID");
                _ParentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ParentID");
                ReportPropertyChanged("ParentID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> MTransformID
        {
            get
            {
                return _MTransformID;
            }
            set
            {
                ReportPropertyChanging("MTransformID");
                _MTransformID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "MTransformID");
                ReportPropertyChanged("MTransformID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UTransformID
        {
            get
            {
                return _UTransformID;
            }
            set
            {
                ReportPropertyChanging("UTransformID");
                _UTransformID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UTransformID");
                ReportPropertyChanged("UTransformID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CTransformID
        {
            get
            {
                return _CTransformID;
            }
            set
            {
                ReportPropertyChanging("CTransformID");
                _CTransformID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CTransformID");
                ReportPropertyChanged("CTransformID");
            }
        }
        private global::System.Nullable<double> _CScalar;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CScalar
        {
            get
            {
                return _CScalar;
            }
            set
            {
                ReportPropertyChanging("CScalar");
                _CScalar = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CScalar");
                ReportPropertyChanged("CScalar");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_5_0", "TlAssembly")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlAssembly TlAssembly
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssembly>("ToolDatabaseModel.FK_TlAssemblyComponent_5_0", "TlAssembly").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssembly>("ToolDatabaseModel.FK_TlAssemblyComponent_5_0", "TlAssembly").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlAssembly> TlAssemblyReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssembly>("ToolDatabaseModel.FK_TlAssemblyComponent_5_0", "TlAssembly");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlAssembly>("ToolDatabaseModel.FK_TlAssemblyComponent_5_0", "TlAssembly", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_0_0", "TlMatrix4x4")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlMatrix4x4 TlMatrix4x4
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_0_0", "TlMatrix4x4").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_0_0", "TlMatrix4x4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlMatrix4x4> TlMatrix4x4Reference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_0_0", "TlMatrix4x4");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_0_0", "TlMatrix4x4", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_1_0", "TlMatrix4x4")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlMatrix4x4 TlMatrix4x41
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_1_0", "TlMatrix4x4").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_1_0", "TlMatrix4x4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlMatrix4x4> TlMatrix4x41Reference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_1_0", "TlMatrix4x4");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_1_0", "TlMatrix4x4", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_2_0", "TlMatrix4x4")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlMatrix4x4 TlMatrix4x42
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_2_0", "TlMatrix4x4").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_2_0", "TlMatrix4x4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlMatrix4x4> TlMatrix4x42Reference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_2_0", "TlMatrix4x4");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlMatrix4x4>("ToolDatabaseModel.FK_TlAssemblyComponent_2_0", "TlMatrix4x4", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_3_0", "TlAssemblyItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlAssemblyItem TlAssemblyItem
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_3_0", "TlAssemblyItem").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_3_0", "TlAssemblyItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlAssemblyItem> TlAssemblyItemReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_3_0", "TlAssemblyItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_3_0", "TlAssemblyItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_4_0", "TlAssemblyItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlAssemblyItem ParentItem
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_4_0", "TlAssemblyItem").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_4_0", "TlAssemblyItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlAssemblyItem> ParentItemReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_4_0", "TlAssemblyItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyComponent_4_0", "TlAssemblyItem", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlConnectionMap")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TlConnectionMap : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TlConnectionMap object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="tlConnectionID">Initial value of the TlConnectionID property.</param>
        public static TlConnectionMap CreateTlConnectionMap(global::System.Guid id, global::System.Guid tlConnectionID)
        {
            TlConnectionMap tlConnectionMap = new TlConnectionMap();
            tlConnectionMap.ID = id;
            tlConnectionMap.TlConnectionID = tlConnectionID;
            return tlConnectionMap;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid TlConnectionID
        {
            get
            {
                return _TlConnectionID;
            }
            set
            {
                if (_TlConnectionID != value)
                {
                    ReportPropertyChanging("TlConnectionID");
                    _TlConnectionID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlConnectionID");
                    ReportPropertyChanged("TlConnectionID");
                }
            }
        }
        private global::System.Guid _TlConnectionID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlConnectionMap_0_0", "TlConnection")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TlConnection TlConnection
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlConnectionMap_0_0", "TlConnection").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlConnectionMap_0_0", "TlConnection").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TlConnection> TlConnectionReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlConnectionMap_0_0", "TlConnection");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlConnectionMap_0_0", "TlConnection", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
