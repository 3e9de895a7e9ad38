/*
 * Defines the base search entity of ToolManagerUserModel: a Guid key, a nullable Name,
 * DocumentType and ModifiedDate, links to RecentSearch, SavedSearch and DefaultSearch entities,
 * and a collection of SearchCriteria. Each scalar setter reports changing and changed around its
 * write so the object context can track the old and new values. Each navigation property reads the
 * same relationship manager entry as its matching Reference property, and the opposite end of each
 * association is the Search property of the corresponding subtype. The KnownType list lets data
 * contract serialization carry any of the three subtypes where a Search is declared, and
 * IsReference keeps these two-way links from looping.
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
    [KnownType(typeof(RecentSearch))]
    [KnownType(typeof(SavedSearch))]
    [KnownType(typeof(DefaultSearch))]
    [EdmEntityTypeAttribute(NamespaceName="ToolManagerUserModel", Name="Search")]
    public partial class Search : EntityObject
    {
        /// <summary>
        /// Create a new Search object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Search CreateSearch(global::System.Guid id)
        {
            // Only the key is set; every other scalar stays null and no relationship is populated.
            Search search = new Search();
            search.ID = id;
            return search;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            // The key setter skips notifications when the value is unchanged. Changing the key of
            // a tracked entity makes the context raise an error.
            set
            {
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The true argument allows null, matching IsNullable=true.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Stays null until it is assigned, and the setter accepts null, so a search without a name
        /// is valid.
        /// </summary>
        private global::System.String _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DocumentType
        {
            get
            {
                return this._DocumentType;
            }
            set
            {
                // DocumentType is a plain nullable int. No range or meaning is checked here, only
                // the model's nullability.
                this.ReportPropertyChanging("DocumentType");
                this._DocumentType = StructuralObject.SetValidValue(value, "DocumentType");
                this.ReportPropertyChanged("DocumentType");
            }
        }
        private Nullable<global::System.Int32> _DocumentType;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifiedDate
        {
            get
            {
                return this._ModifiedDate;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedDate");
                // ModifiedDate is not set automatically by this class. Callers have to assign it,
                // and null is accepted.
                this._ModifiedDate = StructuralObject.SetValidValue(value, "ModifiedDate");
                this.ReportPropertyChanged("ModifiedDate");
            }
        }
        private Nullable<global::System.DateTime> _ModifiedDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_RecentSearches_0", "RecentSearches")]
        public RecentSearch RecentSearch
        {
            get
            {
                // Reads the RecentSearches end of FK_RecentSearches_0 and returns null when
                // nothing is linked. The same association seen from the other side is
                // RecentSearch.Search.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecentSearch>("ToolManagerUserModel.FK_RecentSearches_0", "RecentSearches").Value;
            }
            // Assigning a RecentSearch links it on both sides of the association, and assigning
            // null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecentSearch>("ToolManagerUserModel.FK_RecentSearches_0", "RecentSearches").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<RecentSearch> RecentSearchReference
        {
            get
            {
                // Returning the EntityReference lets callers check IsLoaded or call Load
                // explicitly instead of relying on lazy loading through the property above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecentSearch>("ToolManagerUserModel.FK_RecentSearches_0", "RecentSearches");
            }
            set
            {
                // A null value leaves the existing reference untouched. A non-null one is
                // installed as this end of the relationship, which is how data contract
                // deserialization restores it through the DataMember attribute.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RecentSearch>("ToolManagerUserModel.FK_RecentSearches_0", "RecentSearches", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_SavedSearches_0", "SavedSearches")]
        public SavedSearch SavedSearch
        {
            get
            {
                // Follows the same pattern as RecentSearch, but on the SavedSearches end of
                // FK_SavedSearches_0; SavedSearch.Search is the opposite side.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSearch>("ToolManagerUserModel.FK_SavedSearches_0", "SavedSearches").Value;
            }
            // Setting a SavedSearch here also makes its Search property point back to this object.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSearch>("ToolManagerUserModel.FK_SavedSearches_0", "SavedSearches").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SavedSearch> SavedSearchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SavedSearch>("ToolManagerUserModel.FK_SavedSearches_0", "SavedSearches");
            }
            set
            {
                // Null is skipped here as well, so a link cannot be cleared through this property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SavedSearch>("ToolManagerUserModel.FK_SavedSearches_0", "SavedSearches", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_SearchCriteria_0", "SearchCriteria")]
        public EntityCollection<SearchCriteria> SearchCriterias
        {
            get
            {
                // Items added to or removed from the returned collection change the
                // FK_SearchCriteria_0 association itself. Because the context turns lazy loading
                // on, reading this property for a tracked entity loads its criteria.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SearchCriteria>("ToolManagerUserModel.FK_SearchCriteria_0", "SearchCriteria");
            }
            // A null value is ignored; a non-null collection can only be initialized while it is
            // not attached elsewhere.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SearchCriteria>("ToolManagerUserModel.FK_SearchCriteria_0", "SearchCriteria", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_DefaultSearches_0", "DefaultSearch")]
        public DefaultSearch DefaultSearch
        {
            get
            {
                // Reads the DefaultSearch end of FK_DefaultSearches_0. The opposite side is
                // DefaultSearch.Search, so this returns the DefaultSearch whose Search points back
                // here, or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DefaultSearch>("ToolManagerUserModel.FK_DefaultSearches_0", "DefaultSearch").Value;
            }
            // Assigning null removes the link, and a new DefaultSearch replaces the current one on
            // both sides.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DefaultSearch>("ToolManagerUserModel.FK_DefaultSearches_0", "DefaultSearch").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DefaultSearch> DefaultSearchReference
        {
            get
            {
                // Exposes the same end as an EntityReference for explicit loading or for access to
                // the key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DefaultSearch>("ToolManagerUserModel.FK_DefaultSearches_0", "DefaultSearch");
            }
            set
            {
                // Null assignments are dropped, matching the other reference setters in this
                // model.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DefaultSearch>("ToolManagerUserModel.FK_DefaultSearches_0", "DefaultSearch", value);
                }
            }
        }
    }
}
