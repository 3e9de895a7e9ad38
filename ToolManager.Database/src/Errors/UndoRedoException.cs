/*
 * Exception with a message and optional inner exception; the short constructor chains with a null
 * inner one.
 */
using System;

namespace ToolManager.Database.Errors;

public class UndoRedoException : Exception
{
    public UndoRedoException(string message) : this(message, null) { }

    public UndoRedoException(string message, Exception? innerException) : base(message, innerException) { }
}
