/*
 * Schema of a tool database file (project library, defaults, catalog and user catalog).
 * One table per entity type of ToolDatabase.csdl (table per type): a derived type's table holds
 * the ID of the base row and the columns the type declares. Guids are stored as 16-byte blobs,
 * as System.Data.SQLite writes them. The owner columns of TlAccessoryCollection,
 * TlGraphicsFileCollection and TlConnectionMap hold the ID of the item or assembly whose
 * collection the row belongs to (see ToolDatabase.msl).
 * The undo tables and triggers are made by the program when a file is opened as a project.
 */

CREATE TABLE "_Header" (
    "id" uniqueidentifier NOT NULL,
    "version" int,
    "DataVersion" int,
    PRIMARY KEY ("id")
);

CREATE TABLE "_UpdateLog" (
    "Update" int NOT NULL,
    "Date" nvarchar,
    "PreviousSchemaVersion" int,
    "PreviousDataVersion" int,
    "NewSchemaVersion" int,
    "NewDataVersion" int,
    "MCMajorVersion" int,
    "MCMinorVersion" int,
    PRIMARY KEY ("Update")
);

CREATE TABLE "TlAccessoryCollection" (
    "ID" uniqueidentifier NOT NULL,
    "TlAccessoryID" uniqueidentifier NOT NULL,
    "TlAssemblyID" uniqueidentifier,
    "TlHolderID" uniqueidentifier,
    "TlToolID" uniqueidentifier,
    PRIMARY KEY ("ID", "TlAccessoryID")
);

CREATE TABLE "TlAssembly" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    "MainHolder" uniqueidentifier,
    "MainTool" uniqueidentifier,
    "ToolNumber" int,
    "MachineGroup" int,
    "RelationshipHierarchyXML" nvarchar,
    "DiameterOffsetNum" int,
    "LengthOffsetNum" int,
    "MaxRamp" real,
    "IsMetric" bit,
    "TlGraphicsFileCollectionID" uniqueidentifier NOT NULL,
    "TlAccessoryCollectionID" uniqueidentifier NOT NULL,
    "ExternalId" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlAssemblyComponent" (
    "TlAssemblyID" uniqueidentifier NOT NULL,
    "TlAssemblyItemID" uniqueidentifier NOT NULL,
    "ParentID" uniqueidentifier,
    "MTransformID" uniqueidentifier,
    "UTransformID" uniqueidentifier,
    "CTransformID" uniqueidentifier,
    "CScalar" real,
    PRIMARY KEY ("TlAssemblyID", "TlAssemblyItemID")
);

CREATE TABLE "TlAssemblyItem" (
    "ID" uniqueidentifier NOT NULL,
    "CatalogID" nvarchar,
    "GeometryFile" nvarchar,
    "IsMetric" bit,
    "Location" nvarchar,
    "TlToolMaterialID" uniqueidentifier,
    "TlToolTypeID" uniqueidentifier,
    "TlManufacturerID" uniqueidentifier,
    "Name" nvarchar,
    "Description" nvarchar,
    "Quantity" int,
    "ThruCoolant" bit,
    "IsCatalogItem" bit,
    "GaugeLength" real,
    "GaugeDiameter" real,
    "MachineSideConnectionID" uniqueidentifier NOT NULL,
    "WorkpieceSideConnectionMapID" uniqueidentifier NOT NULL,
    "TlGraphicsFileCollectionID" uniqueidentifier NOT NULL,
    "ModelFileID" uniqueidentifier,
    "MachineSideProjectionAdjustment" real,
    "IsProjectionAdjustmentEditable" bit,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlConnection" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Type" nvarchar,
    "Size" nvarchar,
    "LocatorID" uniqueidentifier NOT NULL,
    "IsRound" bit,
    "Thickness" real,
    "Width" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlConnectionMap" (
    "ID" uniqueidentifier NOT NULL,
    "TlConnectionID" uniqueidentifier NOT NULL,
    "TlAssemblyItemID" uniqueidentifier,
    PRIMARY KEY ("ID", "TlConnectionID")
);

