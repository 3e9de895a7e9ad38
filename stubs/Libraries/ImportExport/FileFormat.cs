// Stand-in for the host SDK's description of a file type for import and export.
namespace MastercamExtensions.ImportExport
{
    using System.Collections.Generic;

    /// <summary>A file type: its name, description and extensions.</summary>
    public interface IFileFormat
    {
        /// <summary>Gets the display name.</summary>
        string Name { get; }

        /// <summary>Gets the description shown in file filters.</summary>
        string Description { get; }

        /// <summary>Gets the extensions, without the dot.</summary>
        ICollection<string> Extensions { get; }

        /// <summary>Gets the folder a file dialog starts in.</summary>
        string DefaultFilePath { get; }
    }

    /// <summary>Base of the file types; subclasses fill the properties in their constructors.</summary>
    public abstract class FileFormatBase : IFileFormat
    {
        /// <inheritdoc />
        public string Name { get; protected set; }

        /// <inheritdoc />
        public string Description { get; protected set; }

        /// <inheritdoc />
        public ICollection<string> Extensions { get; } = new List<string>();

        /// <inheritdoc />
        public string DefaultFilePath { get; protected set; }
    }
}
