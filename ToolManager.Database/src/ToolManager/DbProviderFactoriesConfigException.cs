/*
 * Exception type that wraps a message together with the inner exception that caused it.
 */
using System;

namespace ToolManager
{
    public class DbProviderFactoriesConfigException : Exception
    {
        public DbProviderFactoriesConfigException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
