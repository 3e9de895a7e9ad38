/*
 * Maps one row of the ToolManagerUserModel SearchCriteria entity set for Entity Framework. The row
 * holds a Guid key, nullable search ID, field, value, condition and data type columns, and a link
 * to its owning Search. Each scalar setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged, so the object context's change tracker records the edit. The Search and
 * SearchReference properties both go through the relationship manager for the FK_SearchCriteria_0
 * association, so they read and write the same underlying reference.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database
{
    [EdmEntityTypeAttribute(NamespaceName = "ToolManagerUserModel", Name = "SearchCriteria")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class SearchCriteria : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SearchCriteria object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SearchCriteria CreateSearchCriteria(global::System.Guid id)
        {
            // Only the key is set here; every nullable column starts as null and no Search is
            // attached until one is assigned.
            SearchCriteria searchCriteria = new SearchCriteria();
            searchCriteria.ID = id;
            return searchCriteria;
        }

        #endregion
        #region Primitive Properties
    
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
                // The key setter reports only a real change, so assigning the same Guid again
                // leaves the entity unmodified. The nullable setters below report on every
                // assignment, even when the value is equal.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        #endregion
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SearchID
        {
            get
            {
                return _SearchID;
            }
            set
            {
                ReportPropertyChanging("SearchID");
                // Null clears the column. This setter writes only the scalar column and does not
                // touch the Search navigation reference.
                _SearchID = StructuralObject.SetValidValue(value, "SearchID");
                ReportPropertyChanged("SearchID");
            }
        }
        private global::System.Nullable<global::System.Guid> _SearchID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Field
        {
            get
            {
                return _Field;
            }
            set
            {
                ReportPropertyChanging("Field");
                // The true argument marks the column as nullable, so null is stored rather than
                // rejected. Value, Condition and DataType follow the same pattern.
                _Field = StructuralObject.SetValidValue(value, true, "Field");
                ReportPropertyChanged("Field");
            }
        }
        private global::System.String _Field;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, true, "Value");
                ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                ReportPropertyChanging("Condition");
                _Condition = StructuralObject.SetValidValue(value, true, "Condition");
                ReportPropertyChanged("Condition");
            }
        }
        private global::System.String _Condition;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                ReportPropertyChanging("DataType");
                _DataType = StructuralObject.SetValidValue(value, true, "DataType");
                ReportPropertyChanged("DataType");
            }
        }
        private global::System.String _DataType;
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolManagerUserModel", "FK_SearchCriteria_0", "Searches")]
        public Search Search
        {
            get
            {
                // Reads the Value of the shared EntityReference, which is null when no Search is
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_SearchCriteria_0", "Searches").Value;
            }
            // Assigning through Value changes the association on the same EntityReference that
            // SearchReference exposes; assigning null removes the related Search.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_SearchCriteria_0", "Searches").Value = value;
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
                // Exposes the EntityReference itself, so callers can use its members such as Load,
                // IsLoaded or EntityKey for this association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Search>("ToolManagerUserModel.FK_SearchCriteria_0", "Searches");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is passed to
                // InitializeRelatedReference, which attaches it to this entity's relationship
                // manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Search>("ToolManagerUserModel.FK_SearchCriteria_0", "Searches", value);
                }
            }
        }

        #endregion
    }
}
