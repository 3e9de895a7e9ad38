using MastercamExtensions.Localization;
using ToolManager.Database.Errors;
using ToolManager.Database.Resources;

namespace ToolManager.Errors
{
    /// <summary>
    /// Error codes for database error messages for island data.
    /// These are a combination of the SQLite error codes (only the useful ones) and specific tests designed to ensure valid data is being saved.
    /// </summary>
    public enum DatabaseEntityErrorCode
    {
        #region SQLite Error Codes

        /// <summary>
        /// Generic database error. This means there was an SQL syntax error, or a type mismatch in the SQL, etc.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Error))]
        SQLite_Error = 1,

        /// <summary>
        /// An internal logic error in SQLite.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Internal))]
        SQLite_Internal = 2,

        /// <summary>
        /// Access permission denied.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Perm))]
        SQLite_Perm = 3,

        /// <summary>
        /// Callback routine requested an abort.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Abort))]
        SQLite_Abort = 4,

        /// <summary>
        /// The D/B file is busy. You are trying to change it while someone else is making changes.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Busy))]
        SQLite_Busy = 5,

        /// <summary>
        /// A table in the database is locked.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Locked))]
        SQLite_Locked = 6,

        /// <summary>
        /// A malloc() failed.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_NoMem))]
        SQLite_NoMem = 7,

        /// <summary>
        /// Attempt to write a read only database.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_ReadOnly))]
        SQLite_ReadOnly = 8,

        /// <summary>
        /// Operation terminated by sqlite3_interrupt().
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Interrupt))]
        SQLite_Interrupt = 9,

        /// <summary>
        /// Some kind of disk I/O error occured.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_IOErr))]
        SQLite_IOErr = 10,

        /// <summary>
        /// The D/B file is corrupted. The database file can be restored from a backup, otherwise you will need to delete it and re-make it.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Corrupt))]
        SQLite_Corrupt = 11,

        /// <summary>
        /// Database not found.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_NotFound))]
        SQLite_NotFound = 12,

        /// <summary>
        /// Could not insert because the database is full.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Full))]
        SQLite_Full = 13,

        /// <summary>
        /// Unable to open the database file. This could happen if you do not have the correct permissions on the DB file/folder.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_CantOpen))]
        SQLite_CantOpen = 14,

        /// <summary>
        /// Database lock protocol error.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Protocol))]
        SQLite_Protocol = 15,

        /// <summary>
        /// Database is empty.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Empty))]
        SQLite_Empty = 16,

        /// <summary>
        /// The database schema changed.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Schema))]
        SQLite_Schema = 17,

        /// <summary>
        /// Too much data for one row for one table.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_TooBig))]
        SQLite_TooBig = 18,

        /// <summary>
        /// Abort due to constraint violation.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Constraint))]
        SQLite_Constraint = 19,

        /// <summary>
        /// Data type mismatch
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Mismatch))]
        SQLite_Mismatch = 20,

        /// <summary>
        /// Library used incorrectly.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Misuse))]
        SQLite_Misuse = 21,

        /// <summary>
        /// Uses OS features not supported on host.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_NOLFS))]
        SQLite_NOLFS = 22,

        /// <summary>
        /// Authorization denied.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Auth))]
        SQLite_Auth = 23,

        /// <summary>
        /// Auxiliary database format error.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Format))]
        SQLite_Format = 24,

        /// <summary>
        /// Bad parameter or other API misuse.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_Range))]
        SQLite_Range = 25,

        /// <summary>
        /// The database file is not valid.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.SQLite_NotADatabase))]
        SQLite_NotADatabase = 26,
        #endregion
        #region Specific Checks and Errors

        #region Database Version Errors

        /// <summary>
        /// The version of the database being used is newer than the one this library was built for. The user must upgrade this application if they want to open this file.
        /// </summary>
        [LocalizedDescription(typeof(ApplicationStrings), nameof(ApplicationStrings.DbVersionNewerErr))]
        Database_NewerVersion = 27,

        /// <summary>
        /// There is a version mismatch. This should not happen; this indicates the wrong version of the database is being used.
        /// </summary>
        [LocalizedDescription(typeof(ApplicationStrings), nameof(ApplicationStrings.DbVersionErr))]
        Database_VersionError = 28,

        /// <summary>
        /// There is no database available. The database is completely null.
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Database_NoDatabase))]
        Databae_NoDatababase = 29,
        #endregion

        /// <summary>
        /// General error in which the error occurred but the exact cause could not be determined
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.General_Error))]
        General_Error = 99,

        /// <summary>
        /// Base invalid tool error
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.InvalidTool_Base))]
        InvalidTool_Base = 100,

        #endregion

        #region Tool Manager

        /// <summary>
        /// Tool material is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_ToolMaterial))]
        ToolMaterial = 500,

        /// <summary>
        /// Tool manufacturer is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_Manufacturer))]
        Manufacturer = 600,

        /// <summary>
        /// Operation Group is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_OperationGroup))]
        OperationGroup = 700,

        /// <summary>
        /// Tool grade is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_ToolGrade))]
        ToolGrade = 800,

        /// <summary>
        /// Tool coolanting is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_ToolCoolant))]
        ToolCoolant = 900,



        /// <summary>
        /// Tool is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_Tool))]
        Tool = 6000,

        /// <summary>
        /// Holder is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_Holder))]
        Holder = 7000,

        /// <summary>
        /// Holder for lathe parts is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_HolderLathe))]
        HolderLathe = 7500,

        /// <summary>
        /// Work material is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_WorkMaterial))]
        WorkMaterial = 8000,

        /// <summary>
        /// Operation type is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_OperationType))]
        OperationType = 9000,

        /// <summary>
        /// Cutting parameters are having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_CutParam))]
        CutParam = 10000,

        /// <summary>
        /// Assembly is having a problem
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.Category_Assembly))]
        Assembly = 20000,

        #endregion
    }
}
