namespace AppFacade.ToolManagerSvc
{
    using System;
    using MastercamExtensions;

    /// <summary>
    /// The program's start: creates the program's classes, connects them, and serves the host's jobs.
    /// </summary>
    public class ApplicationServer
    {
        private readonly Action stateChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationServer"/> class.
        /// </summary>
        /// <param name="licenseType">The licence level the host opened the add-in with.</param>
        /// <param name="stateChanged">Called once the server is up.</param>
        public ApplicationServer(ExtensionLicenseType licenseType, Action stateChanged)
        {
            this.LicenseType = licenseType;
            this.stateChanged = stateChanged;
        }

        /// <summary>Gets the licence level the host opened the add-in with.</summary>
        public ExtensionLicenseType LicenseType { get; }

        /// <summary>
        /// Creates and connects the program's classes, then reports that the server is up.
        /// </summary>
        public void Start()
        {
            this.stateChanged?.Invoke();
        }
    }
}