CREATE TABLE "TlCoolant" (
    "ID" uniqueidentifier NOT NULL,
    "OldStyle" int,
    "Flood" int,
    "FloodPos" int,
    "Mist" int,
    "MistPos" int,
    "Tool" int,
    "ToolPos" int,
    "Custom1" int,
    "Custom1Pos" int,
    "Custom2" int,
    "Custom2Pos" int,
    "Custom3" int,
    "Custom3Pos" int,
    "Custom4" int,
    "Custom4Pos" int,
    "Custom5" int,
    "Custom5Pos" int,
    "Custom6" int,
    "Custom6Pos" int,
    "Custom7" int,
    "Custom7Pos" int,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlCutParam" (
    "ID" uniqueidentifier NOT NULL,
    "TlToolGradeID" uniqueidentifier,
    "TlToolTypeID" uniqueidentifier,
    "TlOpTypeID" uniqueidentifier,
    "TlManufacturerID" uniqueidentifier,
    "Name" nvarchar,
    "Description" nvarchar,
    "MinDiameter" real,
    "MaxDiameter" real,
    "CutSpeed" real,
    "FPT" real,
    "SurfaceFinish" real,
    "RoughRadialDoC" real,
    "RoughAxialDoC" real,
    "FinishRadialDoC" real,
    "FinishAxialDoC" real,
    "ToolLifeLinear" real,
    "ToolLifeMinutes" real,
    "IsMetric" bit,
    "TlCutQuality" int,
    "TlWorkMaterialID" uniqueidentifier,
    "TlCutSource" int,
    "IsProven" bit,
    "TlFeedFactor" int,
    "MinFPT" real,
    "MaxFPT" real,
    "MinCutSpeed" real,
    "MaxCutSpeed" real,
    "MachineName" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlGraphicsFile" (
    "ID" uniqueidentifier NOT NULL,
    "FileDataSize" int,
    "FileData" blob,
    "FileFormat" int,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlGraphicsFileCollection" (
    "ID" uniqueidentifier NOT NULL,
    "TlGraphicsFileID" uniqueidentifier NOT NULL,
    "TlAssemblyItemID" uniqueidentifier,
    "TlAssemblyID" uniqueidentifier,
    PRIMARY KEY ("ID", "TlGraphicsFileID")
);

CREATE TABLE "TlLocator" (
    "ID" uniqueidentifier NOT NULL,
    "IsMetric" bit,
    "r00" real,
    "r01" real,
    "r02" real,
    "r10" real,
    "r11" real,
    "r12" real,
    "r20" real,
    "r21" real,
    "r22" real,
    "t0" real,
    "t1" real,
    "t2" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlManufacturer" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlMaterial" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlMatrix4x4" (
    "ID" uniqueidentifier NOT NULL,
    "m00" real,
    "m01" real,
    "m02" real,
    "m03" real,
    "m10" real,
    "m11" real,
    "m12" real,
    "m13" real,
    "m20" real,
    "m21" real,
    "m22" real,
    "m23" real,
    "m30" real,
    "m31" real,
    "m32" real,
    "m33" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlOpGroup" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    "ImagePath" nvarchar,
    "Image" blob,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlOpParams" (
    "ID" uniqueidentifier NOT NULL,
    "MaterialSFMAdjust" real,
    "MaterialFPTAdjust" real,
    "FeedRate" real,
    "RetractRate" real,
    "SpindleSpeed" int,
    "PlungeRate" real,
    "TlCoolantID" uniqueidentifier,
    "IsMetric" bit,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlOpType" (
    "ID" uniqueidentifier NOT NULL,
    "TlOpGroupID" uniqueidentifier,
    "Name" nvarchar,
    "Description" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlProfileData" (
    "ItemID" uniqueidentifier NOT NULL,
    "Segment" int NOT NULL,
    "Type" int,
    "Color" int,
    "x0" real,
    "y0" real,
    "x1" real,
    "y1" real,
    "radius" real,
    "StartAngle" real,
    "SweepAngle" real,
    PRIMARY KEY ("ItemID", "Segment")
);

CREATE TABLE "TlRelations" (
    "ParentID" uniqueidentifier NOT NULL,
    "ChildID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ParentID", "ChildID")
);

