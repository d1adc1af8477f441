// Stand-in for VistaDB 3's DDA engine (VistaDB.DDA), on SQLite through Mono.Data.Sqlite.
// A .vdb3 file is a SQLite file. The side table __vdb_meta holds what SQLite does not: the database's
// description, password hash, page size, culture and format version; column captions and descriptions;
// index flags; constraints, foreign keys, identities and default values (these four are enforced by
// triggers, so no table is ever rebuilt). Stored procedures and functions live in __vdb_procs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;
using VistaDB.Diagnostic;

namespace VistaDB.DDA
{
    public delegate void GaugeHookInfo(string operation, int percent);
    public delegate Exception EventHook(IVistaDBHandler handler, IVistaDBRow row);
    public enum EventType { TestMode, BeforeInsert, AfterInsert, BeforeUpdate, AfterUpdate, BeforeDelete, AfterDelete }
    public enum VistaDBReferentialIntegrity { NoAction, Cascade, SetNull, SetDefault }
    public enum TriggerAction { None, AfterInsert, AfterUpdate, AfterDelete }

    public interface IVistaDBHandler
    {
        EventHook Handler { get; }
        EventType Type { get; }
        object UsersData { get; }
    }

    public interface IVistaDBRow
    {
        IVistaDBValue this[string columnName] { get; }
    }

    public class VistaDBEngine
    {
        static readonly VistaDBEngine connections = new VistaDBEngine();
        public static VistaDBEngine Connections { get { return connections; } }
        public IVistaDBDDA OpenDDA() { return new DDA(); }
    }

    public interface IVistaDBDDA
    {
        IVistaDBDatabase OpenDatabase(string fileName, VistaDBDatabaseOpenMode mode, string password);
        IVistaDBDatabase OpenIsolatedDatabase(string fileName, VistaDBDatabaseOpenMode mode, string password);
        IVistaDBDatabase CreateDatabase(string fileName, bool exclusive, string password, int pageSize, int LCID, bool caseSensitive);
        void PackDatabase(string fileName, string oldPassword, string newPassword, int pageSize, int LCID, bool caseSensitive, bool backup, GaugeHookInfo gauge);
        void PackDatabase(string fileName, string password, bool backup, GaugeHookInfo gauge);
        void RepairDatabase(string fileName, string password, GaugeHookInfo gauge);
    }

    public interface IVistaDBDatabase : IDisposable
    {
        bool IsClosed { get; }
        string Name { get; }
        VistaDBDatabaseOpenMode Mode { get; }
        int PageSize { get; }
        CultureInfo Culture { get; }
        bool CaseSensitive { get; }
        string Description { get; set; }
        int NestedTransactionLevel { get; }
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        void Close();
        IVistaDBTableSchema TableSchema(string tableName);
        IVistaDBTableSchema NewTable(string tableName);
        IVistaDBTable CreateTable(IVistaDBTableSchema schema, bool exclusive, bool readOnly);
        void DropTable(string tableName);
        IVistaDBTable OpenTable(string tableName, bool exclusive, bool readOnly);
        ArrayList EnumTables();
        IVistaDBViewList EnumViews();
        IVistaDBCLRTriggerList EnumCLRTriggers();
        IVistaDBCLRTriggerList EnumCLRTriggers(string tableName);
        IVistaDBCLRProcList EnumCLRProcs();
        IVistaDBRelationshipList Relationships { get; }
        void SetEventHandler(IVistaDBHandler handler);
    }

    public interface IVistaDBTable : IDisposable
    {
        string Name { get; }
        long RowCount { get; }
        bool StartOfTable { get; }
        bool EndOfTable { get; }
        IVistaDBRow CurrentRow { get; }
        void First();
        void Next();
        IVistaDBValue Get(string columnName);
        void PutString(string columnName, string value);
        void PutInt32(string columnName, int value);
        void PutDateTime(string columnName, DateTime value);
        void PutValue(string columnName, object value);
        void Insert();
        void Post();
        void Delete();
        bool Find(string keyEvaluationExpression, string indexName, bool partialMatching, bool softPosition);
        object Evaluate(string expression);
        void Close();
        void CreateIdentity(string columnName, string seedExpression, string stepExpression);
        void DropIdentity(string columnName);
        void CreateDefaultValue(string columnName, string scriptExpression, bool useInUpdate, string description);
        void DropDefaultValue(string columnName);
        void CreateIndex(string indexName, string keyExpression, bool primary, bool unique);
        void CreateFTSIndex(string indexName, string keyExpression);
        void DropIndex(string indexName);
        void CreateConstraint(string constraintName, string scriptExpression, string description, bool insertion, bool update, bool delete);
        void DropConstraint(string constraintName);
        void CreateForeignKey(string constraintName, string foreignKey, string primaryTable, VistaDBReferentialIntegrity updateIntegrity, VistaDBReferentialIntegrity deleteIntegrity, string description);
        void DropForeignKey(string constraintName);
    }

    public interface IVistaDBColumnAttributes
    {
        string Name { get; }
        int RowIndex { get; }
        VistaDBType Type { get; }
        int MaxLength { get; }
        bool ExtendedType { get; }
        Type SystemType { get; }
        int CodePage { get; }
        bool AllowNull { get; }
        bool Encrypted { get; }
        string Caption { get; set; }
        string Description { get; set; }
    }

    public interface IVistaDBKeyColumn
    {
        int RowIndex { get; }
        bool Descending { get; }
    }

    public interface IVistaDBIndexInformation
    {
        string Name { get; }
        bool Primary { get; }
        bool Unique { get; }
        bool FKConstraint { get; }
        bool VIndex { get; }
        bool FTS { get; }
        string KeyExpression { get; }
        string ForExpression { get; }
        IVistaDBKeyColumn[] KeyStructure { get; }
    }

    public interface IVistaDBConstraintInformation
    {
        string Name { get; }
        string Expression { get; }
        string Description { get; }
        bool AffectsInsertion { get; }
        bool AffectsUpdate { get; }
        bool AffectsDelete { get; }
    }

    public interface IVistaDBRelationshipInformation
    {
        string Name { get; }
        string Description { get; }
        string PrimaryTable { get; }
        string ForeignTable { get; }
        string ForeignKey { get; }
        VistaDBReferentialIntegrity UpdateIntegrity { get; }
        VistaDBReferentialIntegrity DeleteIntegrity { get; }
    }

    public interface IVistaDBIdentityInformation
    {
        string ColumnName { get; }
        string SeedExpression { get; }
        string StepExpression { get; }
    }

    public interface IVistaDBDefaultValueInformation
    {
        string ColumnName { get; }
        string Expression { get; }
        bool UseInUpdate { get; }
        string Description { get; }
    }

    public interface IVistaDBCLRTrigger
    {
        string Name { get; }
        string TableName { get; }
        string AssemblyName { get; }
        string FullHostedName { get; }
        string Signature { get; }
        string Description { get; }
        TriggerAction TriggerAction { get; }
    }

    public interface IVistaDBCLRProc
    {
        string Name { get; }
        string FullHostedName { get; }
        string AssemblyName { get; }
        string Signature { get; }
        string Description { get; }
    }

    /// <summary>A named list: enumerable, Count, Values and a name indexer that gives null when absent.</summary>
    public class VistaDBNamedList<T> : IEnumerable where T : class
    {
        readonly List<KeyValuePair<string, T>> items = new List<KeyValuePair<string, T>>();
        internal void Add(string name, T item) { items.Add(new KeyValuePair<string, T>(name, item)); }
        public int Count { get { return items.Count; } }
        public T this[string name]
        {
            get
            {
                foreach (KeyValuePair<string, T> kv in items)
                    if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return kv.Value;
                return null;
            }
        }
        public ICollection<T> Values { get { return items.ConvertAll(kv => kv.Value); } }
        public IEnumerator GetEnumerator() { return Values.GetEnumerator(); }
    }

    public interface IVistaDBCLRTriggerList : IEnumerable { int Count { get; } IVistaDBCLRTrigger this[string name] { get; } }
    public interface IVistaDBCLRProcList : IEnumerable { int Count { get; } IVistaDBCLRProc this[string name] { get; } }
    public interface IVistaDBRelationshipList : IEnumerable { int Count { get; } IVistaDBRelationshipInformation this[string name] { get; } }

    public interface IVistaDBViewList : IEnumerable { int Count { get; } IVistaDBViewInformation this[string name] { get; } }

    public interface IVistaDBViewInformation
    {
        string Name { get; }
        string Expression { get; }
        string Description { get; }
    }

    class ViewInfo : IVistaDBViewInformation
    {
        public string Name { get; set; }
        public string Expression { get; set; }
        public string Description { get; set; }
    }

