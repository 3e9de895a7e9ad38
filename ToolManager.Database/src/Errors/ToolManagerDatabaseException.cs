/*
 * Exception type for database-layer errors; the one-argument constructor passes a null inner
 * exception.
 */
using System;

namespace ToolManager.Database.Errors;

public class ToolManagerDatabaseException : Exception
{
    public ToolManagerDatabaseException(string message) : this(message, null) { }

    public ToolManagerDatabaseException(string message, Exception? innerException) : base(message, innerException) { }
}
