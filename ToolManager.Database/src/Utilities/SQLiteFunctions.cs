/*
 * Runs ad hoc SQL against a SQLite database named by a connection string, opening and closing a
 * fresh connection on each call. The query helpers fill a DataTable or DataSet through a data
 * adapter, and SingleQuery returns the first value as text. Update, Insert, Delete and ClearTable
 * build their statements by text formatting, passing only column values as parameters through the
 * private ExecuteNonQuery overload. No method catches exceptions, and the bool results of the
 * write helpers are always true.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;

namespace ToolManager.Database.Utilities
{
	/// <summary>
	/// A collection of useful database functions for SQLite.
	/// </summary>
    public static class SQLiteFunctions
    {
        /// <summary>
        /// Loads the whole result into a single table named "Query"; constraint checks are off
        /// while loading and switched back on before the table is returned.
        /// </summary>
        public static DataTable QueryDb(string command, string connString)
        {
            var ds = new DataSet();
            DbConnection conn = new SQLiteConnection(connString);
            conn.Open();
			var da = new SQLiteDataAdapter(command, connString);

            ds.Tables.Add("Query");
            ds.EnforceConstraints = false;
            ds.Tables["Query"].BeginLoadData();
            da.Fill(ds.Tables["Query"]);
            ds.Tables["Query"].EndLoadData();

            conn.Close();

            ds.EnforceConstraints = true;

            return ds.Tables["Query"];
        }

        /// <summary>
        /// Fill adds one table per result set of the command, named Table, Table1 and so on.
        /// </summary>
        public static DataSet QueryDatabase(string command, string connString)
        {
            //Overall DataSet
            var ds = new DataSet();

            //Create connection and open
            DbConnection conn = new SQLiteConnection(connString);
            conn.Open();

            //Create a SQLite Data Adapter
            var da = new SQLiteDataAdapter(command, connString);

            //Important to disable to constraints
            ds.EnforceConstraints = false;

            //Load the query
            da.Fill(ds);

            //Close connection
            conn.Close();

            //Re-enable constraints
            ds.EnforceConstraints = true;

            return ds;
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first row; with no rows it returns null,
        /// which becomes an empty string, and a DBNull value also turns into an empty string
        /// through ToString.
        /// </summary>
        public static string SingleQuery(string command, string connString)
        {
            var conn = new SQLiteConnection(connString);
            conn.Open();
            DbCommand cmd = new SQLiteCommand(conn);
            cmd.CommandText = command;
            object ret = cmd.ExecuteScalar();
            conn.Close();
            return ret != null ? ret.ToString() : string.Empty;
        }

        /// <summary>
        /// Returns the affected row count; the command text is run exactly as given, with no
        /// parameters.
        /// </summary>
        public static int ExecuteNonQuery(string command, string connString)
        {
            var conn = new SQLiteConnection(connString);
            conn.Open();
            DbCommand cmd = new SQLiteCommand(conn);
            cmd.CommandText = command;
            int affected = cmd.ExecuteNonQuery();
            conn.Close();
            return affected;
        }

        private static int ExecuteNonQuery(string command, Dictionary<string, string> parameters, string connString)
        {
            var conn = new SQLiteConnection(connString);
            conn.Open();
            var cmd = new SQLiteCommand(command, conn);
            foreach (var parameter in parameters)
                cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
            int affected = cmd.ExecuteNonQuery();
            conn.Close();
            return affected;
        }

        public static bool Update(string table, Dictionary<string, string> data, string where, string connString)
        {
            string vals = string.Empty;
            var returnCode = true;
            var parameters = new Dictionary<string, string>();

            if (data.Count >= 1)
            {
                foreach (var val in data)
                {
                    string parameterName = "@p" + parameters.Count;
                    vals += string.Format(" {0} = {1},", val.Key, parameterName);
                    parameters.Add(parameterName, val.Value);
                }
                vals = vals.Substring(0, vals.Length - 1);
            }
            ExecuteNonQuery(string.Format("update {0} set {1} where {2};", table, vals, where), parameters, connString);
            return returnCode;
        }

        /// <summary>
        /// The where text is inserted verbatim; ClearTable is the form that takes no condition.
        /// </summary>
        public static bool Delete(string table, string where, string connString)
        {
            var returnCode = true;
            ExecuteNonQuery(string.Format("delete from {0} where {1};", table, where), connString);
            return returnCode;
        }

		// ReSharper disable once UnusedMethodReturnValue.Global
		public static bool Insert(string table, Dictionary<string, string> data, string connString)
        {
            // Builds matching column and parameter lists in the same order; null values are stored
            // as empty strings, whereas Update passes them as they are. Empty data makes Substring
            // get a length of -1 and throw ArgumentOutOfRangeException.
            string columns = string.Empty;
            string values = string.Empty;
            bool returnCode = true;
            var parameters = new Dictionary<string, string>();
            foreach (var val in data)
            {
                string parameterName = "@p" + parameters.Count;
                columns += string.Format(" {0},", val.Key);
                values += string.Format(" {0},", parameterName);
                parameters.Add(parameterName, val.Value ?? string.Empty);
            }
            columns = columns.Substring(0, columns.Length - 1);
            values = values.Substring(0, values.Length - 1);
            ExecuteNonQuery(string.Format("insert into {0}({1}) values({2});", table, columns, values), parameters, connString);
            return returnCode;
        }

        /// <summary>
        /// Removes every row but keeps the table, formatting the name with the invariant culture.
        /// </summary>
        public static bool ClearTable(string table, string connString)
        {
            var returnCode = true;
            ExecuteNonQuery(string.Format(CultureInfo.InvariantCulture, "delete from {0};", table), connString);
            return returnCode;
        }

    }

}
