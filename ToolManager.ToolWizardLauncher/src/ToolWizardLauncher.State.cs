namespace ToolManager.ToolWizardLauncher
{
    /// <summary>
    /// The launcher's state: how the host opened it, and what it reports back.
    /// </summary>
    public partial class ToolWizardLauncher
    {
        /// <summary>
        /// When true, every assembly request is served from this extension's folder.
        /// </summary>
        private static bool useDevLocation = false;

        private static bool openFailed;

        /// <summary>
        /// The result the launcher reports to the host's native side.
        /// </summary>
        public enum OpenResult
        {
            Fail,
            Success,
        }

        private static void setOpenFailed(bool failed)
        {
            openFailed = failed;
        }
    }
}
