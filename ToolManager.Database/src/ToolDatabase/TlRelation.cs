/*
 * Defines an Entity Framework entity for a relation row identified by the pair ParentID and
 * ChildID, which together form its key, and linked to one TlAssemblyItem through the
 * FK_TlRelations_0_0 relationship. Each key setter runs a partial "Changing" hook, reports the
 * change to the change tracker, stores the value, reports completion and runs a "Changed" hook.
 * The navigation properties keep no field of their own; every access asks the entity's
 * RelationshipManager for the reference by relationship name and target role.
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
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlRelation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlRelation : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TlRelation object.
        /// </summary>
        /// <param name="parentID">Initial value of the ParentID property.</param>
        /// <param name="childID">Initial value of the ChildID property.</param>
        public static TlRelation CreateTlRelation(global::System.Guid parentID, global::System.Guid childID)
        {
            // The keys are assigned through the public setters, so hooks and change reports fire
            // as for any other assignment; the new object is not attached to any context here.
            TlRelation tlRelation = new TlRelation();
            tlRelation.ParentID = parentID;
            tlRelation.ChildID = childID;
            return tlRelation;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                // The equality guard makes reassigning the current key a no-op with no hooks or
                // notifications, unlike the non-key setters in the other entities, which report on
                // every assignment.
                if (_ParentID != value)
                {
                    // Order matters: the Changing hook sees the new value while the field still
                    // holds the old one, and ReportPropertyChanging must precede the write so the
                    // tracker can capture the original value.
                    ParentIDChanging(value);
                    ReportPropertyChanging("ParentID");
                    _ParentID = StructuralObject.SetValidValue(value, "ParentID");
                    ReportPropertyChanged("ParentID");
                    ParentIDChanged();
                }
            }
        }
        private global::System.Guid _ParentID;
        /// <summary>
        /// If no other part of the partial class implements these hooks, the calls to them in the
        /// setter have no effect.
        /// </summary>
        partial void ParentIDChanging(global::System.Guid value);
        partial void ParentIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ChildID
        {
            get
            {
                return _ChildID;
            }
            set
            {
                // ChildID follows the same guarded sequence as ParentID; a relation is identified
                // only by both values together.
                if (_ChildID != value)
                {
                    ChildIDChanging(value);
                    ReportPropertyChanging("ChildID");
                    _ChildID = StructuralObject.SetValidValue(value, "ChildID");
                    ReportPropertyChanged("ChildID");
                    ChildIDChanged();
                }
            }
        }
        private global::System.Guid _ChildID;
        partial void ChildIDChanging(global::System.Guid value);
        partial void ChildIDChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlRelations_0_0", "TlAssemblyItem")]
        public TlAssemblyItem TlAssemblyItem
        {
            get
            {
                // Value is null when no TlAssemblyItem is related or the reference has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlRelations_0_0", "TlAssemblyItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlRelations_0_0", "TlAssemblyItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlAssemblyItem> TlAssemblyItemReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can load or inspect the
                // relationship without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlRelations_0_0", "TlAssemblyItem");
            }
            set
            {
                // A null assignment is ignored, so this property cannot clear the link; assigning
                // null to TlAssemblyItem sets the reference's Value instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlAssemblyItem>("ToolDatabaseModel.FK_TlRelations_0_0", "TlAssemblyItem", value);
                }
            }
        }

        #endregion

    }
}
