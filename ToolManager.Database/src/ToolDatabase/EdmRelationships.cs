using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;
using ToolManager.Database;
using ToolManager.Database.ToolDatabase;

// Attribute mapping of the entity classes: Entity Framework reads the classes of this assembly as
// the object model of ToolDatabase.csdl and UserDatabase.csdl only when the assembly carries
// EdmSchema and one EdmRelationship per association that a navigation property names. Role names,
// end types and multiplicities match the associations of the two models.
//
// FK_TlAccessoryCollection_1_0/_2_0/_3_0, FK_TlGraphicsFileCollection_1_0/_2_0 and
// FK_TlConnectionMap_1_0 link an owner to the collection rows whose ID equals the owner's
// collection ID, which is not the owner's key. They are held as independent associations stored
// in an owner column of the collection table (ToolDatabase.msl), hence isForeignKey false.
[assembly: EdmSchema]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAccessoryCollection_0_0", "TlAccessory", RelationshipMultiplicity.One, typeof(TlAccessory), "TlAccessoryCollection", RelationshipMultiplicity.Many, typeof(TlAccessoryCollection), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAccessoryCollection_1_0", "TlAssembly", RelationshipMultiplicity.ZeroOrOne, typeof(TlAssembly), "TlAccessoryCollection", RelationshipMultiplicity.Many, typeof(TlAccessoryCollection), false)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAccessoryCollection_2_0", "TlHolder", RelationshipMultiplicity.ZeroOrOne, typeof(TlHolder), "TlAccessoryCollection", RelationshipMultiplicity.Many, typeof(TlAccessoryCollection), false)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAccessoryCollection_3_0", "TlTool", RelationshipMultiplicity.ZeroOrOne, typeof(TlTool), "TlAccessoryCollection", RelationshipMultiplicity.Many, typeof(TlAccessoryCollection), false)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyComponent_0_0", "TlMatrix4x4", RelationshipMultiplicity.ZeroOrOne, typeof(TlMatrix4x4), "TlAssemblyComponent", RelationshipMultiplicity.Many, typeof(TlAssemblyComponent), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyComponent_1_0", "TlMatrix4x4", RelationshipMultiplicity.ZeroOrOne, typeof(TlMatrix4x4), "TlAssemblyComponent", RelationshipMultiplicity.Many, typeof(TlAssemblyComponent), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyComponent_2_0", "TlMatrix4x4", RelationshipMultiplicity.ZeroOrOne, typeof(TlMatrix4x4), "TlAssemblyComponent", RelationshipMultiplicity.Many, typeof(TlAssemblyComponent), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyComponent_3_0", "TlAssemblyItem", RelationshipMultiplicity.One, typeof(TlAssemblyItem), "TlAssemblyComponent", RelationshipMultiplicity.Many, typeof(TlAssemblyComponent), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyComponent_4_0", "TlAssemblyItem", RelationshipMultiplicity.ZeroOrOne, typeof(TlAssemblyItem), "TlAssemblyComponent", RelationshipMultiplicity.Many, typeof(TlAssemblyComponent), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyComponent_5_0", "TlAssembly", RelationshipMultiplicity.One, typeof(TlAssembly), "TlAssemblyComponent", RelationshipMultiplicity.Many, typeof(TlAssemblyComponent), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyItem_0_0", "TlConnection", RelationshipMultiplicity.One, typeof(TlConnection), "TlAssemblyItem", RelationshipMultiplicity.Many, typeof(TlAssemblyItem), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyItem_1_0", "TlManufacturer", RelationshipMultiplicity.ZeroOrOne, typeof(TlManufacturer), "TlAssemblyItem", RelationshipMultiplicity.Many, typeof(TlAssemblyItem), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyItem_2_0", "TlToolType", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolType), "TlAssemblyItem", RelationshipMultiplicity.Many, typeof(TlAssemblyItem), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyItem_3_0", "TlToolMaterial", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolMaterial), "TlAssemblyItem", RelationshipMultiplicity.Many, typeof(TlAssemblyItem), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssemblyItem_4_0", "TlGraphicsFile", RelationshipMultiplicity.ZeroOrOne, typeof(TlGraphicsFile), "TlAssemblyItem", RelationshipMultiplicity.Many, typeof(TlAssemblyItem), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssembly_0_0", "TlTool", RelationshipMultiplicity.ZeroOrOne, typeof(TlTool), "TlAssembly", RelationshipMultiplicity.Many, typeof(TlAssembly), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlAssembly_1_0", "TlHolder", RelationshipMultiplicity.ZeroOrOne, typeof(TlHolder), "TlAssembly", RelationshipMultiplicity.Many, typeof(TlAssembly), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlConnectionMap_0_0", "TlConnection", RelationshipMultiplicity.One, typeof(TlConnection), "TlConnectionMap", RelationshipMultiplicity.Many, typeof(TlConnectionMap), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlConnectionMap_1_0", "TlAssemblyItem", RelationshipMultiplicity.ZeroOrOne, typeof(TlAssemblyItem), "TlConnectionMap", RelationshipMultiplicity.Many, typeof(TlConnectionMap), false)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlConnection_0_0", "TlLocator", RelationshipMultiplicity.One, typeof(TlLocator), "TlConnection", RelationshipMultiplicity.Many, typeof(TlConnection), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlCutParam_0_0", "TlWorkMaterial", RelationshipMultiplicity.ZeroOrOne, typeof(TlWorkMaterial), "TlCutParam", RelationshipMultiplicity.Many, typeof(TlCutParam), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlCutParam_1_0", "TlManufacturer", RelationshipMultiplicity.ZeroOrOne, typeof(TlManufacturer), "TlCutParam", RelationshipMultiplicity.Many, typeof(TlCutParam), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlCutParam_2_0", "TlOpType", RelationshipMultiplicity.ZeroOrOne, typeof(TlOpType), "TlCutParam", RelationshipMultiplicity.Many, typeof(TlCutParam), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlCutParam_3_0", "TlToolType", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolType), "TlCutParam", RelationshipMultiplicity.Many, typeof(TlCutParam), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlCutParam_4_0", "TlToolGrade", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolGrade), "TlCutParam", RelationshipMultiplicity.Many, typeof(TlCutParam), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlGraphicsFileCollection_0_0", "TlGraphicsFile", RelationshipMultiplicity.One, typeof(TlGraphicsFile), "TlGraphicsFileCollection", RelationshipMultiplicity.Many, typeof(TlGraphicsFileCollection), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlGraphicsFileCollection_1_0", "TlAssemblyItem", RelationshipMultiplicity.ZeroOrOne, typeof(TlAssemblyItem), "TlGraphicsFileCollection", RelationshipMultiplicity.Many, typeof(TlGraphicsFileCollection), false)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlGraphicsFileCollection_2_0", "TlAssembly", RelationshipMultiplicity.ZeroOrOne, typeof(TlAssembly), "TlGraphicsFileCollection", RelationshipMultiplicity.Many, typeof(TlGraphicsFileCollection), false)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlHolderLatheLiveCenter_0_0", "TlHolderLathe", RelationshipMultiplicity.One, typeof(TlHolderLathe), "TlHolderLatheLiveCenter", RelationshipMultiplicity.ZeroOrOne, typeof(TlHolderLatheLiveCenter), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlHolemakingOpParams_0_0", "TlOpParams", RelationshipMultiplicity.One, typeof(TlOpParams), "TlHolemakingOpParams", RelationshipMultiplicity.ZeroOrOne, typeof(TlHolemakingOpParams), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlMillingOpParams_0_0", "TlOpParams", RelationshipMultiplicity.One, typeof(TlOpParams), "TlMillingOpParams", RelationshipMultiplicity.ZeroOrOne, typeof(TlMillingOpParams), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlOpParams_0_0", "TlCoolant", RelationshipMultiplicity.ZeroOrOne, typeof(TlCoolant), "TlOpParams", RelationshipMultiplicity.Many, typeof(TlOpParams), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlOpType_0_0", "TlOpGroup", RelationshipMultiplicity.ZeroOrOne, typeof(TlOpGroup), "TlOpType", RelationshipMultiplicity.Many, typeof(TlOpType), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlProfileData_0_0", "TlAssemblyItem", RelationshipMultiplicity.One, typeof(TlAssemblyItem), "TlProfileData", RelationshipMultiplicity.Many, typeof(TlProfileData), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlRelations_0_0", "TlAssemblyItem", RelationshipMultiplicity.One, typeof(TlAssemblyItem), "TlRelations", RelationshipMultiplicity.Many, typeof(TlRelation), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolBarrelMill_0_0", "TlToolMill", RelationshipMultiplicity.One, typeof(TlToolMill), "TlToolBarrelMill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolBarrelMill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolBoring_0_0", "TlToolDrill", RelationshipMultiplicity.One, typeof(TlToolDrill), "TlToolBoring", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolBoring), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolCenterDrill_0_0", "TlToolDrill", RelationshipMultiplicity.One, typeof(TlToolDrill), "TlToolCenterDrill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolCenterDrill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolCounterBore_0_0", "TlToolDrill", RelationshipMultiplicity.One, typeof(TlToolDrill), "TlToolCounterBore", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolCounterBore), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolDrill_0_0", "TlToolMill", RelationshipMultiplicity.One, typeof(TlToolMill), "TlToolDrill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolDrill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolEndmill_0_0", "TlToolMill", RelationshipMultiplicity.One, typeof(TlToolMill), "TlToolEndmill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolEndmill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolFeedMill_0_0", "TlToolMill", RelationshipMultiplicity.One, typeof(TlToolMill), "TlToolFeedMill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolFeedMill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolGrade_0_0", "TlManufacturer", RelationshipMultiplicity.ZeroOrOne, typeof(TlManufacturer), "TlToolGrade", RelationshipMultiplicity.Many, typeof(TlToolGrade), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolMaterial_0_0", "TlMaterial", RelationshipMultiplicity.One, typeof(TlMaterial), "TlToolMaterial", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolMaterial), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolMill_0_0", "TlOpParams", RelationshipMultiplicity.ZeroOrOne, typeof(TlOpParams), "TlToolMill", RelationshipMultiplicity.Many, typeof(TlToolMill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolMill_1_0", "TlToolGrade", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolGrade), "TlToolMill", RelationshipMultiplicity.Many, typeof(TlToolMill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolMill_2_0", "TlTool", RelationshipMultiplicity.One, typeof(TlTool), "TlToolMill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolMill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolReamer_0_0", "TlToolMill", RelationshipMultiplicity.One, typeof(TlToolMill), "TlToolReamer", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolReamer), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolSlotMill_0_0", "TlToolEndmill", RelationshipMultiplicity.One, typeof(TlToolEndmill), "TlToolSlotMill", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolSlotMill), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolThreading_0_0", "TlToolMill", RelationshipMultiplicity.One, typeof(TlToolMill), "TlToolThreading", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolThreading), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlToolType_0_0", "TlToolGroup", RelationshipMultiplicity.ZeroOrOne, typeof(TlToolGroup), "TlToolType", RelationshipMultiplicity.Many, typeof(TlToolType), true)]
[assembly: EdmRelationship("ToolDatabaseModel", "FK_TlWorkMaterial_0_0", "TlMaterial", RelationshipMultiplicity.One, typeof(TlMaterial), "TlWorkMaterial", RelationshipMultiplicity.ZeroOrOne, typeof(TlWorkMaterial), true)]
[assembly: EdmRelationship("ToolManagerUserModel", "FK_DefaultSearches_0", "Search", RelationshipMultiplicity.One, typeof(Search), "DefaultSearch", RelationshipMultiplicity.ZeroOrOne, typeof(DefaultSearch), true)]
[assembly: EdmRelationship("ToolManagerUserModel", "FK_RecentSearches_0", "Searches", RelationshipMultiplicity.One, typeof(Search), "RecentSearches", RelationshipMultiplicity.ZeroOrOne, typeof(RecentSearch), true)]
[assembly: EdmRelationship("ToolManagerUserModel", "FK_SavedSearches_0", "Searches", RelationshipMultiplicity.One, typeof(Search), "SavedSearches", RelationshipMultiplicity.ZeroOrOne, typeof(SavedSearch), true)]
[assembly: EdmRelationship("ToolManagerUserModel", "FK_SearchCriteria_0", "Searches", RelationshipMultiplicity.ZeroOrOne, typeof(Search), "SearchCriteria", RelationshipMultiplicity.Many, typeof(SearchCriteria), true)]
