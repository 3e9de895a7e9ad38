/*
 * Schema of the user database (ToolManager.userdb): searches and their criteria, one table per
 * entity type of UserDatabase.csdl (table per type).
 */

CREATE TABLE "Searches" (
    "ID" uniqueidentifier NOT NULL,
    "Name" nvarchar,
    "DocumentType" int,
    "ModifiedDate" datetime,
    PRIMARY KEY ("ID")
);

CREATE TABLE "SearchCriteria" (
    "ID" uniqueidentifier NOT NULL,
    "SearchID" uniqueidentifier,
    "Field" nvarchar,
    "Value" nvarchar,
    "Condition" nvarchar,
    "DataType" nvarchar,
    PRIMARY KEY ("ID")
);

CREATE TABLE "DefaultSearches" (
    "ID" uniqueidentifier NOT NULL,
    "Position" int,
    PRIMARY KEY ("ID")
);

CREATE TABLE "RecentSearches" (
    "ID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ID")
);

CREATE TABLE "SavedSearches" (
    "ID" uniqueidentifier NOT NULL,
    "Position" int,
    PRIMARY KEY ("ID")
);
