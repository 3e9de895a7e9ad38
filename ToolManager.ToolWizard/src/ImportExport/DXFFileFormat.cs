/*
 * Describes the DXF file type for import and export: a name and description from resources, the
 * extension DXF, and an empty default path.
 */
using MastercamExtensions.ImportExport;

namespace ToolManager.ToolWizard.ImportExport
{
    public class DXFFileFormat : FileFormatBase
    {
        public DXFFileFormat()
        {
            this.Name = FileImportExportStrings.FileImport_DXF_Name;
            this.Description = FileImportExportStrings.FileImport_DXF_Desc;
            Extensions.Add("DXF");
            this.DefaultFilePath = string.Empty;
        }
    }
}
