/*
 * Keeps a per-user, per-document-type undo and redo history in a SQLite database. It installs
 * triggers that, for inserts, updates and deletes on the listed tables, write the SQL statement
 * reversing the change into an undo log row stamped with the current transaction number. The
 * constructor creates the log tables and triggers and registers the user. StartInterval raises the
 * transaction number, EndInterval clears rows at the current number, and Undo and Redo replay
 * logged statements whose own trigger output becomes the opposite history. A UndoTableType row
 * names the active document type and user, which the triggers read to decide whether and for whom
 * to log, so most operations rewrite it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using ToolManager.Database.Errors;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Models
{
    /// <summary>
    /// Each public call opens and closes the connection itself. The in-memory undoPointer must stay
    /// equal to this user's CurrentTransactionID row, because triggers stamp rows from the table
    /// while Undo and Redo pick rows from the field.
    /// </summary>
    public class UndoRedo : IUndoRedo
    {
        // Table Constants
        private const string UndoTableType = "UndoTableType";
        /// <summary>
        /// Shared by every document type: one row per user id with the time it was registered or
        /// activated, which the expiry checks in Initialize, Close and FinalizeUndoRedo parse back.
        /// </summary>
        private const string UserTable = "Users";
        private const string AssemblyUndoTable = "UndoLog_Assembly";
        private const string AssemblyTransactionTable = "UndoTransaction_Assembly";

        // Suffix Constants
        private const string ToolSuffix = "t";
        /// <summary>
        /// Final letter of a non-assembly trigger name in a Holder document; ToolSuffix ends
        /// non-assembly names for every other document type, and assembly trigger names end in th
        /// instead.
        /// </summary>
        private const string HolderSuffix = "h";
        /// <summary>
        /// Placed after the table name in assembly trigger names, so the two triggers on one table
        /// get distinct names, e.g. _TlAssemblyItem_it versus _TlAssemblyItem_aith.
        /// </summary>
        private const string AssemblySuffix = "a";

        // Default Values
        private const int UserTimeout = 2;

        // Private Backing Fields
        private readonly SQLiteConnection connection = new SQLiteConnection();
        private readonly SQLiteCommand databaseCommand = new SQLiteCommand();
        private readonly DatabaseDocumentType documentType;
        private readonly string documentTypeName;
        /// <summary>
        /// Per-document-type log, e.g. UndoLog_Holder, whose rows hold a reversing SQL statement,
        /// the transaction number it belongs to and the user who produced it.
        /// </summary>
        private readonly string undoTableName;
        /// <summary>
        /// Per-document-type table holding each user's CurrentTransactionID, the number the
        /// triggers stamp on new undo rows; for an Assembly document it is
        /// UndoTransaction_Assembly.
        /// </summary>
        private readonly string transactionTable;
        /// <summary>
        /// Comma-separated names of the tables that get triggers; each entry is trimmed, and an
        /// empty entry makes BuildTriggerName throw during setup.
        /// </summary>
        private readonly string tableList;
        private readonly string userId;
        private SQLiteDataAdapter dataAdapter;
        /// <summary>
        /// Starts at 1 to match the row SetupTables inserts, and Decrement never takes it below 1.
        /// Undo replays the rows stamped undoPointer - 1; Redo and EndInterval work on the rows
        /// stamped undoPointer.
        /// </summary>
        private int undoPointer = 1;
        private int redoCount;
        private bool frozen;

        /// <summary>
        /// Builds the table names from the document type, binds the shared command to the
        /// connection and runs Initialize, so construction already touches the database and fails
        /// with ToolManagerDatabaseException on a SQLite error or an empty table name.
        /// </summary>
        public UndoRedo(string connectionString, DatabaseDocumentType documentType, string tableList, string userId)
        {
            this.userId = userId;
            this.documentType = documentType;
            this.documentTypeName = this.documentType.ToString();
            this.tableList = tableList;
            this.undoTableName = "UndoLog_" + this.documentTypeName;
            this.transactionTable = "UndoTransaction_" + this.documentTypeName;
            this.connection = new SQLiteConnection(connectionString);
            this.databaseCommand.Connection = this.connection;
            // The connection-level command holds its parameters for its whole life. @UserId stays
            // fixed as this user, @User is set again before each statement that targets another
            // user, and @LastModified before each refresh of this user's date.
            this.databaseCommand.Parameters.AddWithValue("@UserId", this.userId);
            this.databaseCommand.Parameters.Add("@User", DbType.String);
            this.databaseCommand.Parameters.Add("@LastModified", DbType.String);
            this.IsInitialized = false;
            this.Initialize();
            this.frozen = false;
        }

        /// <summary>
        /// When true, StartInterval, EndInterval and Activate return without touching the database.
        /// Undo, Redo, Close and Cleanup do not check it, and the triggers keep logging at the
        /// unchanged transaction number.
        /// </summary>
        public bool Frozen
        {
            get
            {
                return this.frozen;
            }

            set
            {
                this.frozen = value;
            }
        }

        public bool IsInitialized { get; set; }

        protected MastercamExtensions.Infrastructure.Services.IMessageBoxService MessageBox { get; private set; }

        /// <summary>
        /// Deletes the given user's transaction row and undo rows in this document type's tables in
        /// one transaction; the user's Users row is kept. It opens and then closes the connection,
        /// so a caller that had it open finds it closed afterwards.
        /// </summary>
        public void Cleanup(string user)
        {
            this.OpenConnection();
            using (SQLiteTransaction tran = this.connection.BeginTransaction())
            {
                // @User is shared command state, so it is set before both deletes; the two deletes
                // commit together or not at all.
                this.databaseCommand.Parameters["@User"].Value = user;
                this.databaseCommand.CommandText = "Delete from " + this.transactionTable + " where User = @User";
                this.databaseCommand.ExecuteNonQuery();
                this.databaseCommand.CommandText = "Delete from " + this.undoTableName + " where User = @User";
                this.databaseCommand.ExecuteNonQuery();
                tran.Commit();
            }

            this.CloseConnection();
        }

        /// <summary>
        /// Returns 0 on success or the SQLiteException's ErrorCode. Removes this user's history for
        /// this document type, then that of other users whose LastModified is more than UserTimeout
        /// days old, and with finalize also runs FinalizeUndoRedo. This user's transaction row is
        /// deleted as well, so later Increment and Decrement updates match no row until SetupTables
        /// inserts one again.
        /// </summary>
        public int Close(bool finalize = false)
        {
            DataSet ds = new DataSet();
            string sSQL = string.Empty;
            try
            {
                this.OpenConnection();

                // Cleanup recently closed document
                sSQL = "Select User, LastModified from Users";
                // The Users snapshot is read before any delete; the expiry loop below works from
                // this copy and does not query again.
                this.dataAdapter = new SQLiteDataAdapter(sSQL, this.connection);
                this.dataAdapter.Fill(ds);
                // This user's rows go first regardless of age; the concatenated names here equal
                // undoTableName and transactionTable.
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    this.databaseCommand.CommandText = "Delete from UndoLog_" + this.documentTypeName
                                                              + " where User = @UserId";
                    this.databaseCommand.ExecuteNonQuery();
                    this.databaseCommand.CommandText = "Delete from UndoTransaction_" + this.documentTypeName
                                                              + " where User = @UserId";
                    this.databaseCommand.ExecuteNonQuery();
                    tran.Commit();
                }

                // Cleanup any expired undo users
                for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                {
                    // LastModified is read as text and parsed with DateTime.Parse; rows written by
                    // GetFormattedDate carry minute precision.
                    DateTime dt = DateTime.Parse(ds.Tables[0].Rows[ctr][1].ToString());
                    string userNum = ds.Tables[0].Rows[ctr][0].ToString();

                    // Check to see if user has expired
                    if (((DateTime.Now - dt).TotalDays > UndoRedo.UserTimeout) && (userNum != this.userId))
                    {
                        // Applies to other users only. With UserTimeout 2, a LastModified 2.5 days
                        // old gives TotalDays 2.5 > 2 and is purged, while exactly 2.0 days is
                        // kept. Each user gets its own transaction, so a failing delete leaves
                        // earlier purges committed.
                        using (SQLiteTransaction tran = this.connection.BeginTransaction())
                        {
                            this.databaseCommand.Parameters["@User"].Value = userNum;
                            this.databaseCommand.CommandText = "Delete from UndoLog_" + this.documentTypeName
                                                              + " where User = @User";
                            this.databaseCommand.ExecuteNonQuery();
                            this.databaseCommand.CommandText = "Delete from UndoTransaction_" + this.documentTypeName
                                                                      + " where User = @User";
                            this.databaseCommand.ExecuteNonQuery();
                            tran.Commit();
                        }
                    }
                }

                // Finalize if requested
                if (finalize)
                {
                    this.FinalizeUndoRedo();
                }
            }
            catch (SQLiteException e)
            {
                // The finally block calls CloseConnection again; it checks the state first, so the
                // second call does nothing.
                this.CloseConnection();
                return e.ErrorCode;
            }
            finally
            {
                this.CloseConnection();
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 or the SQLiteException's ErrorCode. Removes this user from Users, removes
        /// users whose LastModified is at least UserTimeout days old, and only if no recent user is
        /// found drops every trigger, every table whose name starts with undo, and Users.
        /// </summary>
        public int FinalizeUndoRedo()
        {
            string sSQL = string.Empty;
            try
            {
                // Stays true only while each Users row read below is expired; a single recent user
                // turns it false and the drop phase is skipped. An empty Users table leaves it
                // true.
                bool remove = true;

                // Remove current user
                this.RemoveUser(this.userId);

                // Check to see if any other valid users exist
                this.OpenConnection();
                // The query runs after RemoveUser, so this user's own row is already gone and
                // cannot hold off the drop.
                DataSet ds = new DataSet();
                sSQL = "Select User, LastModified from Users";
                this.dataAdapter = new SQLiteDataAdapter(sSQL, this.connection);
                this.dataAdapter.Fill(ds);
                for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                {
                    DateTime dt = DateTime.Parse(ds.Tables[0].Rows[ctr][1].ToString());
                    string userNum = ds.Tables[0].Rows[ctr][0].ToString();

                    // Check to see if user has expired
                    if ((DateTime.Now - dt).TotalDays >= UndoRedo.UserTimeout)
                    {
                        // Expired users lose only their Users row here; their undo rows stay until
                        // the tables are dropped or a later Cleanup or Close purges them. Exactly
                        // 2.0 days old counts as expired here, unlike in Close.
                        this.RemoveUser(userNum);
                    }
                    else
                    {
                        remove = false;
                    }
                }

                // The three phases run in separate transactions in the order triggers, undo
                // tables, Users; each commits on its own, so a failure in a later phase leaves the
                // earlier drops in effect.
                if (remove)
                {
                    // Check to see if database is still open
                    if (this.connection.State == ConnectionState.Closed)
                    {
                        this.connection.Open();
                    }

                    // Remove all Triggers first
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        // Every trigger in the database is listed and dropped, not only the ones
                        // this class created.
                        sSQL = "SELECT name FROM sqlite_master WHERE type = 'trigger'";
                        this.dataAdapter = new SQLiteDataAdapter(sSQL, this.connection);
                        // Clear empties the rows but keeps the Users columns, and Fill adds the
                        // name column beside them, so the value is read by column name rather than
                        // by position.
                        ds.Clear();
                        this.dataAdapter.Fill(ds);
                        for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                        {
                            object value = ds.Tables[0].Rows[ctr]["name"];
                            this.databaseCommand.CommandText = "DROP TRIGGER IF EXISTS " + (value != null ? value.ToString() : null) + "; ";
                            this.databaseCommand.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }

                    // Remove all Undo Tables second
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        // SQLite's LIKE ignores ASCII case, so this matches the UndoLog_ and
                        // UndoTransaction_ tables of every document type, UndoTableType, and any
                        // other table whose name starts with undo.
                        sSQL = "SELECT name FROM sqlite_master WHERE type='table' and name like 'undo%'";
                        this.dataAdapter = new SQLiteDataAdapter(sSQL, this.connection);
                        ds.Clear();
                        this.dataAdapter.Fill(ds);
                        for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                        {
                            object value = ds.Tables[0].Rows[ctr]["name"];
                            this.databaseCommand.CommandText = "DROP TABLE IF EXISTS " + (value != null ? value.ToString() : null) + "; ";
                            this.databaseCommand.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }

                    // Remove User Table
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        // Users is shared by all document types and is dropped only on this path
                        // where no recent user remained.
                        this.databaseCommand.CommandText = "DROP TABLE IF EXISTS " + UndoRedo.UserTable;
                        this.databaseCommand.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
            }
            catch (SQLiteException e)
            {
                return e.ErrorCode;
            }
            finally
            {
                this.CloseConnection();
            }

            return 0;
        }

        /// <summary>
        /// Unless frozen, deletes this user's rows stamped with the current undoPointer, the slot
        /// Redo reads, and increments redoCount; the pointer itself does not move. Runs in its own
        /// transaction and closes the connection afterwards.
        /// </summary>
        public void EndInterval()
        {
            if (!this.frozen)
            {
                try
                {
                    this.OpenConnection();
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        // Invariant-culture formatting writes the pointer as plain digits, e.g.
                        // 12, straight into the SQL text.
                        this.databaseCommand.CommandText = "Delete from " + this.undoTableName
                                                           + " where TransactionID=" + this.undoPointer.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        this.databaseCommand.CommandText += " and User = @UserId";
                        this.databaseCommand.ExecuteNonQuery();
                        this.redoCount++;
                        tran.Commit();
                    }
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Unless frozen, raises undoPointer and this user's CurrentTransactionID by one in a
        /// transaction of its own, so rows the triggers write afterwards carry the new number; e.g.
        /// pointer 3 becomes 4 and new rows are stamped 4.
        /// </summary>
        public void StartInterval()
        {
            if (!this.frozen)
            {
                this.Increment();
            }
        }

        /// <summary>
        /// Replays this user's statements stamped with the current undoPointer, newest first, then
        /// raises the pointer by one if any were found. The replay fires the triggers, which log
        /// the inverse statements at the not-yet-raised number; after Increment that number is
        /// undoPointer - 1, where Undo reads. Returns 0 or the SQLiteException's ErrorCode.
        /// </summary>
        public int Redo()
        {
            DataSet ds = new DataSet();
            try
            {
                string sSQL =
                    "Select SQL from "
                    + this.undoTableName
                    + " where TransactionID = "
                    + this.undoPointer.ToString(System.Globalization.CultureInfo.InvariantCulture);

                // Only Get Redo statements for specific user
                sSQL += " and User = @UserId";
                // Descending ID replays the newest logged statement first, so for a row inserted
                // and then updated the update is reverted before the row is deleted.
                sSQL += " order by ID desc";
                this.dataAdapter = new SQLiteDataAdapter(sSQL, this.connection);
                // The adapter's select command is separate from databaseCommand and does not share
                // its parameters, so it gets its own @UserId value.
                this.dataAdapter.SelectCommand.Parameters.AddWithValue("@UserId", this.userId);

                this.OpenConnection();
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    // Pointing UndoTableType at this document type and user first makes the
                    // triggers fired by the replay log into this user's history.
                    this.databaseCommand.CommandText = "Update UndoTableType set TableType ='" + this.documentTypeName + "', User = @UserId";
                    this.databaseCommand.ExecuteNonQuery();
                    // Fill runs on the open connection inside the transaction and copies the
                    // statements out before the delete below removes their rows.
                    this.dataAdapter.Fill(ds);
                    this.databaseCommand.CommandText = "Delete from " + this.undoTableName
                                                           + " where TransactionID = "
                                                           + this.undoPointer.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    // Only Delete Undo Statements
                    this.databaseCommand.CommandText += " and User = @UserId";
                    this.databaseCommand.ExecuteNonQuery();
                    // Each stored row is a complete SQL statement executed as is; if one throws,
                    // the using block disposes the transaction without Commit and SQLite rolls
                    // back the delete and earlier replays.
                    for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                    {
                        this.databaseCommand.CommandText = ds.Tables[0].Rows[ctr][0].ToString();
                        this.databaseCommand.ExecuteNonQuery();
                    }

                    tran.Commit();
                }

                // With nothing replayed the pointer stays, e.g. Redo at pointer 4 with no rows
                // stamped 4 leaves it at 4. Increment(false) uses the connection still open here
                // and runs after the transaction has committed.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.Increment(false);
                }
            }
            catch (SQLiteException e)
            {
                return e.ErrorCode;
            }
            finally
            {
                this.CloseConnection();
            }

            return 0;
        }

        /// <summary>
        /// Replays the rows stamped undoPointer - 1 through CommitUndo. Assembly documents pass
        /// true so the select goes through the dataAdapter field; other types use a local adapter
        /// with the same query. Returns 0 or the SQLiteException's ErrorCode.
        /// </summary>
        public int Undo()
        {
            try
            {
                this.OpenConnection();

                // undoPointer never falls below 1; at pointer 1 CommitUndo reads TransactionID 0,
                // finds no rows unless some were stamped 0, and leaves the pointer at 1.
                if ((this.documentType == DatabaseDocumentType.Assembly) && (this.undoPointer > 0))
                {
                    this.CommitUndo(true);
                }
                else if (this.undoPointer > 0)
                {
                    this.CommitUndo(false);
                }
            }
            catch (SQLiteException e)
            {
                return e.ErrorCode;
            }
            finally
            {
                this.CloseConnection();
            }

            return 0;
        }

        /// <summary>
        /// Unless frozen, makes this document type and user the ones the triggers log for and
        /// refreshes this user's LastModified, so the expiry checks treat the user as recent.
        /// </summary>
        public void Activate()
        {
            if (!this.Frozen)
            {
                try
                {
                    this.OpenConnection();
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        this.databaseCommand.CommandText = "Update UndoTableType set TableType ='" + this.documentTypeName + "', User = @UserId";
                        this.databaseCommand.ExecuteNonQuery();
                        // The parameter keeps its previous value between calls, so the current
                        // time is assigned again before each update.
                        this.databaseCommand.Parameters["@LastModified"].Value = this.GetFormattedDate();
                        this.databaseCommand.CommandText = "Update Users set LastModified = @LastModified where User = @UserId";
                        this.databaseCommand.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Opens a new Connection of the connection is not open
        /// </summary>
        private void OpenConnection()
        {
            // Check to see if database is still open
            if (this.connection.State == ConnectionState.Closed)
            {
                // Callers rely on this doing nothing when already open, e.g. CommitUndo runs on
                // the connection Undo opened.
                this.connection.Open();
            }
        }

        /// <summary>
        /// Closes a Connection if a Connection is open
        /// </summary>
        private void CloseConnection()
        {
            // Check to see if connection is still open
            if (this.connection.State == ConnectionState.Open)
            {
                // Helpers such as Cleanup, RemoveUser and SetupTables call this before returning,
                // so a caller must not expect the connection to stay open across those calls.
                this.connection.Close();
            }
        }

        /// <summary>
        /// Commits an Undo Transactions
        /// For Assembly Documents there may be changes to more than one undo log
        /// Commits changes along with any standard tables that exist
        /// </summary>
        /// <param name="isDataAdapter">Indicates whether to use overloaded data adapter as input</param>
        private void CommitUndo(bool isDataAdapter = true)
        {
            DataSet ds = new DataSet();
            // With isDataAdapter true this empty adapter stays unused and the dataAdapter field
            // carries the query; with false it is replaced below.
            SQLiteDataAdapter commandData = new SQLiteDataAdapter();

            // Get Undo statements
            string sSQL =
                "Select SQL from " + this.undoTableName + " where TransactionID = "
                + (this.undoPointer - 1).ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Only Get Undo statements for specific user
            sSQL += " and User = @UserId";
            // Descending ID undoes the newest change first; e.g. rows with IDs 7 and 8 in the same
            // transaction replay 8, then 7.
            sSQL += " order by ID desc";
            if (isDataAdapter)
            {
                this.dataAdapter = new SQLiteDataAdapter(sSQL, this.connection);
                this.dataAdapter.SelectCommand.Parameters.AddWithValue("@UserId", this.userId);
            }
            else
            {
                commandData = new SQLiteDataAdapter(sSQL, this.connection);
                commandData.SelectCommand.Parameters.AddWithValue("@UserId", this.userId);
            }

            // Delete Undo Statements so more can be added
            using (SQLiteTransaction tran = this.connection.BeginTransaction())
            {
                // The replayed statements fire triggers that log under whatever UndoTableType
                // names, so it is set to this document type and user before anything runs.
                this.databaseCommand.CommandText = "Update UndoTableType set TableType ='" + this.documentTypeName + "', User = @UserId";
                this.databaseCommand.ExecuteNonQuery();
                if (isDataAdapter)
                {
                    // The undo statements are copied into ds first, since the delete below removes
                    // their rows.
                    this.dataAdapter.Fill(ds);
                }
                else
                {
                    commandData.Fill(ds);
                }

                // Deleting the replayed rows empties the slot undoPointer - 1, which the Decrement
                // below makes current, so afterwards it holds only the inverse statements logged
                // by the replay.
                this.databaseCommand.CommandText = "Delete from " + this.undoTableName + " where TransactionID = "
                                                   + (this.undoPointer - 1).ToString(System.Globalization.CultureInfo.InvariantCulture);

                // Only Delete Undo Statements
                this.databaseCommand.CommandText += " and User = @UserId";
                this.databaseCommand.ExecuteNonQuery();
                // Decrement must come before the replay: it lowers undoPointer and
                // CurrentTransactionID, so the triggers fired by the replayed statements stamp
                // their inverse rows with the new current number, where Redo reads. E.g. at
                // pointer 5, rows stamped 4 are read, the pointer becomes 4, and the replay's
                // inverses are stored at 4.
                this.Decrement(false);
                // Each row holds a complete statement run as is inside the same transaction as the
                // delete and the pointer update.
                for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                {
                    this.databaseCommand.CommandText = ds.Tables[0].Rows[ctr][0].ToString();
                    this.databaseCommand.ExecuteNonQuery();
                }

                tran.Commit();
            }
        }

        /// <summary>
        /// Sets Up Database
        /// </summary>
        private void Initialize()
        {
            // Creates tables and triggers, purges users idle for more than UserTimeout whole days,
            // then registers this user and marks this document type active. A SQLiteException is
            // rethrown as ToolManagerDatabaseException.
            try
            {
                // SetupTables opens and closes the connection itself, so the connection is opened
                // again below before Users is read.
                this.SetupTables();

                // Build commands
                DataSet ds = new DataSet();
                this.dataAdapter = new SQLiteDataAdapter("Select User, LastModified from Users", this.connection);

                // Cleanup any no longer valid users
                this.OpenConnection();
                ds.Clear();
                this.dataAdapter.Fill(ds);
                for (int ctr = 0; ctr < ds.Tables[0].Rows.Count; ctr++)
                {
                    DateTime dt = DateTime.Parse(ds.Tables[0].Rows[ctr][1].ToString());
                    if ((DateTime.Now - dt).Days > UndoRedo.UserTimeout)
                    {
                        // Days counts whole days, so a user must be idle three full days here: 2.9
                        // days gives Days 2 and is kept. Cleanup removes only that user's history
                        // in this document type's tables and closes the connection, which does not
                        // disturb the loop because ds is already filled.
                        this.Cleanup(ds.Tables[0].Rows[ctr][0].ToString());
                    }
                }

                this.AddUndoUser();
            }
            catch (SQLiteException e)
            {
                this.IsInitialized = false;
                // GetBaseException yields the innermost cause, whose message becomes the new
                // exception's message; the SQLiteException is kept as the inner exception.
                throw new ToolManagerDatabaseException(e.GetBaseException().Message, e);
            }
            finally
            {
                this.CloseConnection();
                this.IsInitialized = true;
            }
        }

        /// <summary>
        ///  Adds the current user to the undo tables
        /// </summary>
        private void AddUndoUser()
        {
            // Inserts this user into Users or refreshes its LastModified, then makes this document
            // type and user the UndoTableType entry, inserting a row when the table is empty. The
            // finally block closes the connection on every path, including the early return.
            try
            {
                // Add new user to users table
                this.OpenConnection();
                DataSet ds = new DataSet();
                // A separate adapter is used, so it needs its own @UserId parameter.
                SQLiteDataAdapter commandData = new SQLiteDataAdapter("Select user from Users where User = @UserId", this.connection);
                commandData.SelectCommand.Parameters.AddWithValue("@UserId", this.userId);
                ds.Clear();
                commandData.Fill(ds);
                // Checking first keeps one Users row per user id; constructing again for the same
                // user only refreshes the date.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        // The date goes into the SQL as a quoted literal in GetFormattedDate's
                        // format, e.g. <year>-03-09 14:05:00.000.
                        this.databaseCommand.CommandText = "Insert into Users Values(@UserId, '" + this.GetFormattedDate() + "')";
                        this.databaseCommand.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
                else
                {
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        this.databaseCommand.Parameters["@LastModified"].Value = this.GetFormattedDate();
                        this.databaseCommand.CommandText = "Update Users set LastModified = @LastModified where User = @UserId";
                        this.databaseCommand.ExecuteNonQuery();
                        tran.Commit();
                    }
                }

                // Add table type
                SQLiteDataAdapter commandData1 = new SQLiteDataAdapter("Select user from UndoTableType", this.connection);
                // Clear drops the rows read for Users, so the count below reflects only
                // UndoTableType.
                ds.Clear();
                commandData1.Fill(ds);
                // UndoTableType gets a row only when it is empty; otherwise the update below
                // rewrites every row, and the triggers read it with limit 1.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    using (SQLiteTransaction tran = this.connection.BeginTransaction())
                    {
                        this.databaseCommand.CommandText = "Insert into UndoTableType Values('" + this.documentTypeName + "', @UserId)";
                        this.databaseCommand.ExecuteNonQuery();
                        tran.Commit();
                        // The commit above runs before this return, and the finally block still
                        // closes the connection.
                        return;
                    }
                }

                // This update runs without an explicit transaction, so SQLite commits it on its
                // own.
                this.databaseCommand.CommandText = "Update UndoTableType set TableType ='" + this.documentTypeName + "', User = @UserId";
                this.databaseCommand.ExecuteNonQuery();
                this.CloseConnection();
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Deletes only the user's Users row, leaving undo history in place. It first writes this
        /// instance's document type and user into UndoTableType in the same transaction, and closes
        /// the connection when done.
        /// </summary>
        private void RemoveUser(string user)
        {
            try
            {
                this.OpenConnection();
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    this.databaseCommand.CommandText = "Update UndoTableType set TableType ='" + this.documentTypeName + "', User = @UserId";
                    this.databaseCommand.ExecuteNonQuery();
                    this.databaseCommand.Parameters["@User"].Value = user;
                    this.databaseCommand.CommandText = "Delete from Users where User = @User";
                    this.databaseCommand.ExecuteNonQuery();
                    tran.Commit();
                }
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Sets leading Zeros for single digit number
        /// Used for Formatting Date
        /// </summary>
        /// <param name="dateElement">Element to reformat</param>
        /// <returns>Formatted string</returns>
        private string FormatDateElement(string dateElement)
        {
            // Pads to two characters: "7" becomes "07", an empty string becomes "00", and longer
            // input such as "12" or "123" passes unchanged.
            string sRetVal;
            switch (dateElement.Length)
            {
                case 0:
                    sRetVal = "00";
                    break;
                case 1:
                    sRetVal = "0" + dateElement;
                    break;
                default:
                    sRetVal = dateElement;
                    break;
            }

            return sRetVal;
        }

        /// <summary>
        /// Gets the Date and Time and Formats
        /// </summary>
        /// <returns>Formatted date and time</returns>
        private string GetFormattedDate()
        {
            // Get Date and Time Elements
            DateTime dt = DateTime.Now;

            // Format date and Time
            string s = dt.Year.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       + "-" + this.FormatDateElement(dt.Month.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "-"
                       + this.FormatDateElement(dt.Day.ToString(System.Globalization.CultureInfo.InvariantCulture)) + " "
                       + this.FormatDateElement(dt.TimeOfDay.Hours.ToString(System.Globalization.CultureInfo.InvariantCulture)) + ":"
                       + this.FormatDateElement(dt.TimeOfDay.Minutes.ToString(System.Globalization.CultureInfo.InvariantCulture)) + ":"
                       + "00" + "." + "000";

            // Only month, day, hour and minute are padded; seconds and milliseconds are fixed at
            // 00.000, so month 3, day 9 at 14:05 local time gives <year>-03-09 14:05:00.000.
            return s;
        }

        /// <summary>
        /// Increments Undo Pointer
        /// For standalone undo / redo
        /// </summary>
        private void Increment(bool openNewConnection = true)
        {
            // With openNewConnection true, opens the connection, wraps the update in its own
            // transaction and closes afterwards; with false it runs on the caller's connection and
            // any transaction the caller holds, leaving both open. The pointer is raised before
            // the write, so 3 becomes 4 and CurrentTransactionID is set to 4.
            if (openNewConnection)
            {
                this.OpenConnection();
            }

            // tran stays null when the caller owns the connection, hence the null-conditional
            // Commit below.
            SQLiteTransaction tran = null;
            if (openNewConnection)
            {
                tran = this.connection.BeginTransaction();
            }

            // Only this user's row in the transaction table changes; other users keep their own
            // numbers.
            this.undoPointer++;
            this.databaseCommand.CommandText = "Update " + this.transactionTable + " set CurrentTransactionID  ="
                                               + this.undoPointer.ToString(System.Globalization.CultureInfo.InvariantCulture);
            this.databaseCommand.CommandText += " where User = @UserId";
            this.databaseCommand.ExecuteNonQuery();

            // Commit Changes if necessary
            if (openNewConnection)
            {
                tran?.Commit();
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Decrements the undo pointer
        /// Handles the same way as the increment method
        /// </summary>
        private void Decrement(bool openNewConnection = true)
        {
            // Handles the connection like Increment but starts no transaction of its own, so with
            // true the update commits by itself; CommitUndo passes false and runs it inside its
            // transaction.
            if (openNewConnection)
            {
                this.OpenConnection();
            }

            // Assembly and other document types take the same steps here: lower the pointer unless
            // it is 1, then write it to this user's CurrentTransactionID.
            if (this.documentType == DatabaseDocumentType.Assembly)
            {
                // Decrement undo pointer
                if (this.undoPointer > 1)
                {
                    this.undoPointer--;
                }

                // At pointer 1 the value does not change, yet the row is still written with 1.
                this.databaseCommand.CommandText = "Update " + this.transactionTable + " set CurrentTransactionID ="
                                                      + this.undoPointer.ToString(System.Globalization.CultureInfo.InvariantCulture);
                this.databaseCommand.CommandText += " where User = @UserId";
                this.databaseCommand.ExecuteNonQuery();
            }
            else
            {
                // Decrement undo pointer
                if (this.undoPointer > 1)
                {
                    this.undoPointer--;
                }

                // Update the global undo index for all tables
                this.databaseCommand.CommandText = "Update " + this.transactionTable + " set CurrentTransactionID ="
                                                   + this.undoPointer.ToString(System.Globalization.CultureInfo.InvariantCulture);
                this.databaseCommand.CommandText += " where User = @UserId";
                this.databaseCommand.ExecuteNonQuery();
            }

            // Close connection if necessary
            if (openNewConnection)
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Creates a trigger name
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <param name="operation">Operation to be performed</param>
        /// <param name="isAssemblyComponent">if set to <c>true</c> assembly component.</param>
        /// <returns>string result</returns>
        private string BuildTriggerName(string tableName, string operation, bool isAssemblyComponent)
        {
            // Builds _<table>_[a]<first letter of operation><suffix>. Non-assembly names end in h
            // in a Holder document and t otherwise, and assembly names always end in th. E.g.
            // TlAssemblyItem with "update" gives _TlAssemblyItem_ut in an Assembly document,
            // _TlAssemblyItem_uh in a Holder document, and _TlAssemblyItem_auth for its assembly
            // trigger.
            string triggerName;
            // An empty table name or operation throws; an empty tableList entry, such as one left
            // by a trailing comma, reaches this during setup and ends construction.
            if ((operation.Length > 0) && (tableName.Length > 0))
            {
                string tName = "_" + tableName + "_";

                // Check for appending the assembly suffix
                if (isAssemblyComponent)
                {
                    tName += AssemblySuffix;
                }

                // Only the first letter marks the operation, which keeps insert, update and delete
                // distinct as i, u and d.
                tName += operation[0].ToString();

                // For assembly triggers the holder suffix needs to always be present
                // Normal triggers only have a holder suffix in a holder document
                if (isAssemblyComponent)
                {
                    tName += "th";
                }
                else if (this.documentType == DatabaseDocumentType.Holder)
                {
                    tName += UndoRedo.HolderSuffix;
                }
                else
                {
                    tName += UndoRedo.ToolSuffix;
                }

                // Return value
                triggerName = tName;
            }
            else
            {
                throw new ToolManagerDatabaseException("Unable to initialize Undo Redo.");
            }

            return triggerName;
        }

        /// <summary>
        /// IF NOT EXISTS lets setup run on every construction, but an existing trigger with the
        /// same name is kept unchanged, including the document type name and log table written into
        /// its body when it was first created.
        /// </summary>
        private string BuildCreateTriggerStatement(string tableName, string operation, bool isAssembly)
        {
            return "CREATE TRIGGER IF NOT EXISTS " + this.BuildTriggerName(tableName, operation, isAssembly);
        }

        /// <summary>
        /// Sets up tables and triggers
        /// </summary>
        private void SetupTables()
        {
            // Creates the four tracking tables if missing and inserts a CurrentTransactionID row
            // of 1 for this user, then creates the insert, update and delete triggers, each step
            // in its own transaction.
            try
            {
                // Closing before opening gives this method a fresh connection even if a caller
                // left one open.
                this.CloseConnection();
                this.OpenConnection();

                // Create undo Table
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    // ID is an integer primary key, so the NULL the triggers insert there gets the
                    // next row id, and that increasing ID is what Undo and Redo sort by.
                    this.databaseCommand.CommandText = "CREATE TABLE IF NOT EXISTS " + this.undoTableName
                                                       + "(ID integer primary key, TransactionID integer, SQL text, User text);";
                    this.databaseCommand.ExecuteNonQuery();

                    // Create increment track table
                    this.databaseCommand.CommandText = "CREATE TABLE IF NOT EXISTS " + this.transactionTable
                                                       + "(CurrentTransactionID integer, AssemblyTransactionID integer, User text);";
                    this.databaseCommand.ExecuteNonQuery();

                    // Create non-incremental tracking tables
                    this.databaseCommand.CommandText = "CREATE TABLE IF NOT EXISTS " + UndoRedo.UndoTableType + " (TableType text, User text);";
                    this.databaseCommand.ExecuteNonQuery();
                    // UndoTableType and Users carry no document type in their names, so all
                    // document types using this database share them.
                    this.databaseCommand.CommandText = "CREATE TABLE IF NOT EXISTS " + UndoRedo.UserTable + " (User text, LastModified DateTime);";
                    this.databaseCommand.ExecuteNonQuery();
                    // Inserted on each setup with CurrentTransactionID 1, matching undoPointer's
                    // starting value; the triggers and updates pick this user's row by User.
                    this.databaseCommand.CommandText = "Insert into " + this.transactionTable + " VALUES(1, 1, @UserId)";
                    this.databaseCommand.ExecuteNonQuery();
                    tran.Commit();
                }

                // Create the triggers for logging undo tables
                this.CreateInsertTriggers();
                // Each trigger method closes and reopens the connection and commits its own
                // transaction, so a failure in a later one leaves the earlier triggers in place.
                this.CreateUpdateTriggers();
                this.CreateDeleteTriggers();
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Creates insert triggers
        /// </summary>
        private void CreateInsertTriggers()
        {
            // For each listed table, builds and runs the AFTER INSERT triggers; each logged
            // statement is a DELETE that removes the inserted row by its key. All tables share one
            // transaction, so a failure on any table leaves none of these triggers committed.
            try
            {
                this.CloseConnection();
                this.OpenConnection();
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    // Split on commas with each name trimmed, so "TlMaterial, TlCutParam" yields
                    // TlMaterial and TlCutParam.
                    foreach (string tableName in this.tableList.Split(',').Select(atableName => atableName.Trim()))
                    {
                        // Create First Trigger
                        string command = string.Empty;
                        // TlAssemblyItem and TlProfileData get two triggers: one logging to this
                        // document type's log while UndoTableType names this type, and one logging
                        // to UndoLog_Assembly while it names Assembly.
                        switch (tableName)
                        {
                            case "TlAssemblyItem":

                                // insert trigger
                                command += this.BuildCreateTriggerStatement(tableName, "insert", false) + " AFTER INSERT ON " + tableName + " ";
                                // The WHEN clause holds the document type name this instance had
                                // when the trigger was created.
                                command += "WHEN (Select TableType from UndoTableType limit 1) == '" + this.documentTypeName + "' BEGIN ";
                                // NULL for ID lets SQLite assign the row id; the transaction
                                // number is the CurrentTransactionID of the user named in
                                // UndoTableType, and that same user is stored in the User column.
                                command += "  INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                           + this.transactionTable;
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                // The logged SQL is assembled inside the trigger: quote() renders
                                // new.ID as an SQL literal, so an inserted ID of 42 logs DELETE
                                // FROM TlAssemblyItem WHERE ID=42, and a text ID is logged in
                                // single quotes.
                                command += "'DELETE FROM " + tableName + " WHERE ID='||quote(new.ID)" + ", (Select User from UndoTableType limit 1)); END; ";

                                // insert trigger for assembly component
                                command += this.BuildCreateTriggerStatement(tableName, "insert", true) + " AFTER INSERT ON " + tableName + " ";
                                // This copy fires only while an Assembly document is active and
                                // writes to the assembly log and counter, whichever document type
                                // created it.
                                command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                command += "  INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                command += "'DELETE FROM " + tableName + " WHERE ID='||quote(new.ID)"
                                           + ", (Select User from UndoTableType limit 1)); END; ";
                                break;
                            // TlProfileData rows are identified by ItemID and Segment together, so
                            // the logged DELETE matches on both.
                            case "TlProfileData":

                                // insert trigger
                                command += this.BuildCreateTriggerStatement(tableName, "insert", false) + " AFTER INSERT ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == '" + this.documentTypeName + "' BEGIN ";
                                command += "  INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                           + this.transactionTable;
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                // For ItemID 7 and Segment 2 the stored text reads DELETE FROM
                                // TlProfileData WHERE ItemID=7 and Segment=2.
                                command += "'DELETE FROM " + tableName + " WHERE ItemID='||quote(new.ItemID)|| ' and Segment='||quote(new.Segment)" + ", (Select User from UndoTableType limit 1)); END; ";

                                // insert trigger for assembly component
                                command += this.BuildCreateTriggerStatement(tableName, "insert", true) + " AFTER INSERT ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                command += "  INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                command += "'DELETE FROM " + tableName + " WHERE ItemID='||quote(new.ItemID)|| ' and Segment='||quote(new.Segment)"
                                           + ", (Select User from UndoTableType limit 1)); END; ";
                                break;
                            default:
                                // TlAssemblyComponent's trigger has no WHEN clause, so every
                                // insert is logged, into the log of the document type that created
                                // the trigger, keyed by TlAssemblyID and TlAssemblyItemID; it gets
                                // no assembly copy.
                                if (tableName == "TlAssemblyComponent")
                                {
                                    // insert trigger
                                    command += this.BuildCreateTriggerStatement(tableName, "insert", false) + " AFTER INSERT ON " + tableName + " BEGIN ";
                                    command += "  INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                               + this.transactionTable;
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                    command += "'DELETE FROM " + tableName + " WHERE TlAssemblyID='||quote(new.TlAssemblyID) ||' and TlAssemblyItemID='||quote(new.TlAssemblyItemID)"
                                               + ", (Select User from UndoTableType limit 1)); END; ";
                                }
                                else if (tableName != "TlAssembly")
                                {
                                    // insert trigger
                                    command += this.BuildCreateTriggerStatement(tableName, "insert", false) + " AFTER INSERT ON " + tableName + " ";
                                    // Other tables log to this document type's log only while a
                                    // non-Assembly type is active; TlAssembly skips this branch
                                    // and gets only the assembly trigger below.
                                    command += "WHEN (Select TableType from UndoTableType limit 1) <> 'Assembly' BEGIN ";
                                    command += " INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                               + this.transactionTable;
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                    command += "'DELETE FROM " + tableName + " WHERE ID='||quote(new.ID)"
                                               + ", (Select User from UndoTableType limit 1)); END; ";
                                }

                                // TlMaterial and TlCutParam get only the trigger above and
                                // TlAssemblyComponent only its unconditional one; every other
                                // table in this branch also gets an assembly copy.
                                if ((tableName != "TlAssemblyComponent") && (tableName != "TlMaterial") && (tableName != "TlCutParam"))
                                {
                                    // insert trigger for assembly component
                                    command += this.BuildCreateTriggerStatement(tableName, "insert", true) + " AFTER INSERT ON " + tableName + " ";
                                    command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                    command += " INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),";
                                    command += "'DELETE FROM " + tableName + " WHERE ID='||quote(new.ID)"
                                               + ", (Select User from UndoTableType limit 1)); END; ";
                                }

                                break;
                        }

                        // Build Insert Trigger
                        this.databaseCommand.CommandText = command;
                        // The command text can hold two CREATE TRIGGER statements, and this single
                        // ExecuteNonQuery runs both.
                        this.databaseCommand.ExecuteNonQuery();
                    }

                    tran.Commit();
                }
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Creates the update triggers
        /// </summary>
        private void CreateUpdateTriggers()
        {
            try
            {
                this.CloseConnection();
                this.OpenConnection();
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    DataSet ds = new DataSet();
                    foreach (string tableName in this.tableList.Split(',').Select(atableName => atableName.Trim()))
                    {
                        // Create First Trigger
                        string command = string.Empty;
                        switch (tableName)
                        {
                            case "TlAssemblyItem":

                                // Update Trigger
                                command += this.BuildCreateTriggerStatement(tableName, "update", false) + " AFTER UPDATE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == '" + this.documentTypeName + "' BEGIN ";
                                command += " INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                           + this.transactionTable;
                                // The logged statement is a string literal opened with 'UPDATE
                                // <table>, continued by the column pieces below and closed by the
                                // WHERE part.
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                // Switches from " SET " to "," after the first column, producing
                                // SET a=...,b=....
                                string updateString = " SET ";

                                // Add Column List
                                SQLiteDataAdapter columnInfoAdapter =
                                    new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                ds.Clear();
                                columnInfoAdapter.Fill(ds);
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    // Each column adds col='||quote(old.col)||' so that at run
                                    // time the old value is spliced in as a literal; with columns
                                    // ID and Name this logs e.g. UPDATE TlAssemblyItem SET
                                    // ID=5,Name='Shank' WHERE ID=5.
                                    command += updateString + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"]
                                               + ")||'";
                                    updateString = ",";
                                }

                                command += " WHERE ID='||quote(old.ID)" + ", (Select User from UndoTableType limit 1)); END; ";

                                // Update Trigger Assembly Document
                                command += this.BuildCreateTriggerStatement(tableName, "update", true) + " AFTER UPDATE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                command += " INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                updateString = " SET ";

                                // Add Column List
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command +=
                                        updateString
                                        + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                    updateString = ",";
                                }

                                command += " WHERE ID='||quote(old.ID)" + ", (Select User from UndoTableType limit 1)); END; ";
                                break;
                            case "TlProfileData":

                                // Update Trigger
                                command += this.BuildCreateTriggerStatement(tableName, "update", false) + " AFTER UPDATE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == '" + this.documentTypeName + "' BEGIN ";
                                command += " INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                           + this.transactionTable;
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                updateString = " SET ";

                                // Add Column List
                                columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                ds.Clear();
                                columnInfoAdapter.Fill(ds);
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += updateString + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"]
                                               + ")||'";
                                    updateString = ",";
                                }

                                // Keyed by the old ItemID and Segment, e.g. ... WHERE ItemID=7 and
                                // Segment=2.
                                command += " WHERE ItemID='||quote(old.ItemID)||' and Segment='||quote(old.Segment)" + ", (Select User from UndoTableType limit 1)); END; ";

                                // Update Trigger Assembly Document
                                command += this.BuildCreateTriggerStatement(tableName, "update", true) + " AFTER UPDATE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                command += " INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                updateString = " SET ";

                                // Add Column List
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command +=
                                        updateString
                                        + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                    updateString = ",";
                                }

                                command +=
                                    " WHERE ItemID='||quote(old.ItemID)||' and Segment='||quote(old.Segment)"
                                    + ", (Select User from UndoTableType limit 1)); END; ";
                                break;
                            default:
                                // As with inserts, TlAssemblyComponent's update trigger has no
                                // WHEN clause and is keyed by the old TlAssemblyID and
                                // TlAssemblyItemID.
                                if (tableName == "TlAssemblyComponent")
                                {
                                    // Update Trigger
                                    command += this.BuildCreateTriggerStatement(tableName, "update", false) + " AFTER UPDATE ON " + tableName + " BEGIN ";
                                    command += " INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                               + this.transactionTable;
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                    updateString = " SET ";

                                    // Add Column List
                                    columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                    ds.Clear();
                                    columnInfoAdapter.Fill(ds);
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += updateString + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"]
                                                   + ")||'";
                                        updateString = ",";
                                    }

                                    command +=
                                        " WHERE TlAssemblyID='||quote(old.TlAssemblyID) ||' and TlAssemblyItemID='||quote(old.TlAssemblyItemID)"
                                        + ", (Select User from UndoTableType limit 1)); END; ";
                                }
                                else if (tableName != "TlAssembly")
                                {
                                    // Update Trigger
                                    command += this.BuildCreateTriggerStatement(tableName, "update", false) + " AFTER UPDATE ON " + tableName + " ";
                                    command += "WHEN (Select TableType from UndoTableType limit 1) <> 'Assembly' BEGIN ";
                                    command += " INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                               + this.transactionTable;
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                    updateString = " SET ";

                                    // Add Column List
                                    columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                    ds.Clear();
                                    columnInfoAdapter.Fill(ds);
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += updateString + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"]
                                                   + ")||'";
                                        updateString = ",";
                                    }

                                    command += " WHERE ID='||quote(old.ID)" + ", (Select User from UndoTableType limit 1)); END; ";
                                }

                                if ((tableName != "TlAssemblyComponent") && (tableName != "TlMaterial") && (tableName != "TlCutParam"))
                                {
                                    // Update Trigger
                                    command += this.BuildCreateTriggerStatement(tableName, "update", true) + " AFTER UPDATE ON " + tableName + " ";
                                    command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                    command += " INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'UPDATE " + tableName;
                                    updateString = " SET ";

                                    // Add Column List
                                    columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                    ds.Clear();
                                    columnInfoAdapter.Fill(ds);
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command +=
                                            updateString
                                            + ds.Tables[0].Rows[colCtr]["name"] + "='||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                        updateString = ",";
                                    }

                                    command += " WHERE ID='||quote(old.ID)" + ", (Select User from UndoTableType limit 1)); END; ";
                                }

                                break;
                        }

                        // Build Update Trigger
                        this.databaseCommand.CommandText = command;
                        this.databaseCommand.ExecuteNonQuery();
                    }

                    tran.Commit();
                }
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Creates delete triggers
        /// </summary>
        private void CreateDeleteTriggers()
        {
            // Builds BEFORE DELETE triggers that log an INSERT recreating the row from its old
            // values, so replaying the log puts the deleted row back.
            try
            {
                this.CloseConnection();
                this.OpenConnection();
                using (SQLiteTransaction tran = this.connection.BeginTransaction())
                {
                    // Reused across tables; the assembly copies for TlAssemblyItem and
                    // TlProfileData reuse the column rows read for their first trigger, and the
                    // other branches clear and refill it.
                    DataSet ds = new DataSet();
                    foreach (string tableName in this.tableList.Split(',').Select(atableName => atableName.Trim()))
                    {
                        string command = string.Empty;
                        switch (tableName)
                        {
                            case "TlAssemblyItem":

                                // Delete First Trigger
                                command += this.BuildCreateTriggerStatement(tableName, "delete", false) + " BEFORE DELETE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == '" + this.documentTypeName + "' BEGIN ";
                                command += "  INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                           + this.transactionTable;
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName + "(ID";
                                SQLiteDataAdapter columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                ds.Clear();
                                columnInfoAdapter.Fill(ds);
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                }

                                // Switches from the column list to the values list; quote() keeps
                                // NULL as NULL and wraps text in quotes, so both survive as SQL
                                // literals.
                                command += ") VALUES('||quote(old.ID)||'";
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                }

                                // Closes the logged literal and the VALUES list, then stores the
                                // user named in UndoTableType.
                                command += ")', (Select User from UndoTableType limit 1)); END; ";

                                // Delete Second trigger for assembly component
                                command += this.BuildCreateTriggerStatement(tableName, "delete", true) + " BEFORE DELETE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                command += "  INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName + "(ID";
                                // Uses the columns already in ds, so both triggers on this table
                                // list identical columns.
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                }

                                command += ") VALUES('||quote(old.ID)||'";
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                }

                                command += ")', (Select User from UndoTableType limit 1)); END; ";
                                break;
                            case "TlProfileData":

                                // Delete To create First Trigger
                                command += this.BuildCreateTriggerStatement(tableName, "delete", false) + " BEFORE DELETE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == '" + this.documentTypeName + "' BEGIN ";
                                command += " INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                           + this.transactionTable;
                                // TlProfileData's logged INSERT starts with ItemID instead of ID.
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName + "(ItemID";
                                columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                ds.Clear();
                                columnInfoAdapter.Fill(ds);
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                }

                                command += ") VALUES('||quote(old.ItemID)||'";
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                }

                                command += ")', (Select User from UndoTableType limit 1)); END; ";

                                // Delete Second trigger for assembly component
                                command += this.BuildCreateTriggerStatement(tableName, "delete", true) + " BEFORE DELETE ON " + tableName + " ";
                                command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                command += "  INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName + "(ItemID";
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                }

                                command += ") VALUES('||quote(old.ItemID)||'";
                                for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                {
                                    command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                }

                                command += ")', (Select User from UndoTableType limit 1)); END; ";
                                break;
                            default:
                                // TlAssemblyComponent's delete trigger again has no WHEN clause
                                // and writes to the log of the document type that created it.
                                if (tableName == "TlAssemblyComponent")
                                {
                                    // Delete To create First Trigger
                                    command += this.BuildCreateTriggerStatement(tableName, "delete", false)
                                               + " BEFORE DELETE ON " + tableName + " BEGIN ";
                                    command += "  INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                               + this.transactionTable;
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName
                                               + "(TlAssemblyID";
                                    columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                    ds.Clear();
                                    columnInfoAdapter.Fill(ds);
                                    for (int colCtr = 1; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                    }

                                    command += ") VALUES('||quote(old.TlAssemblyID)||'";
                                    for (int colCtr = 1; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                    }

                                    command += ")', (Select User from UndoTableType limit 1)); END; ";
                                }
                                else if (tableName != "TlAssembly")
                                {
                                    command += this.BuildCreateTriggerStatement(tableName, "delete", false) + " BEFORE DELETE ON " + tableName + " ";
                                    // Logs only while a non-Assembly document type is active,
                                    // keyed by ID; TlAssembly gets just the assembly copy below.
                                    command += "WHEN (Select TableType from UndoTableType limit 1) <> 'Assembly' BEGIN ";
                                    command += "  INSERT INTO " + this.undoTableName + " VALUES(NULL,(Select CurrentTransactionID from "
                                               + this.transactionTable;
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName + "(ID";
                                    columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                    ds.Clear();
                                    columnInfoAdapter.Fill(ds);
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                    }

                                    command += ") VALUES('||quote(old.ID)||'";
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                    }

                                    command += ")', (Select User from UndoTableType limit 1)); END; ";
                                }

                                if ((tableName != "TlAssemblyComponent") && (tableName != "TlMaterial") && (tableName != "TlCutParam"))
                                {
                                    // Delete trigger for assembly component
                                    command += this.BuildCreateTriggerStatement(tableName, "delete", true) + " BEFORE DELETE ON " + tableName + " ";
                                    command += "WHEN (Select TableType from UndoTableType limit 1) == 'Assembly' BEGIN ";
                                    command += "  INSERT INTO UndoLog_Assembly VALUES(NULL,(Select CurrentTransactionID from UndoTransaction_Assembly";
                                    command += " WHERE User == (Select User from UndoTableType Limit 1) Limit 1),'INSERT INTO " + tableName + "(ID";

                                    // Add Column List
                                    columnInfoAdapter = new SQLiteDataAdapter("pragma table_info(" + tableName + ")", this.connection);
                                    ds.Clear();
                                    columnInfoAdapter.Fill(ds);
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += "," + ds.Tables[0].Rows[colCtr]["name"];
                                    }

                                    command += ") VALUES('||quote(old.ID)||'";
                                    for (int colCtr = 0; colCtr < ds.Tables[0].Rows.Count; colCtr++)
                                    {
                                        command += ",'||quote(old." + ds.Tables[0].Rows[colCtr]["name"] + ")||'";
                                    }

                                    command += ")', (Select User from UndoTableType limit 1)); END; ";
                                }

                                break;
                        }

                        // Build Delete Trigger
                        this.databaseCommand.CommandText = command;
                        // A failing CREATE throws before Commit; disposing the transaction rolls
                        // back every delete trigger made in this call, and the finally block still
                        // closes the connection.
                        this.databaseCommand.ExecuteNonQuery();
                    }

                    tran.Commit();
                }
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
