/*
 * Exception with a message and optional inner exception; the short constructor chains with a null
 * inner one.
 */
using System;

namespace ToolManager.Database.Errors;

public class ToolManagerException : Exception
{
    public ToolManagerException(string message) : this(message, null) { }

    public ToolManagerException(string message, Exception? innerException) : base(message, innerException) { }
}