    class ViewList : VistaDBNamedList<IVistaDBViewInformation>, IVistaDBViewList { }
    class TriggerList : VistaDBNamedList<IVistaDBCLRTrigger>, IVistaDBCLRTriggerList { }
    class ProcList : VistaDBNamedList<IVistaDBCLRProc>, IVistaDBCLRProcList { }
    class RelationshipList : VistaDBNamedList<IVistaDBRelationshipInformation>, IVistaDBRelationshipList { }

    public interface IVistaDBTableSchema : IEnumerable
    {
        string Name { get; }
        int ColumnCount { get; }
        IVistaDBColumnAttributes this[int index] { get; }
        IVistaDBColumnAttributes this[string name] { get; }
        VistaDBNamedList<IVistaDBIndexInformation> Indexes { get; }
        VistaDBNamedList<IVistaDBConstraintInformation> Constraints { get; }
        VistaDBNamedList<IVistaDBRelationshipInformation> ForeignKeys { get; }
        VistaDBNamedList<IVistaDBIdentityInformation> Identities { get; }
        VistaDBNamedList<IVistaDBDefaultValueInformation> DefaultValues { get; }
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type);
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type, int maxLength);
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type, int maxLength, int codePage);
        IVistaDBColumnAttributes AddColumn(string name, VistaDBType type, int maxLength, int codePage, bool allowNull);
        IVistaDBIndexInformation DefineIndex(string name, string keyExpression, bool primary, bool unique);
        IVistaDBIdentityInformation DefineIdentity(string columnName, string seedExpression, string stepExpression);
    }

    #region information objects

    class ColumnInfo : IVistaDBColumnAttributes
    {
        public string Name { get; set; }
        public int RowIndex { get; set; }
        public VistaDBType Type { get; set; }
        public int MaxLength { get; set; }
        public bool ExtendedType { get { return Type == VistaDBType.Text || Type == VistaDBType.NText || Type == VistaDBType.Image; } }
        public Type SystemType { get { return Types.SystemType(Type); } }
        public int CodePage { get; set; }
        public bool AllowNull { get; set; }
        public bool Encrypted { get; set; }
        public bool Primary { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
    }

    class KeyColumn : IVistaDBKeyColumn
    {
        public int RowIndex { get; set; }
        public bool Descending { get; set; }
    }

    class IndexInfo : IVistaDBIndexInformation
    {
        public string Name { get; set; }
        public bool Primary { get; set; }
        public bool Unique { get; set; }
        public bool FKConstraint { get; set; }
        public bool VIndex { get; set; }
        public bool FTS { get; set; }
        public string KeyExpression { get; set; }
        public string ForExpression { get; set; }
        public IVistaDBKeyColumn[] KeyStructure { get; set; }
    }

    class ConstraintInfo : IVistaDBConstraintInformation
    {
        public string Name { get; set; }
        public string Expression { get; set; }
        public string Description { get; set; }
        public bool AffectsInsertion { get; set; }
        public bool AffectsUpdate { get; set; }
        public bool AffectsDelete { get; set; }
    }

    class RelationshipInfo : IVistaDBRelationshipInformation
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string PrimaryTable { get; set; }
        public string ForeignTable { get; set; }
        public string ForeignKey { get; set; }
        public VistaDBReferentialIntegrity UpdateIntegrity { get; set; }
        public VistaDBReferentialIntegrity DeleteIntegrity { get; set; }
    }

    class IdentityInfo : IVistaDBIdentityInformation
    {
        public string ColumnName { get; set; }
        public string SeedExpression { get; set; }
        public string StepExpression { get; set; }
    }

    class DefaultValueInfo : IVistaDBDefaultValueInformation
    {
        public string ColumnName { get; set; }
        public string Expression { get; set; }
        public bool UseInUpdate { get; set; }
        public string Description { get; set; }
    }

    #endregion

    static class Types
    {
        internal static string Declared(VistaDBType type, int maxLength)
        {
            switch (type)
            {
                case VistaDBType.Char: case VistaDBType.NChar: case VistaDBType.VarChar: case VistaDBType.NVarChar:
                case VistaDBType.VarBinary:
                    return type + "(" + (maxLength > 0 ? maxLength : 1) + ")";
                default:
                    return type.ToString();
            }
        }

        internal static VistaDBType Parse(string declared, out int maxLength)
        {
            maxLength = 0;
            string t = (declared ?? string.Empty).Trim();
            int p = t.IndexOf('(');
            if (p >= 0)
            {
                int.TryParse(t.Substring(p + 1).TrimEnd(')', ' ').Split(',')[0], out maxLength);
                t = t.Substring(0, p).Trim();
            }
            VistaDBType type;
            if (Enum.TryParse(t, true, out type)) { if (maxLength == 0) maxLength = FixedLength(type); return type; }
            switch (t.ToUpperInvariant())
            {
                case "INTEGER": maxLength = 8; return VistaDBType.BigInt;
                case "TEXT": case "": return VistaDBType.NText;
                case "BLOB": return VistaDBType.Image;
                case "DOUBLE": case "NUMERIC": maxLength = 8; return VistaDBType.Float;
                case "BOOLEAN": maxLength = 1; return VistaDBType.Bit;
                case "GUID": maxLength = 16; return VistaDBType.UniqueIdentifier;
            }
            return VistaDBType.Unknown;
        }

        static int FixedLength(VistaDBType type)
        {
            switch (type)
            {
                case VistaDBType.TinyInt: case VistaDBType.Bit: return 1;
                case VistaDBType.SmallInt: return 2;
                case VistaDBType.Int: case VistaDBType.Real: case VistaDBType.SmallDateTime: case VistaDBType.SmallMoney: return 4;
                case VistaDBType.BigInt: case VistaDBType.Float: case VistaDBType.DateTime: case VistaDBType.Money: case VistaDBType.Timestamp: return 8;
                case VistaDBType.Decimal: case VistaDBType.UniqueIdentifier: return 16;
            }
            return 0;
        }

        internal static Type SystemType(VistaDBType type)
        {
            switch (type)
            {
                case VistaDBType.TinyInt: return typeof(byte);
                case VistaDBType.SmallInt: return typeof(short);
                case VistaDBType.Int: return typeof(int);
                case VistaDBType.BigInt: case VistaDBType.Timestamp: return typeof(long);
                case VistaDBType.Real: return typeof(float);
                case VistaDBType.Float: return typeof(double);
                case VistaDBType.Decimal: case VistaDBType.Money: case VistaDBType.SmallMoney: return typeof(decimal);
                case VistaDBType.Bit: return typeof(bool);
                case VistaDBType.DateTime: case VistaDBType.SmallDateTime: return typeof(DateTime);
                case VistaDBType.Image: case VistaDBType.VarBinary: return typeof(byte[]);
                case VistaDBType.UniqueIdentifier: return typeof(Guid);
            }
            return typeof(string);
        }
    }

    class DDA : IVistaDBDDA
    {
        public IVistaDBDatabase OpenDatabase(string fileName, VistaDBDatabaseOpenMode mode, string password)
        {
            return Database.Open(fileName, mode, password, false);
        }

        /// <summary>
        /// This stub keeps the file in a plain folder under the local application data, unlike
        /// VistaDB, which opens it from the application's isolated storage.
        /// </summary>
        public IVistaDBDatabase OpenIsolatedDatabase(string fileName, VistaDBDatabaseOpenMode mode, string password)
        {
            return Database.Open(IsolatedPath(fileName), mode, password, false);
        }

        static string IsolatedPath(string fileName)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IsolatedStorage", "VistaDB");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Path.GetFileName(fileName));
        }

        public IVistaDBDatabase CreateDatabase(string fileName, bool exclusive, string password, int pageSize, int LCID, bool caseSensitive)
        {
            string full = Path.GetFullPath(fileName);
            if (File.Exists(full))
                throw new VistaDBException(107, "Database already exists: " + full);
            Database.Create(full, password, pageSize, LCID, caseSensitive);
            return Database.Open(full, exclusive ? VistaDBDatabaseOpenMode.ExclusiveReadWrite : VistaDBDatabaseOpenMode.NonexclusiveReadWrite, password, false);
        }

        public void PackDatabase(string fileName, string oldPassword, string newPassword, int pageSize, int LCID, bool caseSensitive, bool backup, GaugeHookInfo gauge)
        {
            Pack(fileName, oldPassword, newPassword, pageSize, LCID, caseSensitive, true, backup, gauge);
        }

        public void PackDatabase(string fileName, string password, bool backup, GaugeHookInfo gauge)
        {
            Pack(fileName, password, password, 0, 0, false, false, backup, gauge);
        }

        /// <summary>Rewrites a closed file: sets the new settings and password, upgrades an old format, then VACUUM.</summary>
        static void Pack(string fileName, string oldPassword, string newPassword, int pageSize, int LCID, bool caseSensitive, bool settings, bool backup, GaugeHookInfo gauge)
        {
            if (gauge != null) gauge("Pack", 0);
            if (backup)
                File.Copy(fileName, Path.ChangeExtension(fileName, ".bak"), true);
            using (Database db = Database.Open(fileName, VistaDBDatabaseOpenMode.ExclusiveReadWrite, oldPassword, true))
            {
                if (settings)
                {
                    db.SetMeta("db", "", "", "pagesize", pageSize.ToString());
                    db.SetMeta("db", "", "", "lcid", LCID.ToString());
                    db.SetMeta("db", "", "", "case", caseSensitive ? "1" : "0");
                }
                db.SetMeta("db", "", "", "password", Database.Hash(newPassword));
                if (gauge != null) gauge("Pack", 50);
                int bytes = Database.SqlitePageSize(db.PageSize);
                if (bytes > 0) db.Exec("PRAGMA page_size = " + bytes);
                db.Exec("VACUUM");
            }
            if (gauge != null) gauge("Pack", 100);
        }

        /// <summary>Checks the file; a damaged one has its indexes rebuilt (REINDEX) before the VACUUM.</summary>
        public void RepairDatabase(string fileName, string password, GaugeHookInfo gauge)
        {
            if (gauge != null) gauge("Repair", 0);
            using (Database db = Database.Open(fileName, VistaDBDatabaseOpenMode.ExclusiveReadWrite, password, true))
            {
                string check = Convert.ToString(db.Scalar("PRAGMA integrity_check"));
                if (gauge != null) gauge("Repair", 50);
                if (check != "ok")
                    db.Exec("REINDEX");
                db.Exec("VACUUM");
            }
            if (gauge != null) gauge("Repair", 100);
        }
    }

    class Database : IVistaDBDatabase
    {
        internal const string Meta = "__vdb_meta";
        internal const string Procs = "__vdb_procs";
        internal const string Version = "3";
        internal SqliteConnection Connection;
        readonly string name;
        readonly VistaDBDatabaseOpenMode mode;
        readonly bool readOnly;
        int transactionLevel;
        IVistaDBHandler handler;

        Database(string name, VistaDBDatabaseOpenMode mode)
        {
            this.name = name;
            this.mode = mode;
            readOnly = !(mode == VistaDBDatabaseOpenMode.ExclusiveReadWrite || mode == VistaDBDatabaseOpenMode.NonexclusiveReadWrite);
        }

        internal static string Q(string identifier) { return "[" + identifier.Replace("]", "]]") + "]"; }

        internal static string Hash(string password)
        {
            if (string.IsNullOrEmpty(password)) return string.Empty;
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
        }

        internal static int SqlitePageSize(int pageSize)
        {
            int bytes = pageSize * 1024;
            return bytes >= 512 && bytes <= 65536 && (bytes & (bytes - 1)) == 0 ? bytes : 0;
        }

        internal static void Create(string fileName, string password, int pageSize, int LCID, bool caseSensitive)
        {
            SqliteConnection.CreateFile(fileName);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + fileName))
            {
                c.Open();
                int bytes = SqlitePageSize(pageSize);
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    if (bytes > 0) { cmd.CommandText = "PRAGMA page_size = " + bytes; cmd.ExecuteNonQuery(); }
                    cmd.CommandText = "CREATE TABLE " + Meta + " (kind TEXT, tbl TEXT, name TEXT, prop TEXT, val TEXT, PRIMARY KEY (kind, tbl, name, prop));" +
                        "CREATE TABLE " + Procs + " (PROC_NAME NVarChar(128), PROC_DESCRIPTION NText, PROC_BODY NText, PARAM_ORDER Int, PARAM_NAME NVarChar(128), " +
                        "PARAM_TYPE Int, IS_OUTPUT Bit, DEFAULT_VALUE NText, RETURN_TYPE Int, IS_UDF Bit);" +
                        "INSERT INTO " + Meta + " VALUES ('db','','','version',@v), ('db','','','password',@p), ('db','','','pagesize',@s), ('db','','','lcid',@l), ('db','','','case',@c), ('db','','','description','');";
                    cmd.Parameters.AddWithValue("@v", Version);
                    cmd.Parameters.AddWithValue("@p", Hash(password));
                    cmd.Parameters.AddWithValue("@s", pageSize.ToString());
                    cmd.Parameters.AddWithValue("@l", LCID.ToString());
                    cmd.Parameters.AddWithValue("@c", caseSensitive ? "1" : "0");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Opens a file; upgrade (used by pack) adds the side tables to a file that lacks them.</summary>
        internal static Database Open(string fileName, VistaDBDatabaseOpenMode mode, string password, bool upgrade)
        {
            return Open(fileName, mode, password, upgrade, false);
        }

        /// <summary>
        /// sqlOnly (an ADO.NET connection from a connection string) also accepts a plain SQLite file without the
        /// side tables, since plain SQL does not need them.
        /// </summary>
        internal static Database Open(string fileName, VistaDBDatabaseOpenMode mode, string password, bool upgrade, bool sqlOnly)
        {
            string full = Path.GetFullPath(fileName);
            if (!File.Exists(full))
                throw new VistaDBException(2, "Database file not found: " + full);
            Database db = new Database(full, mode);
            try
            {
                db.Connection = new SqliteConnection("Data Source=" + full + (db.readOnly && !upgrade ? ";Read Only=True" : ""));
                db.Connection.Open();
                if (mode == VistaDBDatabaseOpenMode.ExclusiveReadWrite || mode == VistaDBDatabaseOpenMode.ExclusiveReadOnly)
                    db.Exec("PRAGMA locking_mode = EXCLUSIVE");
                db.Exec("PRAGMA recursive_triggers = OFF");
                bool hasMeta = Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM sqlite_master WHERE name = @p0", Meta)) > 0;
                if (sqlOnly && !hasMeta)
                    return db;
                if (!hasMeta || db.GetMeta("db", "", "", "version") != Version)
                {
                    if (!upgrade)
                        throw new VistaDBException(VistaDBException.OldFormat, "Database format has changed; the database must be packed: " + full);
                    db.Upgrade(hasMeta);
                }
                string stored = db.GetMeta("db", "", "", "password") ?? string.Empty;
                if (stored != Hash(password))
                    throw new VistaDBException(VistaDBException.WrongPassword, "Invalid or missing password: " + full);
                if (db.Connection.State == System.Data.ConnectionState.Open)
                    db.Scalar("SELECT COUNT(*) FROM " + Meta);   // takes the lock now for an exclusive open
                return db;
            }
            catch (SqliteException e)
            {
                db.Close();
                throw new VistaDBException((int)e.ErrorCode, e.Message, e);
            }
            catch
            {
                db.Close();
                throw;
            }
        }

        void Upgrade(bool hasMeta)
        {
            if (!hasMeta)
                Exec("CREATE TABLE " + Meta + " (kind TEXT, tbl TEXT, name TEXT, prop TEXT, val TEXT, PRIMARY KEY (kind, tbl, name, prop))");
            if (Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master WHERE name = @p0", Procs)) == 0)
                Exec("CREATE TABLE " + Procs + " (PROC_NAME NVarChar(128), PROC_DESCRIPTION NText, PROC_BODY NText, PARAM_ORDER Int, PARAM_NAME NVarChar(128), " +
                     "PARAM_TYPE Int, IS_OUTPUT Bit, DEFAULT_VALUE NText, RETURN_TYPE Int, IS_UDF Bit)");
            if (GetMeta("db", "", "", "pagesize") == null) SetMeta("db", "", "", "pagesize", "1");
            if (GetMeta("db", "", "", "lcid") == null) SetMeta("db", "", "", "lcid", CultureInfo.CurrentCulture.LCID.ToString());
            if (GetMeta("db", "", "", "case") == null) SetMeta("db", "", "", "case", "0");
            if (GetMeta("db", "", "", "password") == null) SetMeta("db", "", "", "password", string.Empty);
            SetMeta("db", "", "", "version", Version);
        }

        #region SQL helpers

        internal SqliteCommand Command(string sql, params object[] args)
        {
            if (IsClosed) throw new VistaDBException(1, "Database is closed");
            SqliteCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        internal int Exec(string sql, params object[] args)
        {
            try { using (SqliteCommand cmd = Command(sql, args)) return cmd.ExecuteNonQuery(); }
            catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        internal object Scalar(string sql, params object[] args)
        {
            try { using (SqliteCommand cmd = Command(sql, args)) return cmd.ExecuteScalar(); }
            catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        internal List<object[]> Rows(string sql, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            try
            {
                using (SqliteCommand cmd = Command(sql, args))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
            }
            catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
            return rows;
        }

        internal string GetMeta(string kind, string tbl, string name, string prop)
        {
            object v = Scalar("SELECT val FROM " + Meta + " WHERE kind = @p0 AND tbl = @p1 AND name = @p2 AND prop = @p3", kind, tbl, name, prop);
            return v == null || v is DBNull ? null : v.ToString();
        }

        internal void SetMeta(string kind, string tbl, string name, string prop, string val)
        {
            Exec("INSERT OR REPLACE INTO " + Meta + " (kind, tbl, name, prop, val) VALUES (@p0, @p1, @p2, @p3, @p4)", kind, tbl, name, prop, val);
        }

        internal Dictionary<string, string> MetaProps(string kind, string tbl, string name)
        {
            Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (object[] r in Rows("SELECT prop, val FROM " + Meta + " WHERE kind = @p0 AND tbl = @p1 AND name = @p2", kind, tbl, name))
                d[(string)r[0]] = r[1] as string;
            return d;
        }

        internal List<string> MetaNames(string kind, string tbl)
        {
            List<string> names = new List<string>();
            foreach (object[] r in Rows("SELECT DISTINCT name FROM " + Meta + " WHERE kind = @p0 AND (@p1 IS NULL OR tbl = @p1) ORDER BY rowid", kind, tbl))
                names.Add((string)r[0]);
            return names;
        }

        internal void DeleteMeta(string kind, string tbl, string name)
        {
            Exec("DELETE FROM " + Meta + " WHERE kind = @p0 AND tbl = @p1 AND name = @p2", kind, tbl, name);
        }

        internal void DropTriggers(string prefix)
        {
            foreach (object[] r in Rows("SELECT name FROM sqlite_master WHERE type = 'trigger' AND substr(name, 1, length(@p0)) = @p0", prefix))
                Exec("DROP TRIGGER " + Q((string)r[0]));
        }

        internal bool TableExists(string table)
        {
            return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", table)) > 0;
        }

        #endregion

        #region IVistaDBDatabase

        public bool IsClosed { get { return Connection == null || Connection.State != System.Data.ConnectionState.Open; } }
        public string Name { get { return name; } }
        public VistaDBDatabaseOpenMode Mode { get { return mode; } }
        internal bool ReadOnly { get { return readOnly; } }

        public int PageSize
        {
            get { int v; return int.TryParse(GetMeta("db", "", "", "pagesize"), out v) ? v : 1; }
        }

        public CultureInfo Culture
        {
            get
            {
                int lcid;
                try { if (int.TryParse(GetMeta("db", "", "", "lcid"), out lcid) && lcid > 0) return new CultureInfo(lcid); }
                catch (ArgumentException) { }
                return CultureInfo.InvariantCulture;
            }
        }

        public bool CaseSensitive { get { return GetMeta("db", "", "", "case") == "1"; } }

        public string Description
        {
            get { return GetMeta("db", "", "", "description") ?? string.Empty; }
            set { SetMeta("db", "", "", "description", value ?? string.Empty); }
        }

        public int NestedTransactionLevel { get { return transactionLevel; } }

        public void BeginTransaction()
        {
            Exec(transactionLevel == 0 ? "BEGIN" : "SAVEPOINT vdb" + transactionLevel);
            transactionLevel++;
        }

        public void CommitTransaction()
        {
            if (transactionLevel == 0) throw new VistaDBException(1, "No transaction is open");
            transactionLevel--;
            Exec(transactionLevel == 0 ? "COMMIT" : "RELEASE vdb" + transactionLevel);
        }

        public void RollbackTransaction()
        {
            if (transactionLevel == 0) throw new VistaDBException(1, "No transaction is open");
            transactionLevel--;
            if (transactionLevel == 0) Exec("ROLLBACK");
            else Exec("ROLLBACK TO vdb" + transactionLevel + "; RELEASE vdb" + transactionLevel);
        }

        public void Close()
        {
            if (Connection == null) return;
            Connection.Close();
            Connection.Dispose();
            Connection = null;
            transactionLevel = 0;
        }

        public void Dispose() { Close(); }

        public IVistaDBTableSchema TableSchema(string tableName)
        {
            if (!TableExists(tableName))
                throw new VistaDBException(140, "Table not found: " + tableName);
            return TableSchemaImpl.Load(this, tableName);
        }

        public IVistaDBTableSchema NewTable(string tableName) { return new TableSchemaImpl(tableName); }

        /// <summary>
        /// The exclusive argument is ignored here as in OpenTable, unlike VistaDB, which opens the
        /// new table exclusively when it is set.
        /// </summary>
        public IVistaDBTable CreateTable(IVistaDBTableSchema schema, bool exclusive, bool readOnly)
        {
            TableSchemaImpl s = (TableSchemaImpl)schema;
            if (TableExists(s.Name))
                throw new VistaDBException(141, "Table already exists: " + s.Name);
            List<string> cols = new List<string>();
            // An identity column stays nullable in SQLite: its value is filled in after the insert (see CreateIdentity).
            foreach (ColumnInfo c in s.Columns)
                cols.Add(Q(c.Name) + " " + Types.Declared(c.Type, c.MaxLength) + (c.AllowNull || s.Identities[c.Name] != null ? "" : " NOT NULL"));
            BeginTransaction();
            try
            {
                Exec("CREATE TABLE " + Q(s.Name) + " (" + string.Join(", ", cols.ToArray()) + ")");
                foreach (ColumnInfo c in s.Columns)
                {
                    if (c.CodePage != 0) SetMeta("col", s.Name, c.Name, "codepage", c.CodePage.ToString());
                    if (!string.IsNullOrEmpty(c.Caption)) SetMeta("col", s.Name, c.Name, "caption", c.Caption);
                    if (!string.IsNullOrEmpty(c.Description)) SetMeta("col", s.Name, c.Name, "description", c.Description);
                }
                Table t = new Table(this, s.Name, false);
                foreach (IVistaDBIdentityInformation i in s.Identities.Values)
                    t.CreateIdentity(i.ColumnName, i.SeedExpression, i.StepExpression);
                foreach (IVistaDBIndexInformation i in s.Indexes.Values)
                    t.CreateIndex(i.Name, i.KeyExpression, i.Primary, i.Unique);
                CommitTransaction();
                return new Table(this, s.Name, readOnly || this.readOnly);
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }

        public void DropTable(string tableName)
        {
            if (!TableExists(tableName))
                throw new VistaDBException(140, "Table not found: " + tableName);
            foreach (object[] r in Rows("SELECT name, tbl FROM " + Meta + " WHERE kind = 'fk' AND prop = 'primary' AND val = @p0 COLLATE NOCASE AND tbl <> @p0 COLLATE NOCASE", tableName))
                throw new VistaDBException(142, "Table " + tableName + " is referenced by foreign key " + r[0] + " of table " + r[1]);
            BeginTransaction();
            try
            {
                foreach (string fk in MetaNames("fk", tableName))
                    new Table(this, tableName, false).DropForeignKey(fk);
                Exec("DROP TABLE " + Q(tableName));
                DropTriggers("__vdb_" + tableName + "|");
                Exec("DELETE FROM " + Meta + " WHERE tbl = @p0 COLLATE NOCASE", tableName);
                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// The exclusive argument is ignored in this stub, so other connections can still open the
        /// table, unlike VistaDB, which opens it for this connection alone.
        /// </summary>
        public IVistaDBTable OpenTable(string tableName, bool exclusive, bool readOnly)
        {
            if (!TableExists(tableName))
                throw new VistaDBException(140, "Table not found: " + tableName);
            return new Table(this, tableName, readOnly || this.readOnly);
        }

        public ArrayList EnumTables()
        {
            ArrayList list = new ArrayList();
            foreach (object[] r in Rows("SELECT name FROM sqlite_master WHERE type = 'table' AND substr(name, 1, 7) <> 'sqlite_' AND substr(name, 1, 6) <> '__vdb_' ORDER BY name"))
                list.Add(r[0]);
            return list;
        }

        /// <summary>The views with their SELECT statements (the text after "AS" of the CREATE VIEW).</summary>
        public IVistaDBViewList EnumViews()
        {
            ViewList list = new ViewList();
            foreach (object[] r in Rows("SELECT name, sql FROM sqlite_master WHERE type = 'view' ORDER BY name"))
            {
                string sql = Convert.ToString(r[1]);
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sql, @"^\s*CREATE\s+(TEMP\w*\s+)?VIEW\s+.*?\s+AS\s+(?<select>.*)$",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
                list.Add((string)r[0], new ViewInfo { Name = (string)r[0], Expression = m.Success ? m.Groups["select"].Value : sql, Description = GetMeta("view", "", (string)r[0], "description") ?? string.Empty });
            }
            return list;
        }

        // CLR code cannot be hosted by SQLite: the lists are always empty.
        public IVistaDBCLRTriggerList EnumCLRTriggers() { return new TriggerList(); }
        public IVistaDBCLRTriggerList EnumCLRTriggers(string tableName) { return new TriggerList(); }
        public IVistaDBCLRProcList EnumCLRProcs() { return new ProcList(); }

        public IVistaDBRelationshipList Relationships
        {
            get
            {
                RelationshipList list = new RelationshipList();
                foreach (object[] r in Rows("SELECT DISTINCT tbl FROM " + Meta + " WHERE kind = 'fk'"))
                    foreach (string fk in MetaNames("fk", (string)r[0]))
                        list.Add(fk, TableSchemaImpl.LoadRelationship(this, (string)r[0], fk));
                return list;
            }
        }

        /// <summary>
        /// The handler is only stored and never called, so no insert, update or delete here runs
        /// it, unlike VistaDB, which calls the registered hook for the event type it names.
        /// </summary>
        public void SetEventHandler(IVistaDBHandler handler) { this.handler = handler; }

        #endregion
    }

    class TableSchemaImpl : IVistaDBTableSchema
    {
        readonly string name;
        internal readonly List<ColumnInfo> Columns = new List<ColumnInfo>();
        readonly VistaDBNamedList<IVistaDBIndexInformation> indexes = new VistaDBNamedList<IVistaDBIndexInformation>();
        readonly VistaDBNamedList<IVistaDBConstraintInformation> constraints = new VistaDBNamedList<IVistaDBConstraintInformation>();
        readonly VistaDBNamedList<IVistaDBRelationshipInformation> foreignKeys = new VistaDBNamedList<IVistaDBRelationshipInformation>();
        readonly VistaDBNamedList<IVistaDBIdentityInformation> identities = new VistaDBNamedList<IVistaDBIdentityInformation>();
        readonly VistaDBNamedList<IVistaDBDefaultValueInformation> defaults = new VistaDBNamedList<IVistaDBDefaultValueInformation>();

        internal TableSchemaImpl(string name) { this.name = name; }

        internal static TableSchemaImpl Load(Database db, string table)
        {
            TableSchemaImpl s = new TableSchemaImpl(table);
            // All side-table rows of the table at once: kind -> object name -> property -> value, in insertion order.
            Dictionary<string, Dictionary<string, Dictionary<string, string>>> all = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            foreach (object[] r in db.Rows("SELECT kind, name, prop, val FROM " + Database.Meta + " WHERE tbl = @p0 COLLATE NOCASE ORDER BY rowid", table))
            {
                Dictionary<string, Dictionary<string, string>> byName;
                if (!all.TryGetValue((string)r[0], out byName)) all[(string)r[0]] = byName = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
                Dictionary<string, string> props;
                if (!byName.TryGetValue((string)r[1], out props)) byName[(string)r[1]] = props = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                props[(string)r[2]] = r[3] as string;
            }
            Func<string, IEnumerable<string>> names = kind => all.ContainsKey(kind) ? (IEnumerable<string>)all[kind].Keys : new string[0];
            Func<string, string, Dictionary<string, string>> meta = (kind, name) =>
                all.ContainsKey(kind) && all[kind].ContainsKey(name) ? all[kind][name] : new Dictionary<string, string>();
            foreach (object[] r in db.Rows("PRAGMA table_info(" + Database.Q(table) + ")"))
            {
                int len;
                ColumnInfo c = new ColumnInfo { Name = (string)r[1], RowIndex = s.Columns.Count, AllowNull = Convert.ToInt64(r[3]) == 0, Primary = Convert.ToInt64(r[5]) > 0 };
                c.Type = Types.Parse(r[2] as string, out len);
                c.MaxLength = len;
                Dictionary<string, string> m = meta("col", c.Name);
                string v;
                c.Caption = m.TryGetValue("caption", out v) ? v : string.Empty;
                c.Description = m.TryGetValue("description", out v) ? v : string.Empty;
                c.CodePage = m.TryGetValue("codepage", out v) ? int.Parse(v) : 0;
                s.Columns.Add(c);
            }
            foreach (object[] r in db.Rows("PRAGMA index_list(" + Database.Q(table) + ")"))
            {
                string physical = (string)r[1];
                string prefix = table + ".";
                string idxName = physical.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? physical.Substring(prefix.Length) : physical;
                Dictionary<string, string> m = meta("idx", idxName);
                List<IVistaDBKeyColumn> keys = new List<IVistaDBKeyColumn>();
                List<string> parts = new List<string>();
                foreach (object[] k in db.Rows("PRAGMA index_xinfo(" + Database.Q(physical) + ")"))
                {
                    if (Convert.ToInt64(k[5]) == 0) continue;   // the rowid part of the key
                    int cid = Convert.ToInt32(k[1]);
                    bool desc = Convert.ToInt64(k[3]) != 0;
                    keys.Add(new KeyColumn { RowIndex = cid, Descending = desc });
                    string col = cid >= 0 && cid < s.Columns.Count ? s.Columns[cid].Name : Convert.ToString(k[2]);
                    parts.Add(desc ? "DESC(" + col + ")" : col);
                }
                string kv;
                s.indexes.Add(idxName, new IndexInfo
                {
                    Name = idxName,
                    Primary = m.TryGetValue("primary", out kv) ? kv == "1" : Convert.ToString(r[3]) == "pk",
                    Unique = Convert.ToInt64(r[2]) != 0,
                    FTS = m.TryGetValue("fts", out kv) && kv == "1",
                    KeyExpression = string.Join(";", parts.ToArray()),
                    ForExpression = string.Empty,
                    KeyStructure = keys.ToArray()
                });
            }
            foreach (string cn in names("chk"))
            {
                Dictionary<string, string> m = meta("chk", cn);
                s.constraints.Add(cn, new ConstraintInfo { Name = cn, Expression = m["expr"], Description = m["description"], AffectsInsertion = m["ins"] == "1", AffectsUpdate = m["upd"] == "1", AffectsDelete = m["del"] == "1" });
            }
            foreach (string fk in names("fk"))
                s.foreignKeys.Add(fk, Relationship(table, fk, meta("fk", fk)));
            foreach (string col in names("ident"))
            {
                Dictionary<string, string> m = meta("ident", col);
                s.identities.Add(col, new IdentityInfo { ColumnName = col, SeedExpression = m["seed"], StepExpression = m["step"] });
            }
            foreach (string col in names("def"))
            {
                Dictionary<string, string> m = meta("def", col);
                s.defaults.Add(col, new DefaultValueInfo { ColumnName = col, Expression = m["expr"], UseInUpdate = m["upd"] == "1", Description = m["description"] });
            }
            return s;
        }

        internal static IVistaDBRelationshipInformation LoadRelationship(Database db, string table, string fk)
        {
            return Relationship(table, fk, db.MetaProps("fk", table, fk));
        }

        static IVistaDBRelationshipInformation Relationship(string table, string fk, Dictionary<string, string> m)
        {
            return new RelationshipInfo
            {
                Name = fk, ForeignTable = table, ForeignKey = m["cols"], PrimaryTable = m["primary"], Description = m["description"],
                UpdateIntegrity = (VistaDBReferentialIntegrity)Enum.Parse(typeof(VistaDBReferentialIntegrity), m["upd"]),
                DeleteIntegrity = (VistaDBReferentialIntegrity)Enum.Parse(typeof(VistaDBReferentialIntegrity), m["del"])
            };
        }

        public string Name { get { return name; } }
        public int ColumnCount { get { return Columns.Count; } }
        public IVistaDBColumnAttributes this[int index] { get { return Columns[index]; } }
        public IVistaDBColumnAttributes this[string columnName] { get { return Columns.Find(c => string.Equals(c.Name, columnName, StringComparison.OrdinalIgnoreCase)); } }
        public IEnumerator GetEnumerator() { return Columns.GetEnumerator(); }
        public VistaDBNamedList<IVistaDBIndexInformation> Indexes { get { return indexes; } }
        public VistaDBNamedList<IVistaDBConstraintInformation> Constraints { get { return constraints; } }
        public VistaDBNamedList<IVistaDBRelationshipInformation> ForeignKeys { get { return foreignKeys; } }
        public VistaDBNamedList<IVistaDBIdentityInformation> Identities { get { return identities; } }
        public VistaDBNamedList<IVistaDBDefaultValueInformation> DefaultValues { get { return defaults; } }

        public IVistaDBColumnAttributes AddColumn(string columnName, VistaDBType type) { return AddColumn(columnName, type, 0, 0, true); }
        public IVistaDBColumnAttributes AddColumn(string columnName, VistaDBType type, int maxLength) { return AddColumn(columnName, type, maxLength, 0, true); }
        public IVistaDBColumnAttributes AddColumn(string columnName, VistaDBType type, int maxLength, int codePage) { return AddColumn(columnName, type, maxLength, codePage, true); }
        public IVistaDBColumnAttributes AddColumn(string columnName, VistaDBType type, int maxLength, int codePage, bool allowNull)
        {
            if (this[columnName] != null)
                throw new VistaDBException(143, "Column already defined: " + columnName);
            ColumnInfo c = new ColumnInfo { Name = columnName, RowIndex = Columns.Count, Type = type, MaxLength = maxLength, CodePage = codePage, AllowNull = allowNull, Caption = string.Empty, Description = string.Empty };
            Columns.Add(c);
            return c;
        }

        public IVistaDBIndexInformation DefineIndex(string indexName, string keyExpression, bool primary, bool unique)
        {
            IndexInfo i = new IndexInfo { Name = indexName, KeyExpression = keyExpression, Primary = primary, Unique = unique || primary, ForExpression = string.Empty, KeyStructure = new IVistaDBKeyColumn[0] };
            indexes.Add(indexName, i);
            return i;
        }

        public IVistaDBIdentityInformation DefineIdentity(string columnName, string seedExpression, string stepExpression)
        {
            IdentityInfo i = new IdentityInfo { ColumnName = columnName, SeedExpression = seedExpression, StepExpression = stepExpression };
            identities.Add(columnName, i);
            return i;
        }
    }

    /// <summary>A cursor over a table in rowid order; Put* fill a row buffer that Post writes.</summary>
    class Table : IVistaDBTable, IVistaDBRow
    {
        readonly Database db;
        readonly string name;
        readonly bool readOnly;
        List<long> rowids;
        int position = -1;
        Dictionary<string, object> current;
        Dictionary<string, object> buffer;
        bool inserting;

        internal Table(Database db, string name, bool readOnly)
        {
            this.db = db;
            this.name = (string)db.Scalar("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", name) ?? name;
            this.readOnly = readOnly;
        }

        string Q { get { return Database.Q(name); } }
        string Trig(string kind, string obj) { return "__vdb_" + name + "|" + kind + "|" + obj; }

        void CheckWritable()
        {
            if (readOnly) throw new VistaDBException(8, "Table " + name + " is opened read-only");
        }

        void Load()
        {
            rowids = new List<long>();
            foreach (object[] r in db.Rows("SELECT rowid FROM " + Q + " ORDER BY rowid"))
                rowids.Add(Convert.ToInt64(r[0]));
        }

        void ReadCurrent()
        {
            current = null;
            if (rowids == null || position < 0 || position >= rowids.Count) return;
            current = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (SqliteCommand cmd = db.Command("SELECT * FROM " + Q + " WHERE rowid = @p0", rowids[position]))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    if (r.Read())
                        for (int i = 0; i < r.FieldCount; i++)
                            current[r.GetName(i)] = r.GetValue(i);
            }
            catch (SqliteException e) { throw new VistaDBException((int)e.ErrorCode, e.Message, e); }
        }

        public string Name { get { return name; } }
        public long RowCount { get { return Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM " + Q)); } }
        public bool StartOfTable { get { return rowids == null || rowids.Count == 0 || position < 0; } }
        public bool EndOfTable { get { return rowids == null || position >= rowids.Count; } }
        public IVistaDBRow CurrentRow { get { return this; } }

        public IVistaDBValue this[string columnName] { get { return Get(columnName); } }

        public void First() { Load(); position = 0; ReadCurrent(); buffer = null; inserting = false; }

        public void Next()
        {
            if (rowids == null) Load();
            if (position < rowids.Count) position++;
            ReadCurrent();
            buffer = null; inserting = false;
        }

        public IVistaDBValue Get(string columnName)
        {
            object v;
            if (buffer != null && buffer.TryGetValue(columnName, out v)) return new VistaDBValue(v);
            if (current != null && current.TryGetValue(columnName, out v)) return new VistaDBValue(v);
            return new VistaDBValue(null);
        }

        public void PutString(string columnName, string value) { PutValue(columnName, value); }
        public void PutInt32(string columnName, int value) { PutValue(columnName, value); }
        public void PutDateTime(string columnName, DateTime value) { PutValue(columnName, value); }

        public void PutValue(string columnName, object value)
        {
            CheckWritable();
            if (buffer == null) buffer = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            buffer[columnName] = value;
        }

        public void Insert()
        {
            CheckWritable();
            inserting = true;
            buffer = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        public void Post()
        {
            if (buffer == null) return;
            CheckWritable();
            List<string> cols = new List<string>();
            List<object> vals = new List<object>();
            foreach (KeyValuePair<string, object> kv in buffer) { cols.Add(kv.Key); vals.Add(kv.Value); }
            if (inserting)
            {
                string sql = cols.Count == 0 ? "INSERT INTO " + Q + " DEFAULT VALUES"
                    : "INSERT INTO " + Q + " (" + string.Join(", ", cols.ConvertAll(Database.Q).ToArray()) + ") VALUES (" + Params(cols.Count, 0) + ")";
                db.Exec(sql, vals.ToArray());
                long id = Convert.ToInt64(db.Scalar("SELECT last_insert_rowid()"));
                Load();
                position = rowids.IndexOf(id);
            }
            else
            {
                if (current == null) throw new VistaDBException(182, "No current row to update in " + name);
                List<string> sets = new List<string>();
                for (int i = 0; i < cols.Count; i++) sets.Add(Database.Q(cols[i]) + " = @p" + i);
                vals.Add(rowids[position]);
                db.Exec("UPDATE " + Q + " SET " + string.Join(", ", sets.ToArray()) + " WHERE rowid = @p" + cols.Count, vals.ToArray());
            }
            buffer = null;
            inserting = false;
            ReadCurrent();
        }

        static string Params(int count, int start)
        {
            string[] p = new string[count];
            for (int i = 0; i < count; i++) p[i] = "@p" + (start + i);
            return string.Join(", ", p);
        }

        /// <summary>Deletes the current row; the cursor is then on the next row.</summary>
        public void Delete()
        {
            CheckWritable();
            if (rowids == null || position < 0 || position >= rowids.Count) return;
            db.Exec("DELETE FROM " + Q + " WHERE rowid = @p0", rowids[position]);
            rowids.RemoveAt(position);
            ReadCurrent();
        }

        /// <summary>
        /// Finds the first row matching a key expression such as "KeyString:'text'" or "'a';2" (values in the
        /// order of the index's columns) and makes it current.
        /// </summary>
        public bool Find(string keyEvaluationExpression, string indexName, bool partialMatching, bool softPosition)
        {
            TableSchemaImpl schema = TableSchemaImpl.Load(db, name);
            IVistaDBIndexInformation index = schema.Indexes[indexName];
            if (index == null) throw new VistaDBException(150, "Index not found: " + indexName);
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            int k = 0;
            foreach (string part in SplitTop(keyEvaluationExpression, ';'))
            {
                string col, val = part.Trim();
                int colon = IndexOfTop(val, ':');
                if (colon > 0) { col = val.Substring(0, colon).Trim(); val = val.Substring(colon + 1).Trim(); }
                else col = schema[index.KeyStructure[k].RowIndex].Name;
                object v = val.StartsWith("'") ? (object)val.Substring(1, val.Length - 2).Replace("''", "'") : val;
                if (partialMatching && v is string) { where.Add(Database.Q(col) + " LIKE @p" + args.Count); args.Add((string)v + "%"); }
                else { where.Add(Database.Q(col) + " = @p" + args.Count); args.Add(v); }
                k++;
            }
            object id = db.Scalar("SELECT rowid FROM " + Q + " WHERE " + string.Join(" AND ", where.ToArray()) + " ORDER BY rowid LIMIT 1", args.ToArray());
            Load();
            if (id == null || id is DBNull)
            {
                if (!softPosition) { position = rowids.Count; ReadCurrent(); }
                return false;
            }
            position = rowids.IndexOf(Convert.ToInt64(id));
            ReadCurrent();
            buffer = null; inserting = false;
            return true;
        }

        static List<string> SplitTop(string s, char sep)
        {
            List<string> parts = new List<string>();
            bool quoted = false; int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')') depth--;
                else if (!quoted && depth == 0 && c == sep) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(s.Substring(start));
            return parts;
        }

        static int IndexOfTop(string s, char c)
        {
            bool quoted = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\'') quoted = !quoted;
                else if (!quoted && s[i] == c) return i;
            }
            return -1;
        }

        /// <summary>Key expression "a;DESC(b)" as SQL: "[a], [b] DESC" (or without the DESC when just evaluated).</summary>
        static string KeyToSql(string keyExpression, bool withOrder)
        {
            List<string> cols = new List<string>();
            foreach (string p in SplitTop(keyExpression, ';'))
            {
                string part = p.Trim();
                if (part.Length == 0) continue;
                bool desc = part.StartsWith("DESC(", StringComparison.OrdinalIgnoreCase) && part.EndsWith(")");
                if (desc) part = part.Substring(5, part.Length - 6).Trim();
                if (part.StartsWith("ASC(", StringComparison.OrdinalIgnoreCase) && part.EndsWith(")")) part = part.Substring(4, part.Length - 5).Trim();
                bool plain = System.Text.RegularExpressions.Regex.IsMatch(part, @"^\w+$");
                cols.Add((plain ? Database.Q(part) : "(" + part + ")") + (desc && withOrder ? " DESC" : ""));
            }
            if (cols.Count == 0) throw new VistaDBException(151, "Empty key expression");
            return string.Join(", ", cols.ToArray());
        }

        /// <summary>Checks an expression (or a key expression) against this table; throws when it is invalid.</summary>
        public object Evaluate(string expression)
        {
            string sql = IndexOfTop(expression, ';') >= 0 || expression.TrimStart().StartsWith("DESC(", StringComparison.OrdinalIgnoreCase) ? KeyToSql(expression, false) : "(" + expression + ")";
            List<object[]> rows = db.Rows("SELECT " + sql + " FROM " + Q + " LIMIT 1");
            return rows.Count == 0 ? null : rows[0][0];
        }

        public void Close() { rowids = null; current = null; buffer = null; }
        public void Dispose() { Close(); }

        #region schema changes

        void Check(string what, string expression)
        {
            try { db.Rows("SELECT " + expression + " FROM " + Q + " LIMIT 0"); }
            catch (VistaDBException e) { throw new VistaDBException(152, "Invalid " + what + ": " + e.Message, e); }
        }

        void InTransaction(Action action)
        {
            db.BeginTransaction();
            try { action(); db.CommitTransaction(); }
            catch { db.RollbackTransaction(); throw; }
        }

        /// <summary>New rows that leave the column empty get max + step (or the seed for the first row).</summary>
        public void CreateIdentity(string columnName, string seedExpression, string stepExpression)
        {
            CheckWritable();
            if (TableSchemaImpl.Load(db, name)[columnName] == null) throw new VistaDBException(181, "Column not found: " + columnName);
            Check("identity seed", "(" + seedExpression + ")");
            Check("identity step", "(" + stepExpression + ")");
            InTransaction(() =>
            {
                db.DropTriggers(Trig("ident", columnName));
                string c = Database.Q(columnName);
                db.Exec("CREATE TRIGGER " + Database.Q(Trig("ident", columnName)) + " AFTER INSERT ON " + Q + " WHEN NEW." + c + " IS NULL BEGIN UPDATE " + Q + " SET " + c +
                        " = COALESCE((SELECT MAX(" + c + ") FROM " + Q + " WHERE rowid <> NEW.rowid) + (" + stepExpression + "), (" + seedExpression + ")) WHERE rowid = NEW.rowid; END");
                db.DeleteMeta("ident", name, columnName);
                db.SetMeta("ident", name, columnName, "seed", seedExpression);
                db.SetMeta("ident", name, columnName, "step", stepExpression);
            });
        }

        public void DropIdentity(string columnName)
        {
            CheckWritable();
            if (db.GetMeta("ident", name, columnName, "seed") == null) throw new VistaDBException(183, "Column " + columnName + " has no identity");
            InTransaction(() => { db.DropTriggers(Trig("ident", columnName)); db.DeleteMeta("ident", name, columnName); });
        }

        /// <summary>The default fills the column when an insert (and, with useInUpdate, an update) leaves it empty.</summary>
        public void CreateDefaultValue(string columnName, string scriptExpression, bool useInUpdate, string description)
        {
            CheckWritable();
            if (TableSchemaImpl.Load(db, name)[columnName] == null) throw new VistaDBException(181, "Column not found: " + columnName);
            Check("default value", "(" + scriptExpression + ")");
            InTransaction(() =>
            {
                db.DropTriggers(Trig("def", columnName));
                string c = Database.Q(columnName);
                string body = " WHEN NEW." + c + " IS NULL BEGIN UPDATE " + Q + " SET " + c + " = (" + scriptExpression + ") WHERE rowid = NEW.rowid; END";
                db.Exec("CREATE TRIGGER " + Database.Q(Trig("def", columnName) + "|i") + " AFTER INSERT ON " + Q + body);
                if (useInUpdate)
                    db.Exec("CREATE TRIGGER " + Database.Q(Trig("def", columnName) + "|u") + " AFTER UPDATE OF " + c + " ON " + Q + body);
                db.DeleteMeta("def", name, columnName);
                db.SetMeta("def", name, columnName, "expr", scriptExpression);
                db.SetMeta("def", name, columnName, "upd", useInUpdate ? "1" : "0");
                db.SetMeta("def", name, columnName, "description", description ?? string.Empty);
            });
        }

        public void DropDefaultValue(string columnName)
        {
            CheckWritable();
            if (db.GetMeta("def", name, columnName, "expr") == null) throw new VistaDBException(184, "Column " + columnName + " has no default value");
            InTransaction(() => { db.DropTriggers(Trig("def", columnName)); db.DeleteMeta("def", name, columnName); });
        }

        public void CreateIndex(string indexName, string keyExpression, bool primary, bool unique)
        {
            CheckWritable();
            if (primary)
                foreach (IVistaDBIndexInformation i in TableSchemaImpl.Load(db, name).Indexes.Values)
                    if (i.Primary) throw new VistaDBException(153, "Table " + name + " already has a primary key: " + i.Name);
            InTransaction(() =>
            {
                db.Exec("CREATE " + (unique || primary ? "UNIQUE " : "") + "INDEX " + Database.Q(name + "." + indexName) + " ON " + Q + " (" + KeyToSql(keyExpression, true) + ")");
                db.DeleteMeta("idx", name, indexName);
                db.SetMeta("idx", name, indexName, "primary", primary ? "1" : "0");
            });
        }

        /// <summary>A full-text index is kept as an ordinary index flagged FTS.</summary>
        public void CreateFTSIndex(string indexName, string keyExpression)
        {
            CheckWritable();
            InTransaction(() =>
            {
                db.Exec("CREATE INDEX " + Database.Q(name + "." + indexName) + " ON " + Q + " (" + KeyToSql(keyExpression, true) + ")");
                db.DeleteMeta("idx", name, indexName);
                db.SetMeta("idx", name, indexName, "fts", "1");
            });
        }

        public void DropIndex(string indexName)
        {
            CheckWritable();
            string physical = (string)db.Scalar("SELECT name FROM sqlite_master WHERE type = 'index' AND tbl_name = @p0 COLLATE NOCASE AND (name = @p1 COLLATE NOCASE OR name = @p2 COLLATE NOCASE)", name, name + "." + indexName, indexName);
            if (physical == null) throw new VistaDBException(150, "Index not found: " + indexName);
            if (db.GetMeta("idx", name, indexName, "primary") == "1")
                foreach (object[] r in db.Rows("SELECT name, tbl FROM " + Database.Meta + " WHERE kind = 'fk' AND prop = 'primary' AND val = @p0 COLLATE NOCASE", name))
                    throw new VistaDBException(154, "The primary key of " + name + " is used by foreign key " + r[0] + " of table " + r[1]);
            InTransaction(() => { db.Exec("DROP INDEX " + Database.Q(physical)); db.DeleteMeta("idx", name, indexName); });
        }

        /// <summary>The expression must hold for every row; checked now and kept by triggers on the chosen operations.</summary>
        public void CreateConstraint(string constraintName, string scriptExpression, string description, bool insertion, bool update, bool delete)
        {
            CheckWritable();
            if (db.GetMeta("chk", name, constraintName, "expr") != null) throw new VistaDBException(155, "Constraint already exists: " + constraintName);
            Check("constraint expression", "(" + scriptExpression + ")");
            if (Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM " + Q + " WHERE NOT (" + scriptExpression + ")")) > 0)
                throw new VistaDBException(156, "Existing rows violate constraint " + constraintName);
            InTransaction(() =>
            {
                string fail = " BEGIN SELECT RAISE(ABORT, " + Literal("Constraint " + constraintName + " violated") + "); END";
                string test = " AND NOT (" + scriptExpression + "))";
                if (insertion)
                    db.Exec("CREATE TRIGGER " + Database.Q(Trig("chk", constraintName) + "|i") + " AFTER INSERT ON " + Q + " WHEN EXISTS (SELECT 1 FROM " + Q + " WHERE rowid = NEW.rowid" + test + fail);
                if (update)
                    db.Exec("CREATE TRIGGER " + Database.Q(Trig("chk", constraintName) + "|u") + " AFTER UPDATE ON " + Q + " WHEN EXISTS (SELECT 1 FROM " + Q + " WHERE rowid = NEW.rowid" + test + fail);
                if (delete)
                    db.Exec("CREATE TRIGGER " + Database.Q(Trig("chk", constraintName) + "|d") + " BEFORE DELETE ON " + Q + " WHEN EXISTS (SELECT 1 FROM " + Q + " WHERE rowid = OLD.rowid" + test + fail);
                db.SetMeta("chk", name, constraintName, "expr", scriptExpression);
                db.SetMeta("chk", name, constraintName, "description", description ?? string.Empty);
                db.SetMeta("chk", name, constraintName, "ins", insertion ? "1" : "0");
                db.SetMeta("chk", name, constraintName, "upd", update ? "1" : "0");
                db.SetMeta("chk", name, constraintName, "del", delete ? "1" : "0");
            });
        }

        static string Literal(string s) { return "'" + s.Replace("'", "''") + "'"; }

        public void DropConstraint(string constraintName)
        {
            CheckWritable();
            if (db.GetMeta("chk", name, constraintName, "expr") == null) throw new VistaDBException(157, "Constraint not found: " + constraintName);
            InTransaction(() => { db.DropTriggers(Trig("chk", constraintName)); db.DeleteMeta("chk", name, constraintName); });
        }

        /// <summary>
        /// foreignKey lists this table's columns ("a;b") matching the primary key of primaryTable. Rows of this
        /// table must point at an existing key; changes of the key apply the update and delete integrity rules.
        /// </summary>
        public void CreateForeignKey(string constraintName, string foreignKey, string primaryTable, VistaDBReferentialIntegrity updateIntegrity, VistaDBReferentialIntegrity deleteIntegrity, string description)
        {
            CheckWritable();
            if (db.GetMeta("fk", name, constraintName, "cols") != null) throw new VistaDBException(158, "Foreign key already exists: " + constraintName);
            if (!db.TableExists(primaryTable)) throw new VistaDBException(140, "Table not found: " + primaryTable);
            TableSchemaImpl parent = TableSchemaImpl.Load(db, primaryTable);
            TableSchemaImpl child = TableSchemaImpl.Load(db, name);
            IVistaDBIndexInformation pk = null;
            foreach (IVistaDBIndexInformation i in parent.Indexes.Values) if (i.Primary) pk = i;
            if (pk == null) throw new VistaDBException(159, "Table " + primaryTable + " has no primary key");
            string[] fcols = foreignKey.Split(';');
            if (fcols.Length != pk.KeyStructure.Length) throw new VistaDBException(160, "The foreign key must have " + pk.KeyStructure.Length + " column(s)");
            string P = Database.Q(parent.Name);
            List<string> match = new List<string>(), notNull = new List<string>(), oldMatch = new List<string>(), changed = new List<string>(),
                         toNew = new List<string>(), toNull = new List<string>(), toDefault = new List<string>(), pcols = new List<string>();
            for (int i = 0; i < fcols.Length; i++)
            {
                if (child[fcols[i].Trim()] == null) throw new VistaDBException(181, "Column not found: " + fcols[i]);
                string f = Database.Q(child[fcols[i].Trim()].Name), p = Database.Q(parent[pk.KeyStructure[i].RowIndex].Name);
                string def = db.GetMeta("def", name, child[fcols[i].Trim()].Name, "expr");
                match.Add(P + "." + p + " = NEW." + f);
                notNull.Add("NEW." + f + " IS NOT NULL");
                oldMatch.Add(f + " = OLD." + p);
                changed.Add("OLD." + p + " IS NOT NEW." + p);
                toNew.Add(f + " = NEW." + p);
                toNull.Add(f + " = NULL");
                toDefault.Add(f + " = " + (def == null ? "NULL" : "(" + def + ")"));
                pcols.Add(p);
            }
            string fail = "SELECT RAISE(ABORT, " + Literal("Foreign key " + constraintName + " violated") + ");";
            string orphans = ("SELECT COUNT(*) FROM " + Q + " AS NEW WHERE " + string.Join(" AND ", notNull.ToArray()) + " AND NOT EXISTS (SELECT 1 FROM " + P + " WHERE " + string.Join(" AND ", match.ToArray()) + ")").Replace(" NEW", " c").Replace("NEW.", "c.");
            if (Convert.ToInt64(db.Scalar(orphans)) > 0)
                throw new VistaDBException(161, "Existing rows of " + name + " violate foreign key " + constraintName);
            string refs = "EXISTS (SELECT 1 FROM " + Q + " WHERE " + string.Join(" AND ", oldMatch.ToArray()) + ")";
            string childWhen = " WHEN " + string.Join(" AND ", notNull.ToArray()) + " AND NOT EXISTS (SELECT 1 FROM " + P + " WHERE " + string.Join(" AND ", match.ToArray()) + ") BEGIN " + fail + " END";
            InTransaction(() =>
            {
                db.Exec("CREATE TRIGGER " + Database.Q(Trig("fk", constraintName) + "|i") + " AFTER INSERT ON " + Q + childWhen);
                db.Exec("CREATE TRIGGER " + Database.Q(Trig("fk", constraintName) + "|u") + " AFTER UPDATE ON " + Q + childWhen);
                db.Exec("CREATE TRIGGER " + Database.Q(Trig("fk", constraintName) + "|pd") + " BEFORE DELETE ON " + P + Action(deleteIntegrity, refs, oldMatch, null, toNull, toDefault, fail));
                db.Exec("CREATE TRIGGER " + Database.Q(Trig("fk", constraintName) + "|pu") + " AFTER UPDATE OF " + string.Join(", ", pcols.ToArray()) + " ON " + P +
                        Action(updateIntegrity, refs + " AND (" + string.Join(" OR ", changed.ToArray()) + ")", oldMatch, toNew, toNull, toDefault, fail));
                db.SetMeta("fk", name, constraintName, "cols", foreignKey);
                db.SetMeta("fk", name, constraintName, "primary", parent.Name);
                db.SetMeta("fk", name, constraintName, "upd", updateIntegrity.ToString());
                db.SetMeta("fk", name, constraintName, "del", deleteIntegrity.ToString());
                db.SetMeta("fk", name, constraintName, "description", description ?? string.Empty);
            });
        }

        string Action(VistaDBReferentialIntegrity rule, string when, List<string> oldMatch, List<string> toNew, List<string> toNull, List<string> toDefault, string fail)
        {
            string where = " WHERE " + string.Join(" AND ", oldMatch.ToArray()) + "; END";
            switch (rule)
            {
                case VistaDBReferentialIntegrity.Cascade:
                    return " WHEN " + when + " BEGIN " + (toNew == null ? "DELETE FROM " + Q : "UPDATE " + Q + " SET " + string.Join(", ", toNew.ToArray())) + where;
                case VistaDBReferentialIntegrity.SetNull:
                    return " WHEN " + when + " BEGIN UPDATE " + Q + " SET " + string.Join(", ", toNull.ToArray()) + where;
                case VistaDBReferentialIntegrity.SetDefault:
                    return " WHEN " + when + " BEGIN UPDATE " + Q + " SET " + string.Join(", ", toDefault.ToArray()) + where;
                default:
                    return " WHEN " + when + " BEGIN " + fail + " END";
            }
        }

        public void DropForeignKey(string constraintName)
        {
            CheckWritable();
            if (db.GetMeta("fk", name, constraintName, "cols") == null) throw new VistaDBException(162, "Foreign key not found: " + constraintName);
            InTransaction(() => { db.DropTriggers(Trig("fk", constraintName)); db.DeleteMeta("fk", name, constraintName); });
        }

        #endregion
    }
}
