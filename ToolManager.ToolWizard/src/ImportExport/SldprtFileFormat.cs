/*
 * Describes the sldprt file type for import and export: a name and description from resources, the
 * lowercase extension sldprt, and an empty default path.
 */
using MastercamExtensions.ImportExport;

namespace ToolManager.ToolWizard.ImportExport
{
    public class SldprtFileFormat : FileFormatBase
    {
        public SldprtFileFormat()
        {
            Name = FileImportExportStrings.FileImport_Sldprt_Name;
            Description = FileImportExportStrings.FileImport_Sldprt_Desc;
            Extensions.Add("sldprt");
            DefaultFilePath = string.Empty;
        }
    }
}
