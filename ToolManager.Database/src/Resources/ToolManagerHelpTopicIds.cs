/*
 * Groups twelve integer help topic identifiers as named constants.
 */
namespace ToolManager.Database.Resources
{
    /// <summary>
    /// Because these are const fields, their values are copied into calling assemblies at compile
    /// time, so changing one means rebuilding those callers.
    /// </summary>
    public static class ToolManagerHelpTopicIds
    {
        public const int StartPage = 10690;
        public const int DocumentsWithGaf = 10695;
        public const int DatabaseExplorer = 10700;
        public const int PropertiesGrid = 10705;
        public const int AssemblyTree = 11300;
        public const int ToolWizard = 10715;
        public const int HolderWizard = 10720;
        public const int CoolantDialog = 10725;
        public const int SearchWindow = 11305;
        public const int ApplicationOptions = 10735;
        public const int SelectLayerDialog = 10745;
        public const int LatheCenterWizard = 11290;
    }
}
