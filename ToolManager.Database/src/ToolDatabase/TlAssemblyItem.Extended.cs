/*
 * Defines an Entity Framework ObjectContext entity for a tool assembly item: scalar columns sit in
 * private fields behind properties that report each change, and navigation properties read and
 * write through the entity's RelationshipManager. Three constructors build a blank item, a
 * metric-aware item with its own new machine-side connection, or a copy of another item. DeepCopy
 * wraps the copy constructor, while CopyFrom overwrites an existing item in place and keeps its
 * ID. Copying builds new objects from the source's owned children (machine-side connection,
 * connection-map rows, model file, profile segments, gripper graphics files) instead of reusing
 * them, but carries lookups such as manufacturer, tool type and material only as ID values. The
 * group keys WorkpieceSideConnectionMapID and TlGraphicsFileCollectionID are set before rows are
 * built, because every new row takes its ID from them.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;
using System;

namespace ToolManager.Database.ToolDatabase
{
    /// <summary>
    /// Maps the class to the TlAssemblyItem entity of ToolDatabaseModel. DataContract with
    /// IsReference = true makes the data-contract serializer keep object identity, so shared or
    /// circular references between this item and its related entities are written once rather than
    /// repeated. The KnownType list lets that serializer accept the four listed types wherever a
    /// TlAssemblyItem is declared.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlAssemblyItem")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TlAccessory))]
    [KnownType(typeof(TlHolder))]
    [KnownType(typeof(TlTool))]
    [KnownType(typeof(TlHolderLathe))]

    public class TlAssemblyItem : EntityObject
    {
        /// <summary>
        /// Rudimentary constructor.
        /// </summary>
        public TlAssemblyItem()
        {
            // Every item gets a fresh random key, and every nullable scalar property gets a
            // non-null default: empty strings, zero numbers, false flags and Guid.Empty for the
            // lookup and model-file IDs. IsCatalogItem starts true. No machine-side connection is
            // linked and no map or graphics-collection key is generated here, so
            // MachineSideConnectionID, WorkpieceSideConnectionMapID and TlGraphicsFileCollectionID
            // stay Guid.Empty and MachineSideConnection stays unset.
            this.ID = Guid.NewGuid();
            this.CatalogID = string.Empty;
            this.GeometryFile = string.Empty;
            this.IsMetric = false;
            this.Location = string.Empty;
            // These nullable IDs start as Guid.Empty, not null, so on a fresh item HasValue is
            // true even though no material, type or manufacturer is linked.
            this.TlToolMaterialID = Guid.Empty;
            this.TlToolTypeID = Guid.Empty;
            this.TlManufacturerID = Guid.Empty;
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Quantity = 0;
            this.ThruCoolant = false;
            this.IsCatalogItem = true;
            this.GaugeDiameter = 0.0;
            this.GaugeLength = 0.0;
            this.MachineSideProjectionAdjustment = 0.0;
            this.IsProjectionAdjustmentEditable = false;
            this.ModelFileID = Guid.Empty;
        }

        /// <summary>
        /// Uses the same defaults as the parameterless constructor, except that IsMetric takes the
        /// argument. It also creates the item's own machine-side connection, whose locator gets the
        /// same unit flag, and reserves fresh keys for the workpiece-side connection map and the
        /// gripper graphics collection while leaving both collections empty. An item built this way
        /// meets the precondition of CopyFrom, which writes into an existing machine-side
        /// connection.
        /// </summary>
        public TlAssemblyItem(bool metric)
        {
            this.ID = Guid.NewGuid();
            this.CatalogID = string.Empty;
            this.GeometryFile = string.Empty;
            this.IsMetric = metric;
            this.Location = string.Empty;
            this.TlToolMaterialID = Guid.Empty;
            this.TlToolTypeID = Guid.Empty;
            this.TlManufacturerID = Guid.Empty;
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Quantity = 0;
            this.ThruCoolant = false;
            this.IsCatalogItem = true;
            this.GaugeDiameter = 0.0;
            this.GaugeLength = 0.0;
            this.MachineSideProjectionAdjustment = 0.0;
            this.IsProjectionAdjustmentEditable = false;
            this.ModelFileID = Guid.Empty;

            // A map key is reserved even though no TlConnectionMap rows exist yet; the copy paths
            // give every row they add this value as its ID.
            this.WorkpieceSideConnectionMapID = Guid.NewGuid();

            // The locator's IsMetric mirrors the item's flag, so the item and its connection start
            // out in the same unit system.
            this.MachineSideConnection = new TlConnection
            {
                TlLocator = new TlLocator
                {
                    IsMetric = metric
                }
            };

            // The key is read from the newly built connection so that the scalar
            // MachineSideConnectionID and the MachineSideConnection navigation refer to the same
            // connection.
            this.MachineSideConnectionID = MachineSideConnection.ID;
            // A fresh gripper-collection key is generated, but no model file is linked, so
            // ModelFileID stays Guid.Empty as set above.
            this.TlGraphicsFileCollectionID = Guid.NewGuid();
        }

        /// <summary>
        /// Deep copy constructor.
        /// </summary>
        /// <param name="tool"></param>
        public TlAssemblyItem(TlAssemblyItem tool)
        {
            #region Some TLD values
            // Builds a new item from tool under a new ID. tool must not be null, and its related
            // collections are copied as they currently appear in memory. The new ID is held in
            // newId because the copied profile segments below are stamped with it.
            Guid newId = Guid.NewGuid();
            this.ID = newId;
            this.CatalogID = tool.CatalogID;
            this.GeometryFile = tool.GeometryFile;
            this.IsMetric = tool.IsMetric;
            this.Location = tool.Location;
            this.TlToolMaterialID = tool.TlToolMaterialID;
            this.TlToolTypeID = tool.TlToolTypeID;
            this.TlManufacturerID = tool.TlManufacturerID;
            this.Name = tool.Name;
            this.Description = tool.Description;
            this.Quantity = tool.Quantity;
            this.ThruCoolant = tool.ThruCoolant;
            // IsCatalogItem is set to true whatever tool holds, so every copy made here is marked
            // as a catalog item.
            this.IsCatalogItem = true;
            this.GaugeDiameter = tool.GaugeDiameter;
            this.GaugeLength = tool.GaugeLength;
            this.MachineSideProjectionAdjustment = tool.MachineSideProjectionAdjustment;
            this.IsProjectionAdjustmentEditable = tool.IsProjectionAdjustmentEditable;

            // A separate TlConnection is built from the source's machine-side connection instead
            // of being shared. MachineSideConnectionID is then read from the new connection so the
            // key and the navigation agree.
            this.MachineSideConnection = new TlConnection(tool.MachineSideConnection);
            this.MachineSideConnectionID = MachineSideConnection.ID;
            #endregion

            #region Create a connection map
            this.TlConnectionMap.Clear();
            // One key serves the whole map: every copied row gets mapID as its ID, and the item
            // stores the same value as WorkpieceSideConnectionMapID. For example, a source with
            // three map rows gives a copy with three rows, all with ID = mapID, each pointing at
            // its own new TlConnection. With zero source rows, the copy still gets a new, unused
            // map key.
            Guid mapID = Guid.NewGuid();
            this.WorkpieceSideConnectionMapID = mapID;
            if (tool.TlConnectionMap.Count > 0)
            {
                foreach (TlConnectionMap map in tool.TlConnectionMap)
                {
                    // Each row gets its own copy of the connection, so editing the copy's
                    // connections never touches the source item's connections. The TlConnectionID
                    // value is taken from that copied connection.
                    TlConnectionMap connectionMap = new TlConnectionMap() 
                    {
                        ID = mapID,
                        TlConnection = new TlConnection(map.TlConnection)
                    };
                    // The row's foreign key is taken from the connection just built, not from
                    // map.TlConnectionID, so the row never points back at the source's connection.
                    connectionMap.TlConnectionID = connectionMap.TlConnection.ID;
                    this.TlConnectionMap.Add(connectionMap);
                }
            }
            #endregion

            #region Create the Item's ModelFile
            // The model file is optional. If present, it is copied into a new TlGraphicsFile and
            // ModelFileID takes that file's ID; otherwise ModelFileID is Guid.Empty and no file is
            // linked.
            if (tool.TlGraphicsFile != null)
            {
                this.TlGraphicsFile = new TlGraphicsFile(tool.TlGraphicsFile);
                this.ModelFileID = TlGraphicsFile.ID;
            }
            else
            {
                this.ModelFileID = Guid.Empty;
            }


            #region Add profile segements
            if (tool.TlProfileDatas.Count > 0)
            {
                // Each segment is copied and its ItemID is set to newId, so the copies point at
                // the new item rather than the source. The Select is lazy, so each copy is created
                // only as the loop reaches it.
                foreach (TlProfileData seg in tool.TlProfileDatas.Select(seg => new TlProfileData(seg) { ItemID = newId }))
                {
                    this.TlProfileDatas.Add(seg);
                }
            }
            #endregion


            #endregion

            #region Create a collection of Gripper ModelFiles
            // Follows the same scheme as the connection map: one new key, newCollectionID, is
            // stored as TlGraphicsFileCollectionID and given to every copied row. An empty source
            // collection still leaves the copy with a new, unused key.
            this.TlGraphicsFileCollection.Clear();
            Guid newCollectionID = Guid.NewGuid();
            TlGraphicsFileCollectionID = newCollectionID;

            if (tool.TlGraphicsFileCollection.Count > 0)
            {
                foreach (TlGraphicsFileCollection graphicsEntry in tool.TlGraphicsFileCollection)
                {
                    // The graphics file is copied for each row, so the copy owns its own gripper
                    // graphics files. The TlGraphicsFileID value is taken from that copied
                    // graphics file.
                    TlGraphicsFileCollection graphicsFileCollection = new TlGraphicsFileCollection()
                    {
                        ID = newCollectionID,
                        TlGraphicsFile = new TlGraphicsFile(graphicsEntry.TlGraphicsFile)
                    };
                    graphicsFileCollection.TlGraphicsFileID = graphicsFileCollection.TlGraphicsFile.ID;
                    this.TlGraphicsFileCollection.Add(graphicsFileCollection);
                }
            }
            #endregion
        }

        /// <summary>
        /// Deep copy function.
        /// </summary>
        /// <returns></returns>
        public virtual TlAssemblyItem DeepCopy()
        {
            // Delegates to the copy constructor, so the result has a new ID and newly built child
            // objects. Unless a derived type overrides this method, the result is a plain
            // TlAssemblyItem even when it is called on a derived instance.
            return new TlAssemblyItem(this);
        }

        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="tool"></param>
        public virtual void CopyFrom(TlAssemblyItem tool)
        {
            #region Some TLD values
            // Overwrites this item's data with tool's but keeps this item's own ID, so an existing
            // entity can take another item's values without changing its key. Scalars are assigned
            // directly, and the child collections are cleared and refilled with newly built
            // copies. tool must not be null, and this item must already have a
            // MachineSideConnection, because that connection is updated in place rather than
            // replaced.
            this.CatalogID = tool.CatalogID;
            this.GeometryFile = tool.GeometryFile;
            this.IsMetric = tool.IsMetric;
            this.Location = tool.Location;
            this.TlToolMaterialID = tool.TlToolMaterialID;
            this.TlToolTypeID = tool.TlToolTypeID;
            this.TlManufacturerID = tool.TlManufacturerID;
            this.Name = tool.Name;
            this.Description = tool.Description;
            this.Quantity = tool.Quantity;
            this.ThruCoolant = tool.ThruCoolant;
            // As in the copy constructor, IsCatalogItem is always set to true rather than taken
            // from tool.
            this.IsCatalogItem = true;
            this.GaugeDiameter = tool.GaugeDiameter;
            this.GaugeLength = tool.GaugeLength;
            this.MachineSideProjectionAdjustment = tool.MachineSideProjectionAdjustment;
            this.IsProjectionAdjustmentEditable = tool.IsProjectionAdjustmentEditable;

            // The source connection's values are copied into the existing connection object, so
            // MachineSideConnection keeps the same instance. MachineSideConnectionID is then
            // re-read so it stays in step with the ID that connection holds after the copy.
            this.MachineSideConnection.CopyFrom(tool.MachineSideConnection);
            this.MachineSideConnectionID = MachineSideConnection.ID;
            #endregion

            #region Create the connections
            // The map is emptied even when tool has no rows, so afterwards this item has exactly
            // as many map rows as the source. With zero source rows, WorkpieceSideConnectionMapID
            // keeps its old value.
            this.TlConnectionMap.Clear();
            #region Connection map
            if (tool.TlConnectionMap.Count > 0)
            {
                // The existing map key is reused so that WorkpieceSideConnectionMapID does not
                // change. A new key is generated only when it is still Guid.Empty, as on an item
                // made by the parameterless constructor.
                if (this.WorkpieceSideConnectionMapID == Guid.Empty)
                {
                    this.WorkpieceSideConnectionMapID = Guid.NewGuid();
                }

                foreach (TlConnectionMap map in tool.TlConnectionMap)
                {
                    // Each row gets this item's map key and its own TlConnection built from the
                    // source row's connection, as in the copy constructor.
                    TlConnectionMap connectionMap = new TlConnectionMap()
                    {
                        ID = this.WorkpieceSideConnectionMapID,
                        TlConnection = new TlConnection(map.TlConnection)
                    };
                    connectionMap.TlConnectionID = connectionMap.TlConnection.ID;
                    this.TlConnectionMap.Add(connectionMap);
                }
            }
            #endregion

            #region Create the Item's ModelFile
            // An existing model file is overwritten in place, and ModelFileID keeps its current
            // value. A new file is created only when this item has none. If the source has no
            // model file, any attached TlGraphicsFile is unlinked and the ID is cleared to empty.
            if (tool.TlGraphicsFile != null)
            {
                if (TlGraphicsFile == null)
                {
                    this.TlGraphicsFile = new TlGraphicsFile(tool.TlGraphicsFile);
                    this.ModelFileID = TlGraphicsFile.ID;
                }
                else
                {
                    // The graphics file is updated in place and ModelFileID is not reassigned
                    // here, so it keeps naming this same file.
                    this.TlGraphicsFile.CopyFrom(tool.TlGraphicsFile);
                }
            }
            else
            {
                this.TlGraphicsFile = null;
                this.ModelFileID = Guid.Empty;
            }
            #endregion

            #region ProfileDatas
            // Profile segments are replaced as a whole: the collection is cleared, then each
            // source segment is copied with ItemID set to this item's unchanged ID. For example,
            // five segments here and two in tool leave two segments, both with ItemID = this.ID.
            TlProfileDatas.Clear();
            if (tool.TlProfileDatas.Count > 0)
            {
                foreach (TlProfileData seg in tool.TlProfileDatas.Select(seg => new TlProfileData(seg) { ItemID = this.ID }))
                {
                    this.TlProfileDatas.Add(seg);
                }
            }
            #endregion

            #region Shared collection of gripper MDs
            // Gripper graphics follow the map's pattern. The collection is cleared every time, the
            // existing TlGraphicsFileCollectionID is reused when set and generated only when it is
            // Guid.Empty, and every new row gets that key plus its own copied graphics file.
            this.TlGraphicsFileCollection.Clear();
            if (tool.TlGraphicsFileCollection.Count > 0)
            {
                if (TlGraphicsFileCollectionID == Guid.Empty)
                {
                    TlGraphicsFileCollectionID = Guid.NewGuid();
                }

                foreach (TlGraphicsFileCollection graphicsEntry in tool.TlGraphicsFileCollection)
                {
                    TlGraphicsFileCollection graphicsFileCollection = new TlGraphicsFileCollection()
                    {
                        ID = TlGraphicsFileCollectionID,
                        TlGraphicsFile = new TlGraphicsFile(graphicsEntry.TlGraphicsFile)
                    };
                    graphicsFileCollection.TlGraphicsFileID = graphicsFileCollection.TlGraphicsFile.ID;
                    this.TlGraphicsFileCollection.Add(graphicsFileCollection);
                }
            }
            #endregion

            #endregion
        }

        /// <summary>
        /// Create TlAssemblyItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <returns></returns>
        public static TlAssemblyItem CreateTlAssemblyItem(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID)
        {
            // The parameterless constructor runs first, so all its defaults (including a random
            // ID) are in place; the initializer then overwrites the four non-nullable keys with
            // the given values, and that random ID is discarded. No related objects are created,
            // so MachineSideConnection stays unset even though MachineSideConnectionID holds a
            // value.
            return new TlAssemblyItem
            {
                ID = id,
                MachineSideConnectionID = machineSideConnectionID,
                WorkpieceSideConnectionMapID = workpieceSideConnectionMapID,
                TlGraphicsFileCollectionID = tlGraphicsFileCollectionID
            };
        }

        #region Primitive Properties

        /// <summary>
        /// This is the entity key. Unlike the other setters, this one reports a change only when
        /// the value actually differs, so assigning the same key raises no
        /// ReportPropertyChanging/ReportPropertyChanged pair.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Each string setter passes true to SetValidValue, which permits null. It reports a change
        /// on every assignment, even when the new value equals the old one; the same holds for
        /// every scalar setter except ID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String CatalogID
        {
            get
            {
                return this._CatalogID;
            }
            set
            {
                this.ReportPropertyChanging("CatalogID");
                this._CatalogID = StructuralObject.SetValidValue(value, true, "CatalogID");
                this.ReportPropertyChanged("CatalogID");
            }
        }
        private global::System.String _CatalogID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String GeometryFile
        {
            get
            {
                return this._GeometryFile;
            }
            set
            {
                this.ReportPropertyChanging("GeometryFile");
                this._GeometryFile = StructuralObject.SetValidValue(value, true, "GeometryFile");
                this.ReportPropertyChanged("GeometryFile");
            }
        }
        private global::System.String _GeometryFile;

        /// <summary>
        /// The type allows null, but each constructor and CopyFrom writes a concrete value; the
        /// metric constructor also passes its flag on to the machine-side connection's locator.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> IsMetric
        {
            get
            {
                return this._IsMetric;
            }
            set
            {
                this.ReportPropertyChanging("IsMetric");
                this._IsMetric = StructuralObject.SetValidValue(value, "IsMetric");
                this.ReportPropertyChanged("IsMetric");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsMetric;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Location
        {
            get
            {
                return this._Location;
            }
            set
            {
                this.ReportPropertyChanging("Location");
                this._Location = StructuralObject.SetValidValue(value, true, "Location");
                this.ReportPropertyChanged("Location");
            }
        }
        private global::System.String _Location;

        /// <summary>
        /// This property and the next two are lookup keys. The copy paths transfer only these ID
        /// values, not the related TlToolMaterial, TlToolType or TlManufacturer objects.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> TlToolMaterialID
        {
            get
            {
                return this._TlToolMaterialID;
            }
            set
            {
                this.ReportPropertyChanging("TlToolMaterialID");
                this._TlToolMaterialID = StructuralObject.SetValidValue(value, "TlToolMaterialID");
                this.ReportPropertyChanged("TlToolMaterialID");
            }
        }
        private global::System.Nullable<global::System.Guid> _TlToolMaterialID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> TlToolTypeID
        {
            get
            {
                return this._TlToolTypeID;
            }
            set
            {
                this.ReportPropertyChanging("TlToolTypeID");
                this._TlToolTypeID = StructuralObject.SetValidValue(value, "TlToolTypeID");
                this.ReportPropertyChanged("TlToolTypeID");
            }
        }
        private global::System.Nullable<global::System.Guid> _TlToolTypeID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> TlManufacturerID
        {
            get
            {
                return this._TlManufacturerID;
            }
            set
            {
                this.ReportPropertyChanging("TlManufacturerID");
                this._TlManufacturerID = StructuralObject.SetValidValue(value, "TlManufacturerID");
                this.ReportPropertyChanged("TlManufacturerID");
            }
        }
        private global::System.Nullable<global::System.Guid> _TlManufacturerID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// The constructors default this to 0 rather than null; the copy paths carry it across
        /// unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                this.ReportPropertyChanging("Quantity");
                this._Quantity = StructuralObject.SetValidValue(value, "Quantity");
                this.ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Nullable<global::System.Int32> _Quantity;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> ThruCoolant
        {
            get
            {
                return this._ThruCoolant;
            }
            set
            {
                this.ReportPropertyChanging("ThruCoolant");
                this._ThruCoolant = StructuralObject.SetValidValue(value, "ThruCoolant");
                this.ReportPropertyChanged("ThruCoolant");
            }
        }
        private global::System.Nullable<global::System.Boolean> _ThruCoolant;

        /// <summary>
        /// Every constructor and CopyFrom set this to true, so only a direct assignment makes it
        /// false or null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> IsCatalogItem
        {
            get
            {
                return this._IsCatalogItem;
            }
            set
            {
                this.ReportPropertyChanging("IsCatalogItem");
                this._IsCatalogItem = StructuralObject.SetValidValue(value, "IsCatalogItem");
                this.ReportPropertyChanged("IsCatalogItem");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsCatalogItem;

        /// <summary>
        /// The copy paths carry this and GaugeDiameter across unchanged, together with IsMetric,
        /// without converting units.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Double> GaugeLength
        {
            get
            {
                return this._GaugeLength;
            }
            set
            {
                this.ReportPropertyChanging("GaugeLength");
                this._GaugeLength = StructuralObject.SetValidValue(value, "GaugeLength");
                this.ReportPropertyChanged("GaugeLength");
            }
        }
        private global::System.Nullable<global::System.Double> _GaugeLength;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Double> GaugeDiameter
        {
            get
            {
                return this._GaugeDiameter;
            }
            set
            {
                this.ReportPropertyChanging("GaugeDiameter");
                this._GaugeDiameter = StructuralObject.SetValidValue(value, "GaugeDiameter");
                this.ReportPropertyChanged("GaugeDiameter");
            }
        }
        private global::System.Nullable<global::System.Double> _GaugeDiameter;

        /// <summary>
        /// Non-nullable, so a blank item holds Guid.Empty here. The metric constructor, the copy
        /// constructor and CopyFrom set it from MachineSideConnection.ID after linking the
        /// connection.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid MachineSideConnectionID
        {
            get
            {
                return this._MachineSideConnectionID;
            }
            set
            {
                this.ReportPropertyChanging("MachineSideConnectionID");
                this._MachineSideConnectionID = StructuralObject.SetValidValue(value, "MachineSideConnectionID");
                this.ReportPropertyChanged("MachineSideConnectionID");
            }
        }
        private global::System.Guid _MachineSideConnectionID;

        /// <summary>
        /// Not the key of a single row but a shared value: every TlConnectionMap row that the copy
        /// paths create gets it as its ID. Once set, CopyFrom keeps it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid WorkpieceSideConnectionMapID
        {
            get
            {
                return this._WorkpieceSideConnectionMapID;
            }
            set
            {
                this.ReportPropertyChanging("WorkpieceSideConnectionMapID");
                this._WorkpieceSideConnectionMapID = StructuralObject.SetValidValue(value, "WorkpieceSideConnectionMapID");
                this.ReportPropertyChanged("WorkpieceSideConnectionMapID");
            }
        }
        private global::System.Guid _WorkpieceSideConnectionMapID;

        /// <summary>
        /// Shared key for the gripper graphics rows: every TlGraphicsFileCollection row that the
        /// copy paths create gets it as its ID. CopyFrom keeps it once set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid TlGraphicsFileCollectionID
        {
            get
            {
                return this._TlGraphicsFileCollectionID;
            }
            set
            {
                this.ReportPropertyChanging("TlGraphicsFileCollectionID");
                this._TlGraphicsFileCollectionID = StructuralObject.SetValidValue(value, "TlGraphicsFileCollectionID");
                this.ReportPropertyChanged("TlGraphicsFileCollectionID");
            }
        }
        private global::System.Guid _TlGraphicsFileCollectionID;

        /// <summary>
        /// Guid.Empty, not null, is what the code here writes when there is no model file; when one
        /// is linked, this holds that TlGraphicsFile's ID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModelFileID
        {
            get
            {
                return this._ModelFileID;
            }
            set
            {
                this.ReportPropertyChanging("ModelFileID");
                this._ModelFileID = StructuralObject.SetValidValue(value, "ModelFileID");
                this.ReportPropertyChanged("ModelFileID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModelFileID;

        /// <summary>
        /// Defaults to 0.0, with IsProjectionAdjustmentEditable defaulting to false; both are
        /// carried across unchanged by the copy paths.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Double> MachineSideProjectionAdjustment
        {
            get
            {
                return this._MachineSideProjectionAdjustment;
            }
            set
            {
                this.ReportPropertyChanging("MachineSideProjectionAdjustment");
                this._MachineSideProjectionAdjustment = StructuralObject.SetValidValue(value, "MachineSideProjectionAdjustment");
                this.ReportPropertyChanged("MachineSideProjectionAdjustment");
            }
        }
        private global::System.Nullable<global::System.Double> _MachineSideProjectionAdjustment;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> IsProjectionAdjustmentEditable
        {
            get
            {
                return this._IsProjectionAdjustmentEditable;
            }
            set
            {
                this.ReportPropertyChanging("IsProjectionAdjustmentEditable");
                this._IsProjectionAdjustmentEditable = StructuralObject.SetValidValue(value, "IsProjectionAdjustmentEditable");
                this.ReportPropertyChanged("IsProjectionAdjustmentEditable");
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsProjectionAdjustmentEditable;


        #endregion

        #region Navigation Properties

        /// <summary>
        /// Collection navigation for the relationship FK_TlAssemblyComponent_3_0. The getter asks
        /// the RelationshipManager for the collection on each read, and the setter initializes it
        /// only when given a non-null value, so assigning null is ignored. XmlIgnore and SoapIgnore
        /// keep it out of XML and SOAP serialization, while DataMember keeps it in data-contract
        /// serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyComponent_3_0", "TlAssemblyComponent")]
        public EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_3_0", "TlAssemblyComponent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_3_0", "TlAssemblyComponent", value);
                }
            }
        }

        /// <summary>
        /// A second collection of the same TlAssemblyComponent type, tracked under the separate
        /// relationship FK_TlAssemblyComponent_4_0. Neither copy path reads or fills this
        /// collection or the one above.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyComponent_4_0", "TlAssemblyComponent")]
        public EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_4_0", "TlAssemblyComponent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssemblyComponent>("ToolDatabaseModel.FK_TlAssemblyComponent_4_0", "TlAssemblyComponent", value);
                }
            }
        }

        /// <summary>
        /// Reference navigation for FK_TlAssemblyItem_0_0. Reading returns the EntityReference's
        /// Value, which is null when nothing is linked, and writing sets that Value directly, so
        /// assigning null unlinks the connection. The constructors and CopyFrom set
        /// MachineSideConnectionID themselves after assigning this.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyItem_0_0", "TlConnection")]
        public TlConnection MachineSideConnection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlAssemblyItem_0_0", "TlConnection").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlAssemblyItem_0_0", "TlConnection").Value = value;
            }
        }

        /// <summary>
        /// Exposes the underlying EntityReference so callers can use members such as Load or
        /// EntityKey; Browsable(false) hides it from designers. The setter ignores null and
        /// otherwise initializes the relationship with the given reference.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlConnection> MachineSideConnectionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlAssemblyItem_0_0", "TlConnection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlConnection>("ToolDatabaseModel.FK_TlAssemblyItem_0_0", "TlConnection", value);
                }
            }
        }

        /// <summary>
        /// Same reference pattern as MachineSideConnection, for FK_TlAssemblyItem_1_0. The copy
        /// paths carry only TlManufacturerID, not this object.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyItem_1_0", "TlManufacturer")]
        public TlManufacturer TlManufacturer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlAssemblyItem_1_0", "TlManufacturer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlAssemblyItem_1_0", "TlManufacturer").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlManufacturer> TlManufacturerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlAssemblyItem_1_0", "TlManufacturer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlManufacturer>("ToolDatabaseModel.FK_TlAssemblyItem_1_0", "TlManufacturer", value);
                }
            }
        }

        /// <summary>
        /// Same reference pattern, for FK_TlAssemblyItem_2_0. Only TlToolTypeID is copied.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyItem_2_0", "TlToolType")]
        public TlToolType TlToolType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolType>("ToolDatabaseModel.FK_TlAssemblyItem_2_0", "TlToolType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolType>("ToolDatabaseModel.FK_TlAssemblyItem_2_0", "TlToolType").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlToolType> TlToolTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolType>("ToolDatabaseModel.FK_TlAssemblyItem_2_0", "TlToolType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolType>("ToolDatabaseModel.FK_TlAssemblyItem_2_0", "TlToolType", value);
                }
            }
        }

        /// <summary>
        /// Same reference pattern, for FK_TlAssemblyItem_3_0. Only TlToolMaterialID is copied.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyItem_3_0", "TlToolMaterial")]
        public TlToolMaterial TlToolMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlAssemblyItem_3_0", "TlToolMaterial").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlAssemblyItem_3_0", "TlToolMaterial").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlToolMaterial> TlToolMaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlAssemblyItem_3_0", "TlToolMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlAssemblyItem_3_0", "TlToolMaterial", value);
                }
            }
        }

        /// <summary>
        /// Model file navigation for FK_TlAssemblyItem_4_0. The copy paths set ModelFileID from it
        /// after linking a new file, and CopyFrom assigns null here when the source has none.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlAssemblyItem_4_0", "TlGraphicsFile")]
        public TlGraphicsFile TlGraphicsFile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlGraphicsFile>("ToolDatabaseModel.FK_TlAssemblyItem_4_0", "TlGraphicsFile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlGraphicsFile>("ToolDatabaseModel.FK_TlAssemblyItem_4_0", "TlGraphicsFile").Value = value;
            }
        }

        /// <summary>
        /// EntityReference access for the model file, with the same null-ignoring setter as the
        /// other reference properties.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlGraphicsFile> TlGraphicsFileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlGraphicsFile>("ToolDatabaseModel.FK_TlAssemblyItem_4_0", "TlGraphicsFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlGraphicsFile>("ToolDatabaseModel.FK_TlAssemblyItem_4_0", "TlGraphicsFile", value);
                }
            }
        }

        /// <summary>
        /// Profile segments of the item. The copy paths refill this collection with copies whose
        /// ItemID is set to this item's ID.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlProfileData_0_0", "TlProfileData")]
        public EntityCollection<global::ToolManager.Database.ToolDatabase.TlProfileData> TlProfileDatas
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlProfileData>("ToolDatabaseModel.FK_TlProfileData_0_0", "TlProfileData");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlProfileData>("ToolDatabaseModel.FK_TlProfileData_0_0", "TlProfileData", value);
                }
            }
        }

        /// <summary>
        /// Relations collection for FK_TlRelations_0_0. Neither the copy constructor nor CopyFrom
        /// copies it, so a new copy starts empty and CopyFrom leaves the target's existing rows as
        /// they are.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlRelations_0_0", "TlRelations")]
        public EntityCollection<global::ToolManager.Database.ToolDatabase.TlRelation> TlRelations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlRelation>("ToolDatabaseModel.FK_TlRelations_0_0", "TlRelations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlRelation>("ToolDatabaseModel.FK_TlRelations_0_0", "TlRelations", value);
                }
            }
        }

        /// <summary>
        /// Gripper graphics rows. Every row built by the copy paths uses TlGraphicsFileCollectionID
        /// as its ID and owns its own TlGraphicsFile.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlGraphicsFileCollection_1_0", "TlGraphicsFileCollection")]
        public EntityCollection<global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection> TlGraphicsFileCollection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection>("ToolDatabaseModel.FK_TlGraphicsFileCollection_1_0", "TlGraphicsFileCollection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlGraphicsFileCollection>("ToolDatabaseModel.FK_TlGraphicsFileCollection_1_0", "TlGraphicsFileCollection", value);
                }
            }
        }

        /// <summary>
        /// Workpiece-side connection rows. Every row built by the copy paths uses
        /// WorkpieceSideConnectionMapID as its ID and points at its own TlConnection through
        /// TlConnectionID.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlConnectionMap_1_0", "TlConnectionMap")]
        public EntityCollection<global::ToolManager.Database.ToolDatabase.TlConnectionMap> TlConnectionMap
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlConnectionMap>("ToolDatabaseModel.FK_TlConnectionMap_1_0", "TlConnectionMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlConnectionMap>("ToolDatabaseModel.FK_TlConnectionMap_1_0", "TlConnectionMap", value);
                }
            }
        }

        #endregion
    }

}
