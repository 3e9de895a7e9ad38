namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    /// <summary>
    /// Values of the native SQLite library.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// SQLite primary result codes, the values SQLiteException.ErrorCode carries, so the two
        /// can be compared.
        /// </summary>
        internal enum ResultCode
        {
            SQLITE_OK = 0,
            SQLITE_NOTFOUND = 12,
            SQLITE_MISMATCH = 20,
            SQLITE_NOTADB = 26
        }
    }
}
