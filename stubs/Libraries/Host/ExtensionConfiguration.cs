// Stand-in for the host CAD program's add-in SDK: the add-in's configuration as the host sets it.
namespace MastercamExtensions
{
    /// <summary>The licence level of the host that opened the add-in.</summary>
    public enum ExtensionLicenseType
    {
        None,
        MastercamDesignMill,
    }

    /// <summary>Configuration the host hands to the add-in.</summary>
    public static class ExtensionConfiguration
    {
        public static ExtensionLicenseType LicensingType { get; set; }
    }
}
