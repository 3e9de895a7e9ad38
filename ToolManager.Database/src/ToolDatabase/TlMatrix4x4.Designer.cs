#pragma warning disable 1591

namespace ToolManager.Database.ToolDatabase
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlMatrix4x4")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TlMatrix4x4 : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Private Fields
    
        private global::System.Guid _ID;
        private global::System.Nullable<global::System.Double> _m00;
        private global::System.Nullable<global::System.Double> _m01;
        private global::System.Nullable<global::System.Double> _m02;
        private global::System.Nullable<global::System.Double> _m03;
        private global::System.Nullable<global::System.Double> _m10;
        private global::System.Nullable<global::System.Double> _m11;
        private global::System.Nullable<global::System.Double> _m12;
        private global::System.Nullable<global::System.Double> _m13;
        private global::System.Nullable<global::System.Double> _m20;
        private global::System.Nullable<global::System.Double> _m21;
        private global::System.Nullable<global::System.Double> _m22;
        private global::System.Nullable<global::System.Double> _m23;
        private global::System.Nullable<global::System.Double> _m30;
        private global::System.Nullable<global::System.Double> _m31;
        private global::System.Nullable<global::System.Double> _m32;
        private global::System.Nullable<global::System.Double> _m33;

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new TlMatrix4x4 object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlMatrix4x4 CreateTlMatrix4x4(global::System.Guid id)
        {
            return new TlMatrix4x4 {
                ID = id,
            };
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
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m00
        {
            get
            {
                return _m00;
            }
            set
            {
                ReportPropertyChanging("m00");
                _m00 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m00");
                ReportPropertyChanged("m00");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m01
        {
            get
            {
                return _m01;
            }
            set
            {
                ReportPropertyChanging("m01");
                _m01 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m01");
                ReportPropertyChanged("m01");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m02
        {
            get
            {
                return _m02;
            }
            set
            {
                ReportPropertyChanging("m02");
                _m02 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m02");
                ReportPropertyChanged("m02");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m03
        {
            get
            {
                return _m03;
            }
            set
            {
                ReportPropertyChanging("m03");
                _m03 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m03");
                ReportPropertyChanged("m03");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m10
        {
            get
            {
                return _m10;
            }
            set
            {
                ReportPropertyChanging("m10");
                _m10 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m10");
                ReportPropertyChanged("m10");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m11
        {
            get
            {
                return _m11;
            }
            set
            {
                ReportPropertyChanging("m11");
                _m11 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m11");
                ReportPropertyChanged("m11");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m12
        {
            get
            {
                return _m12;
            }
            set
            {
                ReportPropertyChanging("m12");
                _m12 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m12");
                ReportPropertyChanged("m12");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m13
        {
            get
            {
                return _m13;
            }
            set
            {
                ReportPropertyChanging("m13");
                _m13 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m13");
                ReportPropertyChanged("m13");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m20
        {
            get
            {
                return _m20;
            }
            set
            {
                ReportPropertyChanging("m20");
                _m20 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m20");
                ReportPropertyChanged("m20");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m21
        {
            get
            {
                return _m21;
            }
            set
            {
                ReportPropertyChanging("m21");
                _m21 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m21");
                ReportPropertyChanged("m21");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m22
        {
            get
            {
                return _m22;
            }
            set
            {
                ReportPropertyChanging("m22");
                _m22 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m22");
                ReportPropertyChanged("m22");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m23
        {
            get
            {
                return _m23;
            }
            set
            {
                ReportPropertyChanging("m23");
                _m23 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m23");
                ReportPropertyChanged("m23");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m30
        {
            get
            {
                return _m30;
            }
            set
            {
                ReportPropertyChanging("m30");
                _m30 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m30");
                ReportPropertyChanged("m30");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m31
        {
            get
            {
                return _m31;
            }
            set
            {
                ReportPropertyChanging("m31");
                _m31 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m31");
                ReportPropertyChanged("m31");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m32
        {
            get
            {
                return _m32;
            }
            set
            {
                ReportPropertyChanging("m32");
                _m32 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m32");
                ReportPropertyChanged("m32");
            }
        }
        
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> m33
        {
            get
            {
                return _m33;
            }
            set
            {
                ReportPropertyChanging("m33");
                _m33 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "m33");
                ReportPropertyChanged("m33");
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_0_0", "TlAssemblyComponent")]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_0_0", "TlAssemblyComponent");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_0_0", "TlAssemblyComponent", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_1_0", "TlAssemblyComponent")]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents1
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_1_0", "TlAssemblyComponent");
            }
            set 
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_1_0", "TlAssemblyComponent", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_2_0", "TlAssemblyComponent")]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents2
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_2_0", "TlAssemblyComponent");
            }
            set 
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_2_0", "TlAssemblyComponent", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
