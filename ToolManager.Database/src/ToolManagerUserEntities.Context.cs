/*
 * Entity Framework object context for saved searches and their criteria. Each constructor picks a
 * connection source: the named connection string from configuration, an explicit connection
 * string, or an existing EntityConnection. All three use the same default container name and turn
 * on lazy loading. The two entity sets are created on first access and cached, and the AddTo
 * methods stage new objects in those sets for insertion on the next save.
 */
namespace ToolManager.Database
{
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    
    public partial class ToolManagerUserEntities : ObjectContext
    {
        public ToolManagerUserEntities()
            : base("name=ToolManagerUserEntities", "ToolManagerUserEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public ToolManagerUserEntities(string connectionString)
            : base(connectionString, "ToolManagerUserEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public ToolManagerUserEntities(EntityConnection connection)
            : base(connection, "ToolManagerUserEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Null until the matching property is first read.
        /// </summary>
        private ObjectSet<SearchCriteria> _SearchCriterias;
        private ObjectSet<Search> _Searches;

        public ObjectSet<SearchCriteria> SearchCriterias
        {
            get
            {
                if ((_SearchCriterias == null))
                {
                    _SearchCriterias = base.CreateObjectSet<SearchCriteria>("SearchCriterias");
                }
                return _SearchCriterias;
            }
        }
    
            public ObjectSet<Search> Searches
            {
                get
                {
                    if ((_Searches == null))
                    {
                        _Searches = base.CreateObjectSet<Search>("Searches");
                    }
                    return _Searches;
                }
            }

    /// <summary>
    /// The set name passed here must match the name used in the CreateObjectSet call above.
    /// </summary>
    public void AddToSearchCriterias(SearchCriteria searchCriteria)
    {
        base.AddObject("SearchCriterias", searchCriteria);
    }

    public void AddToSearches(Search search)
    {
        base.AddObject("Searches", search);
    }

    }
}
