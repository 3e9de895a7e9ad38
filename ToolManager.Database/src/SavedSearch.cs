/*
 * Defines a subtype of the Search entity that carries a nullable Position and links to another
 * Search through the FK_SavedSearches_0 association. Its Search and SearchReference properties
 * read the same relationship entry, whose other end is Search.SavedSearch, so a change on either
 * side is seen from both. Position is plain scalar state that the object context tracks through
 * change notifications.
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
    [EdmEntityTypeAttribute(NamespaceName="ToolManagerUserModel", Name="SavedSearch")]
    public partial class SavedSearch : Search
    {
        /// <summary>
        /// Create a new SavedSearch object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SavedSearch CreateSavedSearch(global::System.Guid id)
        {
            // Only ID is given, so Position starts as null.
            SavedSearch savedSearch = new SavedSearch();
            savedSearch.ID = id;
            return savedSearch;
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
                // The changing call must come before the field write and the changed call after
                // it, so that the context records both the original and the current value for this
                // column.
                this.ReportPropertyChanging("Position");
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
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_SavedSearches_0", "Searches")]
        public Search Search
        {
            get
            {
                // Each read goes through the relationship manager rather than a field, so the
                // result reflects any change made through SearchReference or Search.SavedSearch.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_SavedSearches_0", "Searches").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_SavedSearches_0", "Searches").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_SavedSearches_0", "Searches");
            }
            set
            {
                // Ignoring null keeps a null assignment from wiping a reference that was loaded or
                // deserialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Search>("ToolManagerUserModel.FK_SavedSearches_0", "Searches", value);
                }
            }
        }
    }
}
