using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlAssembly")]
    public class TlAssembly : EntityObject
    {
        #region Constructors

        /// <summary>
        /// Create a new TlAssembly object with default values.
        /// </summary>
        public TlAssembly()
        {
            ID = global::System.Guid.NewGuid();
            Name = string.Empty;
            Description = string.Empty;
            MainTool = global::System.Guid.Empty;
            MainHolder = global::System.Guid.Empty;
            ToolNumber = 0;
            MachineGroup = 0;
            RelationshipHierarchyXML = string.Empty;
            MaxRamp = 0d;
            IsMetric = false;
            ExternalId = string.Empty;
        }

        /// <summary>
        /// Create a new TlAssembly object as a copy of another one, with a new ID.
        /// </summary>
        /// <param name="assembly">The assembly to copy.</param>
        public TlAssembly(global::ToolManager.Database.ToolDatabase.TlAssembly assembly)
        {
            ID = global::System.Guid.NewGuid();
            Name = assembly.Name;
            Description = assembly.Description;
            MainHolder = assembly.MainHolder;
            MainTool = assembly.MainTool;
            ToolNumber = assembly.ToolNumber;
            MachineGroup = assembly.MachineGroup;
            RelationshipHierarchyXML = assembly.RelationshipHierarchyXML;
            DiameterOffsetNum = assembly.DiameterOffsetNum;
            LengthOffsetNum = assembly.LengthOffsetNum;
            MaxRamp = assembly.MaxRamp;
            IsMetric = assembly.IsMetric;
            ExternalId = assembly.ExternalId;

            if (assembly.TlHolder != null)
            {
                TlHolder = new global::ToolManager.Database.ToolDatabase.TlHolder(assembly.TlHolder);
            }
            if (assembly.TlTool != null)
            {
                TlTool = (global::ToolManager.Database.ToolDatabase.TlTool)global::System.Activator.CreateInstance(assembly.TlTool.GetType(), new object[] { assembly.TlTool });
            }

            TlAccessoryCollection.Clear();
            global::System.Guid collectionId = global::System.Guid.NewGuid();
            TlAccessoryCollectionID = collectionId;
            if (assembly.TlAccessoryCollection.Count > 0)
            {
                foreach (global::ToolManager.Database.ToolDatabase.TlAccessoryCollection accessoryEntry in assembly.TlAccessoryCollection)
                {
                    global::ToolManager.Database.ToolDatabase.TlAccessory accessory = new global::ToolManager.Database.ToolDatabase.TlAccessory(accessoryEntry.TlAccessory);
                    global::ToolManager.Database.ToolDatabase.TlAccessoryCollection accessoryCopy = new global::ToolManager.Database.ToolDatabase.TlAccessoryCollection { ID = collectionId, TlAccessory = accessory, TlAccessoryID = accessory.ID };
                    TlAccessoryCollection.Add(accessoryCopy);
                }
            }

            TlGraphicsFileCollection.Clear();
            collectionId = global::System.Guid.NewGuid();
            TlGraphicsFileCollectionID = collectionId;
            if (assembly.TlGraphicsFileCollection.Count > 0)
            {
                foreach (global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection graphicsEntry in assembly.TlGraphicsFileCollection)
                {
                    global::ToolManager.Database.ToolDatabase.TlGraphicsFile graphicsFile = new global::ToolManager.Database.ToolDatabase.TlGraphicsFile(graphicsEntry.TlGraphicsFile);
                    global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection graphicsCopy = new global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection { ID = collectionId, TlGraphicsFile = graphicsFile, TlGraphicsFileID = graphicsFile.ID };
                    TlGraphicsFileCollection.Add(graphicsCopy);
                }
            }
        }

        /// <summary>
        /// Create a copy of this TlAssembly object with a new ID.
        /// </summary>
        public virtual global::ToolManager.Database.ToolDatabase.TlAssembly DeepCopy()
        {
            return new global::ToolManager.Database.ToolDatabase.TlAssembly(this);
        }

        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new TlAssembly object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static global::ToolManager.Database.ToolDatabase.TlAssembly CreateTlAssembly(global::System.Guid id, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            return new global::ToolManager.Database.ToolDatabase.TlAssembly { ID = id, TlGraphicsFileCollectionID = tlGraphicsFileCollectionID, TlAccessoryCollectionID = tlAccessoryCollectionID };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Primitive property 'ID' of type 'System.Guid'.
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Primitive property 'Name' of type 'System.String'.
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
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// Primitive property 'Description' of type 'System.String'.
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
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// Primitive property 'MainHolder' of type 'System.Nullable&lt;System.Guid&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> MainHolder
        {
            get
            {
                return _MainHolder;
            }
            set
            {
                ReportPropertyChanging("MainHolder");
                _MainHolder = StructuralObject.SetValidValue(value, "MainHolder");
                ReportPropertyChanged("MainHolder");
            }
        }
        private global::System.Nullable<global::System.Guid> _MainHolder;

        /// <summary>
        /// Primitive property 'MainTool' of type 'System.Nullable&lt;System.Guid&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> MainTool
        {
            get
            {
                return _MainTool;
            }
            set
            {
                ReportPropertyChanging("MainTool");
                _MainTool = StructuralObject.SetValidValue(value, "MainTool");
                ReportPropertyChanged("MainTool");
            }
        }
        private global::System.Nullable<global::System.Guid> _MainTool;

        /// <summary>
        /// Primitive property 'ToolNumber' of type 'System.Nullable&lt;System.Int32&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ToolNumber
        {
            get
            {
                return _ToolNumber;
            }
            set
            {
                ReportPropertyChanging("ToolNumber");
                _ToolNumber = StructuralObject.SetValidValue(value, "ToolNumber");
                ReportPropertyChanged("ToolNumber");
            }
        }
        private global::System.Nullable<global::System.Int32> _ToolNumber;

        /// <summary>
        /// Primitive property 'MachineGroup' of type 'System.Nullable&lt;System.Int32&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MachineGroup
        {
            get
            {
                return _MachineGroup;
            }
            set
            {
                ReportPropertyChanging("MachineGroup");
                _MachineGroup = StructuralObject.SetValidValue(value, "MachineGroup");
                ReportPropertyChanged("MachineGroup");
            }
        }
        private global::System.Nullable<global::System.Int32> _MachineGroup;

        /// <summary>
        /// Primitive property 'RelationshipHierarchyXML' of type 'System.String'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RelationshipHierarchyXML
        {
            get
            {
                return _RelationshipHierarchyXML;
            }
            set
            {
                ReportPropertyChanging("RelationshipHierarchyXML");
                _RelationshipHierarchyXML = StructuralObject.SetValidValue(value, true, "RelationshipHierarchyXML");
                ReportPropertyChanged("RelationshipHierarchyXML");
            }
        }
        private global::System.String _RelationshipHierarchyXML;

        /// <summary>
        /// Primitive property 'DiameterOffsetNum' of type 'System.Nullable&lt;System.Int32&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DiameterOffsetNum
        {
            get
            {
                return _DiameterOffsetNum;
            }
            set
            {
                ReportPropertyChanging("DiameterOffsetNum");
                _DiameterOffsetNum = StructuralObject.SetValidValue(value, "DiameterOffsetNum");
                ReportPropertyChanged("DiameterOffsetNum");
            }
        }
        private global::System.Nullable<global::System.Int32> _DiameterOffsetNum;

        /// <summary>
        /// Primitive property 'LengthOffsetNum' of type 'System.Nullable&lt;System.Int32&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LengthOffsetNum
        {
            get
            {
                return _LengthOffsetNum;
            }
            set
            {
                ReportPropertyChanging("LengthOffsetNum");
                _LengthOffsetNum = StructuralObject.SetValidValue(value, "LengthOffsetNum");
                ReportPropertyChanged("LengthOffsetNum");
            }
        }
        private global::System.Nullable<global::System.Int32> _LengthOffsetNum;

        /// <summary>
        /// Primitive property 'MaxRamp' of type 'System.Nullable&lt;System.Double&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MaxRamp
        {
            get
            {
                return _MaxRamp;
            }
            set
            {
                ReportPropertyChanging("MaxRamp");
                _MaxRamp = StructuralObject.SetValidValue(value, "MaxRamp");
                ReportPropertyChanged("MaxRamp");
            }
        }
        private global::System.Nullable<global::System.Double> _MaxRamp;

        /// <summary>
        /// Primitive property 'IsMetric' of type 'System.Nullable&lt;System.Boolean&gt;'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsMetric
        {
            get
            {
                return _IsMetric;
            }
            set
            {
                ReportPropertyChanging("IsMetric");
                _IsMetric = StructuralObject.SetValidValue(value, "IsMetric");
                ReportPropertyChanged("IsMetric");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsMetric;

        /// <summary>
        /// Primitive property 'TlGraphicsFileCollectionID' of type 'System.Guid'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TlGraphicsFileCollectionID
        {
            get
            {
                return _TlGraphicsFileCollectionID;
            }
            set
            {
                ReportPropertyChanging("TlGraphicsFileCollectionID");
                _TlGraphicsFileCollectionID = StructuralObject.SetValidValue(value, "TlGraphicsFileCollectionID");
                ReportPropertyChanged("TlGraphicsFileCollectionID");
            }
        }
        private global::System.Guid _TlGraphicsFileCollectionID;

        /// <summary>
        /// Primitive property 'TlAccessoryCollectionID' of type 'System.Guid'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TlAccessoryCollectionID
        {
            get
            {
                return _TlAccessoryCollectionID;
            }
            set
            {
                ReportPropertyChanging("TlAccessoryCollectionID");
                _TlAccessoryCollectionID = StructuralObject.SetValidValue(value, "TlAccessoryCollectionID");
                ReportPropertyChanged("TlAccessoryCollectionID");
            }
        }
        private global::System.Guid _TlAccessoryCollectionID;

        /// <summary>
        /// Primitive property 'ExternalId' of type 'System.String'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ExternalId
        {
            get
            {
                return _ExternalId;
            }
            set
            {
                ReportPropertyChanging("ExternalId");
                _ExternalId = StructuralObject.SetValidValue(value, true, "ExternalId");
                ReportPropertyChanged("ExternalId");
            }
        }
        private global::System.String _ExternalId;
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssembly_0_0", "TlTool")]
        public global::ToolManager.Database.ToolDatabase.TlTool TlTool
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlTool>("ToolDatabaseModel.FK_TlAssembly_0_0", "TlTool").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlTool>("ToolDatabaseModel.FK_TlAssembly_0_0", "TlTool").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ToolManager.Database.ToolDatabase.TlTool> TlToolReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlTool>("ToolDatabaseModel.FK_TlAssembly_0_0", "TlTool");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ToolManager.Database.ToolDatabase.TlTool>("ToolDatabaseModel.FK_TlAssembly_0_0", "TlTool", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssembly_1_0", "TlHolder")]
        public global::ToolManager.Database.ToolDatabase.TlHolder TlHolder
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlHolder>("ToolDatabaseModel.FK_TlAssembly_1_0", "TlHolder").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlHolder>("ToolDatabaseModel.FK_TlAssembly_1_0", "TlHolder").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ToolManager.Database.ToolDatabase.TlHolder> TlHolderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlHolder>("ToolDatabaseModel.FK_TlAssembly_1_0", "TlHolder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ToolManager.Database.ToolDatabase.TlHolder>("ToolDatabaseModel.FK_TlAssembly_1_0", "TlHolder", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyComponent_5_0", "TlAssemblyComponent")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_5_0", "TlAssemblyComponent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_5_0", "TlAssemblyComponent", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAccessoryCollection_1_0", "TlAccessoryCollection")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAccessoryCollection> TlAccessoryCollection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_1_0", "TlAccessoryCollection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_1_0", "TlAccessoryCollection", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlGraphicsFileCollection_2_0", "TlGraphicsFileCollection")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection> TlGraphicsFileCollection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection>("ToolDatabaseModel.FK_TlGraphicsFileCollection_2_0", "TlGraphicsFileCollection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection>("ToolDatabaseModel.FK_TlGraphicsFileCollection_2_0", "TlGraphicsFileCollection", value);
                }
            }
        }

        #endregion

    }
}
