// Stand-in for EntitySpaces 2010 (EntitySpaces.Loader): the provider factory the program installs, and the one
// engine behind every provider name: SQLite through Mono.Data.Sqlite. A VistaDB or Access database file is a
// SQLite file; a SQL Server connection (one naming an Initial Catalog or Database) is the SQLite file
// <catalog>.db in the folder named by the appSettings key "esSqlServerFolder" (or the environment variable
// ES_SQLSERVER_FOLDER; default: the folder "SqlServer" beside the program).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Mono.Data.Sqlite;

namespace EntitySpaces.Loader
{
	public class esDataProviderFactory : IDataProviderFactory
	{
		public IDataProvider GetDataProvider(string provider, string providerClass) { return esSqliteProvider.Instance; }
	}

	public class esSqliteProvider : IDataProvider
	{
		public static readonly esSqliteProvider Instance = new esSqliteProvider();

		/// <summary>The SQLite file a connection's connection string points at.</summary>
		public static string DatabaseFile(string connectionString)
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder();
			b.ConnectionString = connectionString;
			object value;
			if (b.TryGetValue("Initial Catalog", out value) || b.TryGetValue("Database", out value))
			{
				string folder = ConfigurationManager.AppSettings["esSqlServerFolder"] ?? Environment.GetEnvironmentVariable("ES_SQLSERVER_FOLDER")
					?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer");
				return Path.Combine(folder, value + ".db");
			}
			if (!b.TryGetValue("Data Source", out value)) throw new ArgumentException("The connection string names no Data Source: " + connectionString);
			string path = value.ToString().Trim();
			return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
		}

		private static IDbCommand Command(esConnection connection, string sql, esParameters parameters, out IDbConnection owned)
		{
			string file = DatabaseFile(connection.ConnectionString);
			if (!File.Exists(file)) throw new FileNotFoundException("Database file not found: " + file, file);
			string cs = "Data Source=" + file + ";Version=3";
			IDbConnection conn;
			IDbTransaction tx = null;
			owned = null;
			esTransactionScope scope = esTransactionScope.Current;
			KeyValuePair<IDbConnection, IDbTransaction> held;
			if (scope != null && scope.Resources.TryGetValue(file, out held)) { conn = held.Key; tx = held.Value; }
			else
			{
				conn = new SqliteConnection(cs);
				conn.Open();
				if (scope != null) { tx = conn.BeginTransaction(); scope.Resources[file] = new KeyValuePair<IDbConnection, IDbTransaction>(conn, tx); }
				else owned = conn;
			}
			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = sql;
			cmd.Transaction = tx;
			if (parameters != null)
				foreach (KeyValuePair<string, object> p in parameters)
					cmd.Parameters.Add(new SqliteParameter(p.Key, esSqlBuilder.ToDb(p.Value)));
			return cmd;
		}

		public DataTable FillDataTable(esConnection connection, string sql, esParameters parameters)
		{
			IDbConnection owned;
			DataTable table = new DataTable();
			using (IDbCommand cmd = Command(connection, sql, parameters, out owned))
			using (owned)
			using (IDataReader r = cmd.ExecuteReader())
			{
				for (int i = 0; i < r.FieldCount; i++)
				{
					string name = r.GetName(i);
					for (int n = 1; table.Columns.Contains(name); n++) name = r.GetName(i) + n;
					table.Columns.Add(name, typeof(object));
				}
				object[] values = new object[r.FieldCount];
				while (r.Read())
				{
					for (int i = 0; i < values.Length; i++) values[i] = Read(r, i);
					table.Rows.Add(values);
				}
			}
			table.AcceptChanges();
			return table;
		}

		/// <summary>A value as stored; a value that does not fit the column's declared type is read as text.</summary>
		private static object Read(IDataReader r, int i)
		{
			try { return r.GetValue(i); }
			catch (Exception) { }
			try { return r.GetString(i); }
			catch (Exception) { return r.GetDouble(i); }
		}

		public int ExecuteNonQuery(esConnection connection, string sql, esParameters parameters)
		{
			IDbConnection owned;
			using (IDbCommand cmd = Command(connection, sql, parameters, out owned))
			using (owned)
				return cmd.ExecuteNonQuery();
		}

		public object ExecuteScalar(esConnection connection, string sql, esParameters parameters)
		{
			IDbConnection owned;
			using (IDbCommand cmd = Command(connection, sql, parameters, out owned))
			using (owned)
				return cmd.ExecuteScalar();
		}
	}
}
