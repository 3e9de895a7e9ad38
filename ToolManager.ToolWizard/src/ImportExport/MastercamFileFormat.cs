/*
 * Describes the Mastercam file type for import and export, accepting MCAM, MCX and the pattern
 * MCX-*, with a name and description from resources and an empty default path.
 */
using MastercamExtensions.ImportExport;

namespace ToolManager.ToolWizard.ImportExport
{
    public class MastercamFileFormat : FileFormatBase
    {
        public MastercamFileFormat()
        {
            this.Name = FileImportExportStrings.FileImport_MCAM_Name;
            this.Description = FileImportExportStrings.FileImport_MCAM_Desc;
            Extensions.Add("MCAM");
            Extensions.Add("MCX");
            Extensions.Add("MCX-*");
            this.DefaultFilePath = string.Empty;
        }

    }
}
