using MastercamExtensions.Localization;
using ToolManager.Database.Errors;

namespace ToolManager.Errors
{
    /// <summary>
    /// Jump to category for a specific error in the database. This allows the user to jump quickly to the spot where there is a problem, since the database can get very large.
    /// </summary>
    public enum DatabaseErrorCategory
    {
        /// <summary>
        /// Tool material can contain errors 
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDO))]
        EDO, // Material, Manufacturer, OperationGroup, ToolGrade, ToolCoolant

        /// <summary>
        /// Work materials and operations (lathe strings) can contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDL))]
        EDL, // WorkMaterial, OperationType, OperationStrings

        /// <summary>
        /// Files, categories, and lists can contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDA))]
        EDA, // Attributes, Lists, Categories

        /// <summary>
        /// Holders can contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDR))]
        EDR, // Holders

        /// <summary>
        /// Assemblies can contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDC))]
        EDC, // Assembly

        /// <summary>
        /// Cutting parameters can contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDF))]
        EDF, // Cutting parameters

        /// <summary>
        /// User-specific overriders contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDU))]
        EDU,

        /// <summary>
        /// Database can contain errors
        /// </summary>
        [LocalizedDescription(typeof(DatabaseErrorStrings), nameof(DatabaseErrorStrings.DatabaseErrorCategory_EDI))]
        EDI // Database
    }
}
