/*
 * Defines a subtype of the Search entity whose only addition is a link to another Search through
 * the FK_RecentSearches_0 association. The link is exposed both as the entity (Search) and as its
 * EntityReference (SearchReference). The "Searches" end named here pairs with the "RecentSearches"
 * end used by Search.RecentSearch, so these properties and that one are the two sides of one
 * relationship.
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
    [EdmEntityTypeAttribute(NamespaceName="ToolManagerUserModel", Name="RecentSearch")]
    public partial class RecentSearch : Search
    {
        /// <summary>
        /// Create a new RecentSearch object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static RecentSearch CreateRecentSearch(global::System.Guid id)
        {
            // The new object has only its key set and is not attached to any context.
            RecentSearch recentSearch = new RecentSearch();
            recentSearch.ID = id;
            return recentSearch;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_RecentSearches_0", "Searches")]
        public Search Search
        {
            get
            {
                // Returns null when no Search is linked. Assigning through the setter below also
                // updates the matching RecentSearch property on the Search side.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_RecentSearches_0", "Searches").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_RecentSearches_0", "Searches").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_RecentSearches_0", "Searches");
            }
            set
            {
                // A null value is ignored, so clearing the link has to go through the Search
                // property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Search>("ToolManagerUserModel.FK_RecentSearches_0", "Searches", value);
                }
            }
        }
    }
}
