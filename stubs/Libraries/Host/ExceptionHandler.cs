// Stand-in for the host CAD program's add-in SDK: its error reporting, which writes to the console.
namespace MastercamExtensions
{
    using System;

    /// <summary>Reports add-in errors to the host.</summary>
    public static class ExceptionHandler
    {
        /// <summary>Gets or sets a value indicating whether errors are shown to the user.</summary>
        public static bool DisplayErrorMessages { get; set; } = true;

        /// <summary>Reports an exception; never throws.</summary>
        public static void ReportException(string source, Exception exception)
        {
            Console.Error.WriteLine("{0}: {1}", source, exception);
        }
    }
}
