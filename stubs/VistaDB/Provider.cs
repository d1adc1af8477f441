// Stand-in for VistaDB 3's ADO.NET provider (VistaDB.Provider), on SQLite through Mono.Data.Sqlite.
// A connection either opens its own file ("Data Source=...;Password=...", where a plain SQLite file without the
// side tables is accepted too) or wraps a database already opened through DDA; disposing the wrapper leaves that
// database open. sp_stored_procedures() and sp_udf() are
// answered from the side table __vdb_procs, with the columns in the order the callers read them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace VistaDB.Provider
{
    public class VistaDBConnection : IDisposable
    {
        Database database;
        bool owned;

        public VistaDBConnection() { }
        public VistaDBConnection(string connectionString) { ConnectionString = connectionString; }
        public VistaDBConnection(IVistaDBDatabase database) { this.database = (Database)database; }

        public string ConnectionString { get; set; }
        public ConnectionState State { get { return database == null || database.IsClosed ? ConnectionState.Closed : ConnectionState.Open; } }
        internal Database Database { get { return database; } }

        public void Open()
        {
            if (State == ConnectionState.Open) return;
            string file = null, password = null;
            VistaDBDatabaseOpenMode mode = VistaDBDatabaseOpenMode.NonexclusiveReadWrite;
            foreach (string part in (ConnectionString ?? string.Empty).Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string key = part.Substring(0, eq).Trim().Replace(" ", "").ToLowerInvariant(), value = part.Substring(eq + 1).Trim().Trim('"');
                if (key == "datasource") file = value;
                else if (key == "password") password = value.Length == 0 ? null : value;
                else if (key == "openmode") mode = (VistaDBDatabaseOpenMode)Enum.Parse(typeof(VistaDBDatabaseOpenMode), value, true);
            }
            if (string.IsNullOrEmpty(file)) throw new VistaDBException(2, "The connection string names no Data Source");
            database = Database.Open(file, mode, password, false, true);
            owned = true;
        }

        public void Close()
        {
            if (owned && database != null) database.Close();
            if (owned) database = null;
        }

        public void Dispose() { Close(); }

        public VistaDBCommand CreateCommand() { return new VistaDBCommand(null, this); }
    }

    public class VistaDBParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();
        public void AddWithValue(string parameterName, object value) { Items.Add(new KeyValuePair<string, object>(parameterName, value)); }
        public int Count { get { return Items.Count; } }
        public void Clear() { Items.Clear(); }
    }

    public class VistaDBCommand : IDisposable
    {
        readonly VistaDBParameterCollection parameters = new VistaDBParameterCollection();

        public VistaDBCommand() { }
        public VistaDBCommand(string commandText) { CommandText = commandText; }
        public VistaDBCommand(string commandText, VistaDBConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public VistaDBConnection Connection { get; set; }
        public VistaDBParameterCollection Parameters { get { return parameters; } }

        static readonly Regex spProcs = new Regex(@"\bsp_stored_procedures\s*\(\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex spUdf = new Regex(@"\bsp_udf\s*\(\s*\)", RegexOptions.IgnoreCase);
        const string ProcColumns = "PROC_NAME, PROC_DESCRIPTION, PROC_BODY, PARAM_ORDER, PARAM_NAME, PARAM_TYPE, IS_OUTPUT, DEFAULT_VALUE, RETURN_TYPE";

        internal SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new VistaDBException(1, "The connection is not open");
            string sql = spProcs.Replace(CommandText ?? string.Empty, "(SELECT " + ProcColumns + " FROM " + Database.Procs + " WHERE IS_UDF = 0)");
            sql = spUdf.Replace(sql, "(SELECT " + ProcColumns + " FROM " + Database.Procs + " WHERE IS_UDF = 1)");
            SqliteCommand cmd = Connection.Database.Connection.CreateCommand();
            cmd.CommandText = sql;
            foreach (KeyValuePair<string, object> p in parameters.Items)
                cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        public VistaDBDataReader ExecuteReader()
        {
            SqliteCommand cmd = Build();
            try { return new VistaDBDataReader(cmd, cmd.ExecuteReader(), Connection); }
            catch (SqliteException e) { cmd.Dispose(); throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
                try { return cmd.ExecuteNonQuery(); }
                catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
                try { return cmd.ExecuteScalar(); }
                catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        public void Dispose() { }
    }

    public class VistaDBDataReader : IDisposable
    {
        readonly SqliteCommand command;
        readonly SqliteDataReader reader;
        readonly VistaDBConnection connection;

        internal VistaDBDataReader(SqliteCommand command, SqliteDataReader reader, VistaDBConnection connection) { this.command = command; this.reader = reader; this.connection = connection; }

        public bool Read() { return reader.Read(); }
        public bool NextResult() { return reader.NextResult(); }
        public bool HasRows { get { return reader.HasRows; } }
        public int FieldCount { get { return reader.FieldCount; } }
        public int RecordsAffected { get { return reader.RecordsAffected; } }
        public string GetName(int i) { return reader.GetName(i); }
        public object GetValue(int i) { return reader.GetValue(i); }
        public bool IsDBNull(int i) { return reader.IsDBNull(i); }
        public int GetInt32(int i) { return Convert.ToInt32(reader.GetValue(i)); }
        public bool GetBoolean(int i) { return Convert.ToBoolean(reader.GetValue(i)); }
        public string GetString(int i) { return reader.IsDBNull(i) ? string.Empty : Convert.ToString(reader.GetValue(i)); }
        public object this[int i] { get { return reader.GetValue(i); } }
        public object this[string name] { get { return reader[name]; } }
        /// <summary>
        /// One row per result column, under VistaDB's column names; identities and defaults come from the
        /// side table of the column's base table.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            DataTable source = reader.GetSchemaTable();
            DataTable schema = new DataTable("SchemaTable");
            foreach (string c in new[] { "COLUMN_NAME", "BASE_COLUMN_NAME", "BASE_TABLE_NAME", "DATA_TYPE_NAME", "COLUMN_CAPTION", "COLUMN_DESCRIPTION",
                                         "IDENTITY_VALUE", "IDENTITY_STEP", "IDENTITY_SEED", "DEFAULT_VALUE" })
                schema.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "IS_EXTENDED_TYPE", "ENCRYPTED", "IS_UNIQUE", "IS_KEY", "ALLOW_NULL", "USE_DEFVAL_IN_UPDATE" })
                schema.Columns.Add(c, typeof(bool));
            schema.Columns.Add("COLUMN_SIZE", typeof(int));
            schema.Columns.Add("CODE_PAGE", typeof(int));
            Database db = connection == null ? null : connection.Database;
            foreach (DataRow r in source.Rows)
            {
                int length;
                VistaDBType type = Types.Parse(Convert.ToString(r["DataTypeName"]), out length);
                string table = Convert.ToString(r["BaseTableName"]), column = Convert.ToString(r["BaseColumnName"]);
                Func<string, string, string> meta = (kind, prop) => db == null || table.Length == 0 ? null : db.GetMeta(kind, table, column, prop);
                string seed = meta("ident", "seed");
                schema.Rows.Add(r["ColumnName"], column, table, type.ToString(), meta("col", "caption") ?? string.Empty, meta("col", "description") ?? string.Empty,
                    seed == null ? string.Empty : seed, meta("ident", "step") ?? string.Empty, seed ?? string.Empty, meta("def", "expr") ?? string.Empty,
                    type == VistaDBType.Text || type == VistaDBType.NText || type == VistaDBType.Image, false,
                    Convert.ToBoolean(r["IsUnique"]), Convert.ToBoolean(r["IsKey"]), !(r["AllowDBNull"] is bool) || (bool)r["AllowDBNull"],
                    meta("def", "upd") == "1", length, int.TryParse(meta("col", "codepage"), out length) ? length : 0);
            }
            return schema;
        }

        public void Close() { reader.Close(); command.Dispose(); }
        public void Dispose() { Close(); }
    }

    public class VistaDBDataAdapter : IDisposable
    {
        public VistaDBDataAdapter() { }
        public VistaDBDataAdapter(VistaDBCommand selectCommand) { SelectCommand = selectCommand; }
        public VistaDBDataAdapter(string selectCommandText, VistaDBConnection connection) { SelectCommand = new VistaDBCommand(selectCommandText, connection); }

        public VistaDBCommand SelectCommand { get; set; }

        public int Fill(DataTable table)
        {
            using (SqliteCommand cmd = SelectCommand.Build())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                try { return adapter.Fill(table); }
                catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand cmd = SelectCommand.Build())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                try { return adapter.Fill(dataSet); }
                catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        public void Dispose() { }
    }
}
