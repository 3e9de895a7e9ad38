/*
 * Exposes the ToolDatabaseEntities container as an Entity Framework ObjectContext, with one
 * ObjectSet query root per entity set and one AddTo method per set for registering new entities.
 * Callers build a context from a configured name, a connection string or an existing
 * EntityConnection. They then query through the set properties, add objects through the AddTo
 * methods and persist with the inherited SaveChanges. Each set property and its AddTo method name
 * the entity set by a string, and both strings must match each other and the model. All sets share
 * the context's one state manager, so entities from any set are tracked together.
 */
namespace ToolManager.Database.ToolDatabase
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    using System.Xml.Serialization;
    
    public class ToolDatabaseEntities : ObjectContext
    {
        /// <summary>
        /// Resolves the connection through the configuration entry named ToolDatabaseEntities, and
        /// construction fails if no such entry exists. The second argument names the default entity
        /// container, which lets the bare set names used below, such as "C_Header", resolve without
        /// a container prefix.
        /// </summary>
        public ToolDatabaseEntities()
            : base("name=ToolDatabaseEntities", "ToolDatabaseEntities")
        {
            // With lazy loading on, navigation properties on entities from this context query for
            // related rows on first access, which needs the context still undisposed at that
            // point. Every constructor sets it, so the behaviour does not depend on how the
            // context was built.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Accepts a full entity connection string (metadata, provider and provider connection
        /// string) or a name= reference, so callers can target a store other than the configured
        /// one.
        /// </summary>
        public ToolDatabaseEntities(string connectionString)
            : base(connectionString, "ToolDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Wraps an EntityConnection the caller has already created, for example to share one
        /// connection or supply metadata built in code; the default container name is the same as
        /// in the other constructors.
        /// </summary>
        public ToolDatabaseEntities(EntityConnection connection)
            : base(connection, "ToolDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Cached query root for the C_Header set. It is null until the property is first read,
        /// then reused for the life of this context, and every set below follows the same pattern.
        /// </summary>
        private ObjectSet<C_Header> _C_Header;
    
        public ObjectSet<C_Header> C_Header
        {
            get
            {
                // Creating the ObjectSet only on first read skips building sets a context never
                // touches. Afterwards every read returns the same instance, so all queries
                // composed from it go through this context's tracking.
                if ((_C_Header == null))
                {
                    // The string is the entity set name in the container, not the type name. Here
                    // the two coincide, but for most sets below they differ.
                    _C_Header = base.CreateObjectSet<C_Header>("C_Header");
                }
                return _C_Header;
            }
        }

        private ObjectSet<C_UpdateLog> _C_UpdateLog;
    
        public ObjectSet<C_UpdateLog> C_UpdateLog
        {
            get
            {
                if ((_C_UpdateLog == null))
                {
                    _C_UpdateLog = base.CreateObjectSet<C_UpdateLog>("C_UpdateLog");
                }
                return _C_UpdateLog;
            }
        }

        private ObjectSet<TlAccessoryCollection> _TlAccessoryCollections;
    
        public ObjectSet<TlAccessoryCollection> TlAccessoryCollections
        {
            get
            {
                if ((_TlAccessoryCollections == null))
                {
                    // The set name is the plural TlAccessoryCollections while the entity type is
                    // TlAccessoryCollection, the form most sets here follow.
                    _TlAccessoryCollections = base.CreateObjectSet<TlAccessoryCollection>("TlAccessoryCollections");
                }
                return _TlAccessoryCollections;
            }
        }

        private ObjectSet<TlAssembly> _TlAssemblies;
    
        public ObjectSet<TlAssembly> TlAssemblies
        {
            get
            {
                if ((_TlAssemblies == null))
                {
                    // Here the plural ends in -ies, so the set name differs from the type name by
                    // more than a trailing s; set names must be copied from the model, not derived
                    // from the type.
                    _TlAssemblies = base.CreateObjectSet<TlAssembly>("TlAssemblies");
                }
                return _TlAssemblies;
            }
        }

        private ObjectSet<TlAssemblyComponent> _TlAssemblyComponents;
    
        public ObjectSet<TlAssemblyComponent> TlAssemblyComponents
        {
            get
            {
                if ((_TlAssemblyComponents == null))
                {
                    _TlAssemblyComponents = base.CreateObjectSet<TlAssemblyComponent>("TlAssemblyComponents");
                }
                return _TlAssemblyComponents;
            }
        }

        private ObjectSet<TlAssemblyItem> _TlAssemblyItems;
    
        public ObjectSet<TlAssemblyItem> TlAssemblyItems
        {
            get
            {
                if ((_TlAssemblyItems == null))
                {
                    _TlAssemblyItems = base.CreateObjectSet<TlAssemblyItem>("TlAssemblyItems");
                }
                return _TlAssemblyItems;
            }
        }

        private ObjectSet<TlConnection> _TlConnections;
    
        public ObjectSet<TlConnection> TlConnections
        {
            get
            {
                if ((_TlConnections == null))
                {
                    _TlConnections = base.CreateObjectSet<TlConnection>("TlConnections");
                }
                return _TlConnections;
            }
        }

        private ObjectSet<TlConnectionMap> _TlConnectionMaps;
    
        public ObjectSet<TlConnectionMap> TlConnectionMaps
        {
            get
            {
                if ((_TlConnectionMaps == null))
                {
                    _TlConnectionMaps = base.CreateObjectSet<TlConnectionMap>("TlConnectionMaps");
                }
                return _TlConnectionMaps;
            }
        }

        private ObjectSet<TlCoolant> _TlCoolants;
    
        public ObjectSet<TlCoolant> TlCoolants
        {
            get
            {
                if ((_TlCoolants == null))
                {
                    _TlCoolants = base.CreateObjectSet<TlCoolant>("TlCoolants");
                }
                return _TlCoolants;
            }
        }

        private ObjectSet<TlCutParam> _TlCutParams;
    
        public ObjectSet<TlCutParam> TlCutParams
        {
            get
            {
                if ((_TlCutParams == null))
                {
                    _TlCutParams = base.CreateObjectSet<TlCutParam>("TlCutParams");
                }
                return _TlCutParams;
            }
        }

        private ObjectSet<TlGraphicsFile> _TlGraphicsFiles;
    
        public ObjectSet<TlGraphicsFile> TlGraphicsFiles
        {
            get
            {
                if ((_TlGraphicsFiles == null))
                {
                    _TlGraphicsFiles = base.CreateObjectSet<TlGraphicsFile>("TlGraphicsFiles");
                }
                return _TlGraphicsFiles;
            }
        }

        private ObjectSet<TlGraphicsFileCollection> _TlGraphicsFileCollections;
    
        public ObjectSet<TlGraphicsFileCollection> TlGraphicsFileCollections
        {
            get
            {
                if ((_TlGraphicsFileCollections == null))
                {
                    _TlGraphicsFileCollections = base.CreateObjectSet<TlGraphicsFileCollection>("TlGraphicsFileCollections");
                }
                return _TlGraphicsFileCollections;
            }
        }

        private ObjectSet<TlLocator> _TlLocators;
    
        public ObjectSet<TlLocator> TlLocators
        {
            get
            {
                if ((_TlLocators == null))
                {
                    _TlLocators = base.CreateObjectSet<TlLocator>("TlLocators");
                }
                return _TlLocators;
            }
        }

        private ObjectSet<TlManufacturer> _TlManufacturers;
    
        public ObjectSet<TlManufacturer> TlManufacturers
        {
            get
            {
                if ((_TlManufacturers == null))
                {
                    _TlManufacturers = base.CreateObjectSet<TlManufacturer>("TlManufacturers");
                }
                return _TlManufacturers;
            }
        }

        private ObjectSet<TlMaterial> _TlMaterials;
    
        public ObjectSet<TlMaterial> TlMaterials
        {
            get
            {
                if ((_TlMaterials == null))
                {
                    _TlMaterials = base.CreateObjectSet<TlMaterial>("TlMaterials");
                }
                return _TlMaterials;
            }
        }

        /// <summary>
        /// Unlike most sets here, the set name matches the type name without a plural, so both this
        /// property and AddToTlMatrix4x4 use the singular TlMatrix4x4.
        /// </summary>
        private ObjectSet<TlMatrix4x4> _TlMatrix4x4;
    
        public ObjectSet<TlMatrix4x4> TlMatrix4x4
        {
            get
            {
                if ((_TlMatrix4x4 == null))
                {
                    _TlMatrix4x4 = base.CreateObjectSet<TlMatrix4x4>("TlMatrix4x4");
                }
                return _TlMatrix4x4;
            }
        }

        private ObjectSet<TlOpGroup> _TlOpGroups;
    
        public ObjectSet<TlOpGroup> TlOpGroups
        {
            get
            {
                if ((_TlOpGroups == null))
                {
                    _TlOpGroups = base.CreateObjectSet<TlOpGroup>("TlOpGroups");
                }
                return _TlOpGroups;
            }
        }

        /// <summary>
        /// The set holding TlOpParams entities is named TlOpParams1, not TlOpParams. The property,
        /// its field and AddToTlOpParams1 all carry that name, and changing any of these strings
        /// without the model breaks the mapping.
        /// </summary>
        private ObjectSet<TlOpParams> _TlOpParams1;
    
        public ObjectSet<TlOpParams> TlOpParams1
        {
            get
            {
                if ((_TlOpParams1 == null))
                {
                    _TlOpParams1 = base.CreateObjectSet<TlOpParams>("TlOpParams1");
                }
                return _TlOpParams1;
            }
        }

        private ObjectSet<TlOpType> _TlOpTypes;
    
        public ObjectSet<TlOpType> TlOpTypes
        {
            get
            {
                if ((_TlOpTypes == null))
                {
                    _TlOpTypes = base.CreateObjectSet<TlOpType>("TlOpTypes");
                }
                return _TlOpTypes;
            }
        }

        private ObjectSet<TlProfileData> _TlProfileDatas;
    
        public ObjectSet<TlProfileData> TlProfileDatas
        {
            get
            {
                if ((_TlProfileDatas == null))
                {
                    _TlProfileDatas = base.CreateObjectSet<TlProfileData>("TlProfileDatas");
                }
                return _TlProfileDatas;
            }
        }

        private ObjectSet<TlRelation> _TlRelations;
    
        public ObjectSet<TlRelation> TlRelations
        {
            get
            {
                if ((_TlRelations == null))
                {
                    _TlRelations = base.CreateObjectSet<TlRelation>("TlRelations");
                }
                return _TlRelations;
            }
        }

        private ObjectSet<TlToolGrade> _TlToolGrades;
    
        public ObjectSet<TlToolGrade> TlToolGrades
        {
            get
            {
                if ((_TlToolGrades == null))
                {
                    _TlToolGrades = base.CreateObjectSet<TlToolGrade>("TlToolGrades");
                }
                return _TlToolGrades;
            }
        }

        private ObjectSet<TlToolGroup> _TlToolGroups;
    
        public ObjectSet<TlToolGroup> TlToolGroups
        {
            get
            {
                if ((_TlToolGroups == null))
                {
                    _TlToolGroups = base.CreateObjectSet<TlToolGroup>("TlToolGroups");
                }
                return _TlToolGroups;
            }
        }

        private ObjectSet<TlToolType> _TlToolTypes;
    
        public ObjectSet<TlToolType> TlToolTypes
        {
            get
            {
                if ((_TlToolTypes == null))
                {
                    _TlToolTypes = base.CreateObjectSet<TlToolType>("TlToolTypes");
                }
                return _TlToolTypes;
            }
        }
    
        /// <summary>
        /// Puts c_Header into the Added state under the C_Header set. Nothing reaches the database
        /// until SaveChanges runs on this context, and an entity already tracked by another context
        /// cannot be added here.
        /// </summary>
        public void AddToC_Header(C_Header c_Header)
        {
            base.AddObject("C_Header", c_Header);
        }

        /// <summary>
        /// Each AddTo method follows the same pattern, and its set name string must equal the one
        /// used by the matching ObjectSet property, or the object is registered somewhere else or
        /// the call fails.
        /// </summary>
        public void AddToC_UpdateLog(C_UpdateLog c_UpdateLog)
        {
            base.AddObject("C_UpdateLog", c_UpdateLog);
        }

        public void AddToTlAccessoryCollections(TlAccessoryCollection tlAccessoryCollection)
        {
            base.AddObject("TlAccessoryCollections", tlAccessoryCollection);
        }

        public void AddToTlAssemblies(TlAssembly tlAssembly)
        {
            base.AddObject("TlAssemblies", tlAssembly);
        }

        public void AddToTlAssemblyComponents(TlAssemblyComponent tlAssemblyComponent)
        {
            base.AddObject("TlAssemblyComponents", tlAssemblyComponent);
        }

        public void AddToTlAssemblyItems(TlAssemblyItem tlAssemblyItem)
        {
            base.AddObject("TlAssemblyItems", tlAssemblyItem);
        }

        public void AddToTlConnections(TlConnection tlConnection)
        {
            base.AddObject("TlConnections", tlConnection);
        }

        public void AddToTlConnectionMaps(TlConnectionMap tlConnectionMap)
        {
            base.AddObject("TlConnectionMaps", tlConnectionMap);
        }

        public void AddToTlCoolants(TlCoolant tlCoolant)
        {
            base.AddObject("TlCoolants", tlCoolant);
        }

        public void AddToTlCutParams(TlCutParam tlCutParam)
        {
            base.AddObject("TlCutParams", tlCutParam);
        }

        public void AddToTlGraphicsFiles(TlGraphicsFile tlGraphicsFile)
        {
            base.AddObject("TlGraphicsFiles", tlGraphicsFile);
        }

        public void AddToTlGraphicsFileCollections(TlGraphicsFileCollection tlGraphicsFileCollection)
        {
            base.AddObject("TlGraphicsFileCollections", tlGraphicsFileCollection);
        }

        public void AddToTlLocators(TlLocator tlLocator)
        {
            base.AddObject("TlLocators", tlLocator);
        }

        public void AddToTlManufacturers(TlManufacturer tlManufacturer)
        {
            base.AddObject("TlManufacturers", tlManufacturer);
        }

        public void AddToTlMaterials(TlMaterial tlMaterial)
        {
            base.AddObject("TlMaterials", tlMaterial);
        }

        public void AddToTlMatrix4x4(TlMatrix4x4 tlMatrix4x4)
        {
            base.AddObject("TlMatrix4x4", tlMatrix4x4);
        }

        public void AddToTlOpGroups(TlOpGroup tlOpGroup)
        {
            base.AddObject("TlOpGroups", tlOpGroup);
        }

        /// <summary>
        /// Uses the set name TlOpParams1, matching the TlOpParams1 property, although the parameter
        /// type is TlOpParams.
        /// </summary>
        public void AddToTlOpParams1(TlOpParams tlOpParams)
        {
            base.AddObject("TlOpParams1", tlOpParams);
        }

        public void AddToTlOpTypes(TlOpType tlOpType)
        {
            base.AddObject("TlOpTypes", tlOpType);
        }

        public void AddToTlProfileDatas(TlProfileData tlProfileData)
        {
            base.AddObject("TlProfileDatas", tlProfileData);
        }

        public void AddToTlRelations(TlRelation tlRelation)
        {
            base.AddObject("TlRelations", tlRelation);
        }

        public void AddToTlToolGrades(TlToolGrade tlToolGrade)
        {
            base.AddObject("TlToolGrades", tlToolGrade);
        }

        public void AddToTlToolGroups(TlToolGroup tlToolGroup)
        {
            base.AddObject("TlToolGroups", tlToolGroup);
        }

        public void AddToTlToolTypes(TlToolType tlToolType)
        {
            // The context tracks an added TlToolType at once, but queries over TlToolTypes read
            // the store, so they return it only after SaveChanges has written it.
            base.AddObject("TlToolTypes", tlToolType);
        }
    }
}