CREATE TABLE "TlToolGrade" (
    "ID" uniqueidentifier NOT NULL,
    "ManufacturerID" uniqueidentifier,
    "Name" nvarchar,
    "Description" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolGroup" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    "ImagePath" nvarchar,
    "Image" blob,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolType" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "Description" nvarchar,
    "ImagePath" nvarchar,
    "Image" blob,
    "TlToolGroupID" uniqueidentifier,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlAccessory" (
    "ID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlHolder" (
    "ID" uniqueidentifier NOT NULL,
    "LibraryName" nvarchar,
    "HolderType" int,
    "UpperConnectionType" int,
    "UpperConnectionSize" nvarchar,
    "LowerConnectionType" int,
    "LowerConnectionSize" nvarchar,
    "CustomDisplayType" int,
    "TlAccessoryCollectionID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlHolderLathe" (
    "ID" uniqueidentifier NOT NULL,
    "Class" nvarchar,
    "Version" int,
    "Tag" nvarchar,
    "AnsiShapeCode" nvarchar,
    "Type" int,
    "InsertShapes" nvarchar,
    "Length" real,
    "Width" real,
    "ShankWidth" real,
    "ShankHeight" real,
    "HeadLength" real,
    "HeadWidth" real,
    "ChamferWidth" real,
    "ChamferHeight" real,
    "EndCuttingEdgeAngle" real,
    "SideCuttingEdgeAngle" real,
    "RoundShank" bit,
    "LeftHandTool" bit,
    "IsCustom" bit,
    "VerticallyMountedTool" bit,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlHolemakingOpParams" (
    "ID" uniqueidentifier NOT NULL,
    "CannedCycleType" int,
    "Peck1" real,
    "Peck2" real,
    "PeckClear" real,
    "ChipBreak" real,
    "Dwell" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlMillingOpParams" (
    "ID" uniqueidentifier NOT NULL,
    "IsRough" bit,
    "IsFinish" bit,
    "StepoverRoughXY" real,
    "StepoverRoughZ" real,
    "StepoverFinishXY" real,
    "StepoverFinishZ" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlTool" (
    "ID" uniqueidentifier NOT NULL,
    "OpToolInfo" blob,
    "ToolNumber" int,
    "ToolStation" int,
    "IsCustom" bit,
    "CustomDisplayType" int,
    "TlAccessoryCollectionID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolMaterial" (
    "ID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlWorkMaterial" (
    "ID" uniqueidentifier NOT NULL,
    "ISOGroup" int,
    "Density" real,
    "HardnessUnit" int,
    "HardnessValue" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlHolderLatheLiveCenter" (
    "ID" uniqueidentifier NOT NULL,
    "PointStyle" int,
    "CompressionLength" real,
    "MaxWorkpieceWeight" real,
    "MaxRPM" int,
    "TaperStyle" int,
    "TaperSize" real,
    "ToolNumber" int NOT NULL DEFAULT 0,
    "ToolOffsetNumber" int NOT NULL DEFAULT 0,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolMill" (
    "ID" uniqueidentifier NOT NULL,
    "MCToolType" int,
    "DiameterOffsetNum" int,
    "LengthOffsetNum" int,
    "OverallLength" real,
    "ShoulderLength" real,
    "CuttingDepth" real,
    "OverallDiameter" real,
    "ArborDiameter" real,
    "ShoulderDiameter" real,
    "TlShankType" int,
    "TaperLength" real,
    "NeckDiameter" real,
    "FluteCount" int,
    "TlSpindleDir" int,
    "TlHelixType" int,
    "HelixAngle" real,
    "RequiredPilotDiameter" real,
    "IsVariablePitch" bit,
    "IsScalable" bit,
    "MfgToolCode" nvarchar,
    "Chuck" nvarchar,
    "ToolFileName" nvarchar,
    "TlGradeID" uniqueidentifier,
    "TlOpParamsID" uniqueidentifier,
    "IsAcceleratedFinishing" bit,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolBarrelMill" (
    "ID" uniqueidentifier NOT NULL,
    "BarrelLength" real,
    "PrimaryCornerRadius" real,
    "ProfileRadius" real,
    "UpperRadius" real,
    "TaperAngle" real,
    "TipDiameter" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolDrill" (
    "ID" uniqueidentifier NOT NULL,
    "TipAngle" real,
    "ShoulderAngle" real,
    "CornerRadius" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolEndmill" (
    "ID" uniqueidentifier NOT NULL,
    "TipDiameter" real,
    "TaperAngle" real,
    "TlRadiusType" int,
    "CornerRadius" real,
    "ChamferLength" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolFeedMill" (
    "ID" uniqueidentifier NOT NULL,
    "TipDiameter" real,
    "LowerRadius" real,
    "UpperRadius" real,
    "LowerTaperAngle" real,
    "UpperTaperAngle" real,
    "ReliefTaperAngle" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolReamer" (
    "ID" uniqueidentifier NOT NULL,
    "TipAngle" real,
    "ChamferLength" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolThreading" (
    "ID" uniqueidentifier NOT NULL,
    "TipDiameter" real,
    "TipAngle" real,
    "TlRadiusType" int,
    "CornerRadius" real,
    "ThreadPitch" real,
    "TlThreadShape" int,
    "RootDiameter" real,
    "ThreadAngle" real,
    "NStarts" int,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolBoring" (
    "ID" uniqueidentifier NOT NULL,
    "TlRadiusType" int,
    "TaperAngle" real,
    "Shift" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolCenterDrill" (
    "ID" uniqueidentifier NOT NULL,
    "DrillLength" real,
    "DrillDiameter" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolCounterBore" (
    "ID" uniqueidentifier NOT NULL,
    "PilotLength" real,
    "PilotDiameter" real,
    PRIMARY KEY ("ID")
);

CREATE TABLE "TlToolSlotMill" (
    "ID" uniqueidentifier NOT NULL,
    "SecondaryRadiusType" int,
    "SecondaryCornerRadius" real,
    "SecondaryChamferDistance" real,
    "SecondaryChamferAngle" real,
    PRIMARY KEY ("ID")
);

/* The schema version (32) and data version (0) DatabaseConnectionManager checks. */
INSERT INTO "_Header" ("id", "version", "DataVersion") VALUES (X'156BFAE1D9B22E4596DDAD8340C97E3A', 32, 0);
