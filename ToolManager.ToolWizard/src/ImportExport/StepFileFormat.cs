/*
 * Describes the STEP file type for import and export, accepting both the STP and STEP extensions,
 * with a name and description from resources and an empty default path.
 */
using MastercamExtensions.ImportExport;

namespace ToolManager.ToolWizard.ImportExport
{
    public class StepFileFormat : FileFormatBase
    {
        public StepFileFormat()
        {
            this.Name = FileImportExportStrings.FileImport_STEP_Name;
            this.Description = FileImportExportStrings.FileImport_STEP_Desc;
            Extensions.Add("STP");
            Extensions.Add("STEP");
            this.DefaultFilePath = string.Empty;
        }
    }
}
