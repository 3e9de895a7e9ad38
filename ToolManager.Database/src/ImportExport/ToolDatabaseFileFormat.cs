/*
 * Describes the import/export file format for tool database files, giving it a localized name, a
 * description and the single extension "tooldb".
 */
using MastercamExtensions.ImportExport;

using ToolManager.Database.Resources;

namespace ToolManager.Database.ImportExport
{
    public class ToolDatabaseFileFormat : FileFormatBase
    {
        public ToolDatabaseFileFormat()
        {
            Name = FileFormatStrings.ToolDatabaseFileName;
            Description = FileFormatStrings.ToolDatabaseFileDescription;
			Extensions.Add("tooldb");
        }
    }
}
