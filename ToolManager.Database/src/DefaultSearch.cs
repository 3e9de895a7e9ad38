/*
 * Defines a subtype of the Search entity that adds a nullable Position and a single link to
 * another Search through the FK_DefaultSearches_0 association. The Search navigation property and
 * SearchReference both read and write the same relationship manager entry, so a value set through
 * one is seen through the other. The opposite end of this association is the DefaultSearch
 * property on Search.
 */
namespace ToolManager.Database
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ToolManagerUserModel", Name="DefaultSearch")]
    public partial class DefaultSearch : Search
    {
        /// <summary>
        /// Create a new DefaultSearch object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static DefaultSearch CreateDefaultSearch(global::System.Guid id)
        {
            // Only the key is set, so Position stays null and the Search link stays empty until
            // they are assigned.
            DefaultSearch defaultSearch = new DefaultSearch();
            defaultSearch.ID = id;
            return defaultSearch;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Position
        {
            get
            {
                return this._Position;
            }
            set
            {
                // The changing and changed notifications surround the assignment so that change
                // tracking records the old and new values.
                this.ReportPropertyChanging("Position");
                // A null is stored as it is, because the property is declared nullable.
                this._Position = StructuralObject.SetValidValue(value, "Position");
                this.ReportPropertyChanged("Position");
            }
        }
        private Nullable<global::System.Int32> _Position;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_DefaultSearches_0", "Search")]
        public Search Search
        {
            get
            {
                // Reading Value returns the linked Search, or null when none is linked. Because
                // the context turns lazy loading on, an unloaded link of a tracked entity is
                // fetched at this point.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_DefaultSearches_0", "Search").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_DefaultSearches_0", "Search").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Search> SearchReference
        {
            get
            {
                // Returns the EntityReference object itself, so callers can call Load or read the
                // EntityKey without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_DefaultSearches_0", "Search");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place. Only a
                // real reference replaces it, such as one rebuilt by data contract deserialization
                // through the DataMember attribute.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Search>("ToolManagerUserModel.FK_DefaultSearches_0", "Search", value);
                }
            }
        }
    }
}
