// Stand-in for the host SDK's file-import interfaces.
namespace MastercamExtensions.ImportExport
{
    using System;
    using System.IO;

    /// <summary>Supplies the options of an import or export.</summary>
    public interface IImportExportOptionProvider
    {
    }

    /// <summary>Reads a file of one format into an object.</summary>
    public interface IFileImporter
    {
        /// <summary>Gets the type of the object an import returns.</summary>
        Type ImportType { get; }

        /// <summary>Gets the format this importer reads.</summary>
        IFileFormat FileFormat { get; }

        /// <summary>Imports the file at the path.</summary>
        object Import(string filePath, IImportExportOptionProvider optionProvider);

        /// <summary>Imports from the stream.</summary>
        object Import(Stream inputStream, IImportExportOptionProvider optionProvider);
    }
}
