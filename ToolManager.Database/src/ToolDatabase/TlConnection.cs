/*
 * An Entity Framework entity for one connection row. It holds a Guid key, three text fields, an
 * optional round flag, two optional dimensions, and a required LocatorID that goes with a
 * TlLocator navigation reference. Each scalar setter calls a partial "Changing" hook, reports the
 * change to the change tracker, stores the value and then calls a partial "Changed" hook.
 * Navigation properties are read and written through the RelationshipManager using named
 * associations. The copy members copy the scalars, clone or copy the locator, and then set
 * LocatorID from that locator's ID, so they need a loaded TlLocator.
 */
namespace ToolManager.Database.ToolDatabase
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlConnection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlConnection : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TlConnection object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locatorID">Initial value of the LocatorID property.</param>
        public static TlConnection CreateTlConnection(global::System.Guid id, global::System.Guid locatorID)
        {
            // This runs the parameterless constructor, which already sets a fresh Guid and the
            // empty or zero defaults. The next line then replaces that Guid with the id passed in,
            // so only ID and LocatorID differ from the defaults.
            TlConnection tlConnection = new TlConnection();
            tlConnection.ID = id;
            tlConnection.LocatorID = locatorID;
            return tlConnection;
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
                // The key setter is the only one that checks for an unchanged value. Assigning the
                // same Guid fires no hooks and reports no change, while every other setter reports
                // a change even when the value is equal.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // For a non-nullable Guid this just returns the value. The key is therefore
                    // stored as given and never validated against anything.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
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
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The true argument marks the property as nullable, so null is accepted here.
                // Without that flag, Entity Framework would reject null with a constraint
                // exception.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                // Type follows the same nullable-string pattern as Name, so null and the empty
                // string are both stored as given.
                _Type = StructuralObject.SetValidValue(value, true, "Type");
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Size
        {
            get
            {
                return _Size;
            }
            set
            {
                OnSizeChanging(value);
                ReportPropertyChanging("Size");
                // Size is kept as free text rather than a number, and no format is checked here.
                _Size = StructuralObject.SetValidValue(value, true, "Size");
                ReportPropertyChanged("Size");
                OnSizeChanged();
            }
        }
        private global::System.String _Size;
        partial void OnSizeChanging(global::System.String value);
        partial void OnSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LocatorID
        {
            get
            {
                return _LocatorID;
            }
            set
            {
                OnLocatorIDChanging(value);
                ReportPropertyChanging("LocatorID");
                // There is no equality check here, so every assignment reports a change. This
                // includes the reassignment done by the copy members even when the ID is the same.
                _LocatorID = StructuralObject.SetValidValue(value, "LocatorID");
                ReportPropertyChanged("LocatorID");
                OnLocatorIDChanged();
            }
        }
        private global::System.Guid _LocatorID;
        partial void OnLocatorIDChanging(global::System.Guid value);
        partial void OnLocatorIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsRound
        {
            get
            {
                return _IsRound;
            }
            set
            {
                OnIsRoundChanging(value);
                ReportPropertyChanging("IsRound");
                // The value is a nullable bool, so it can hold true, false or null. The
                // parameterless constructor starts it at false, not null.
                _IsRound = StructuralObject.SetValidValue(value, "IsRound");
                ReportPropertyChanged("IsRound");
                OnIsRoundChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsRound;
        partial void OnIsRoundChanging(Nullable<global::System.Boolean> value);
        partial void OnIsRoundChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Thickness
        {
            get
            {
                return _Thickness;
            }
            set
            {
                OnThicknessChanging(value);
                ReportPropertyChanging("Thickness");
                // Thickness and Width are nullable doubles. The parameterless constructor starts
                // them at 0.0, but they can still be set to null later.
                _Thickness = StructuralObject.SetValidValue(value, "Thickness");
                ReportPropertyChanged("Thickness");
                OnThicknessChanged();
            }
        }
        private Nullable<global::System.Double> _Thickness;
        partial void OnThicknessChanging(Nullable<global::System.Double> value);
        partial void OnThicknessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Width
        {
            get
            {
                return _Width;
            }
            set
            {
                OnWidthChanging(value);
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value, "Width");
                ReportPropertyChanged("Width");
                OnWidthChanged();
            }
        }
        private Nullable<global::System.Double> _Width;
        partial void OnWidthChanging(Nullable<global::System.Double> value);
        partial void OnWidthChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssemblyItem_0_0", "TlAssemblyItem")]
        public EntityCollection<TlAssemblyItem> MachineSideConnection
        {
            get
            {
                // Despite the property's name, this returns the TlAssemblyItem entities linked
                // through the FK_TlAssemblyItem_0_0 association, with TlAssemblyItem as the target
                // role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_0_0", "TlAssemblyItem");
            }
            set
            {
                // Assigning null is ignored, so the existing related collection stays in place.
                // Only a non-null collection is handed to the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAssemblyItem>("ToolDatabaseModel.FK_TlAssemblyItem_0_0", "TlAssemblyItem", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlConnectionMap_0_0", "TlConnectionMap")]
        public EntityCollection<TlConnectionMap> TlConnectionMap
        {
            get
            {
                // This returns the TlConnectionMap entities linked through the
                // FK_TlConnectionMap_0_0 association. None of the copy members touch this
                // collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlConnectionMap>("ToolDatabaseModel.FK_TlConnectionMap_0_0", "TlConnectionMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlConnectionMap>("ToolDatabaseModel.FK_TlConnectionMap_0_0", "TlConnectionMap", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlConnection_0_0", "TlLocator")]
        public TlLocator TlLocator
        {
            get
            {
                // This reads the Value of the single-valued reference. It is null when no locator
                // is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlLocator>("ToolDatabaseModel.FK_TlConnection_0_0", "TlLocator").Value;
            }
            // Unlike the reference setter below, this setter has no null guard. Assigning null
            // clears the related locator.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlLocator>("ToolDatabaseModel.FK_TlConnection_0_0", "TlLocator").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlLocator> TlLocatorReference
        {
            get
            {
                // This exposes the EntityReference itself rather than the related entity, so
                // callers can reach its Load method and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlLocator>("ToolDatabaseModel.FK_TlConnection_0_0", "TlLocator");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlLocator>("ToolDatabaseModel.FK_TlConnection_0_0", "TlLocator", value);
                }
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The defaults are a new Guid for ID, empty strings for the text fields, false for IsRound
        /// and 0.0 for both dimensions. LocatorID keeps its default value and TlLocator stays null
        /// until a caller sets them.
        /// </summary>
        public TlConnection()
        {
            ID = Guid.NewGuid();
            Name = string.Empty;
            Type = string.Empty;
            Size = string.Empty;
            IsRound = false;
            Thickness = 0.0;
            Width = 0.0;
        }

        #endregion

        #region Copy Functions

        /// <summary>
        /// This constructor does not chain to the parameterless one. It sets each scalar itself and
        /// gives the copy a newly generated ID, so the copy is a separate row from the source. The
        /// related TlAssemblyItem and TlConnectionMap collections are not copied.
        /// </summary>
        public TlConnection(TlConnection connection)
        {
            Guid newGuid = Guid.NewGuid();
            ID = newGuid;

            this.Name = connection.Name;
            this.Type = connection.Type;
            this.Size = connection.Size;
            this.IsRound = connection.IsRound;
			this.Thickness = connection.Thickness;
            this.Width = connection.Width;
            // This builds a new TlLocator from the source's locator through the TlLocator copy
            // constructor. It relies on the source having its locator loaded.
            this.TlLocator = new TlLocator(connection.TlLocator);
            
            // The foreign key value is read from the locator just attached, so the scalar
            // LocatorID and the navigation reference name the same locator.
            this.LocatorID = TlLocator.ID;
        }

        /// <summary>
        /// This is virtual so derived types can return their own copy. The base version uses the
        /// copy constructor, so the result always has a fresh ID.
        /// </summary>
        public virtual TlConnection DeepCopy()
        {
            return new TlConnection(this);
        }

        /// <summary>
        /// This overwrites the values in place. It keeps this object's ID and its existing
        /// TlLocator instance, and it leaves both related collections untouched. This object must
        /// already have a locator, because its CopyFrom is called directly.
        /// </summary>
        public virtual void CopyFrom(TlConnection connection)
        {
            this.Name = connection.Name;
            this.Type = connection.Type;
            this.Size = connection.Size;
            this.IsRound = connection.IsRound;
            this.Thickness = connection.Thickness;
            this.Width = connection.Width;
            // The source's locator values are copied into this object's own locator rather than
            // replacing the reference. Any other entity sharing that locator instance sees the
            // change.
            this.TlLocator.CopyFrom(connection.TlLocator);
            
            // LocatorID is read after the locator's CopyFrom has run. That way it matches whatever
            // ID this object's locator holds once the copy is done.
            this.LocatorID = TlLocator.ID;
        }

        #endregion
    }
}
