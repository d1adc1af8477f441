// Stand-in for EntitySpaces 2010 (EntitySpaces.Interfaces): enums, metadata, named connections, parameters,
// provider factory and transaction scope, written from the calls the data libraries and the program make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace EntitySpaces.Interfaces
{
	public enum esSystemType { Unassigned, Boolean, Byte, ByteArray, Char, DateTime, Decimal, Double, Guid, Int16, Int32, Int64, Object, SByte, Single, String, TimeSpan, UInt16, UInt32, UInt64 }
	public enum esSqlAccessType { DynamicSQL, StoredProcedure, Default }
	public enum esQueryType { StoredProcedure, Text, ByPrimaryKey, ByDynamicQuery, ManyToMany, TableDirect }
	public enum esOrderByDirection { Ascending, Descending }
	public enum esConjunction { And, Or, AndNot, OrNot }
	public enum esTransactionScopeOption { Required, RequiresNew, Suppress }
	public enum esSaveOperationType { None, Cascade }
	public enum esDeleteOperationType { None, Cascade }

	/// <summary>Native type of a column for one provider (database type name, CLR type name).</summary>
	public class esTypeMap
	{
		public esTypeMap(string nativeType, string clrType) { NativeType = nativeType; ClrType = clrType; }
		public string NativeType;
		public string ClrType;
	}

	public class esProviderSpecificMetadata
	{
		private readonly Dictionary<string, esTypeMap> typeMaps = new Dictionary<string, esTypeMap>();
		public void AddTypeMap(string columnName, esTypeMap map) { typeMaps[columnName] = map; }
		public esTypeMap GetTypeMap(string columnName) { esTypeMap m; return typeMaps.TryGetValue(columnName, out m) ? m : null; }
		public string Source;
		public string Destination;
		public string spInsert, spUpdate, spDelete, spLoadAll, spLoadByPrimaryKey;
	}

	public class esColumnMetadata
	{
		public esColumnMetadata(string name, int ordinal, Type type, esSystemType esType)
		{
			Name = name; Ordinal = ordinal; Type = type; esType_ = esType; PropertyName = name;
		}
		private esSystemType esType_;
		public esSystemType esType { get { return esType_; } }
		public string Name;
		public int Ordinal;
		public Type Type;
		public string PropertyName;
		public string Alias;
		public string Description;
		public bool IsInPrimaryKey, IsNullable, HasDefault, IsAutoIncrement, IsComputed, IsConcurrency;
		public string Default;
		public long CharacterMaxLength;
		public int NumericPrecision, NumericScale;
	}

	public class esColumnMetadataCollection : IEnumerable<esColumnMetadata>
	{
		private readonly List<esColumnMetadata> list = new List<esColumnMetadata>();
		public void Add(esColumnMetadata column) { list.Add(column); }
		public int Count { get { return list.Count; } }
		public esColumnMetadata this[int index] { get { return list[index]; } }
		public esColumnMetadata FindByPropertyName(string propertyName) { return list.Find(c => c.PropertyName == propertyName); }
		public esColumnMetadata FindByColumnName(string columnName)
		{
			return list.Find(c => string.Equals(c.Name, columnName, StringComparison.OrdinalIgnoreCase));
		}
		public IEnumerator<esColumnMetadata> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	public interface IMetadata
	{
		esColumnMetadataCollection Columns { get; }
		esProviderSpecificMetadata GetProviderMetadata(string mapName);
		Guid DataID { get; }
		bool MultiProviderMode { get; }
	}

	/// <summary>Base of the generated XMetadata classes: columns plus one type map per provider key.</summary>
	public abstract class esMetadata
	{
		public delegate esProviderSpecificMetadata MapToMeta(string mapName);
		protected esColumnMetadataCollection _columns;
		protected Dictionary<string, esProviderSpecificMetadata> _providerMetadataMaps = new Dictionary<string, esProviderSpecificMetadata>();
		protected Guid _dataID = Guid.NewGuid();

		public virtual esColumnMetadataCollection Columns { get { return _columns; } }
		public virtual Guid DataID { get { return _dataID; } }
		public virtual bool MultiProviderMode { get { return true; } }
		public virtual esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esProviderSpecificMetadata m;
			return _providerMetadataMaps.TryGetValue(mapName, out m) ? m : null;
		}
	}

	public class esParameters : IEnumerable<KeyValuePair<string, object>>
	{
		private readonly List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
		public void Add(string name, object value) { list.Add(new KeyValuePair<string, object>(name, value)); }
		public int Count { get { return list.Count; } }
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>One named connection of the configuration.</summary>
	public class esConnectionElement
	{
		public esConnectionElement() { SqlAccessType = esSqlAccessType.DynamicSQL; ProviderMetadataKey = "esDefault"; }
		public string Name { get; set; }
		public string ConnectionString { get; set; }
		public string Provider { get; set; }
		public string ProviderClass { get; set; }
		public string ProviderMetadataKey { get; set; }
		public esSqlAccessType SqlAccessType { get; set; }
		public string DatabaseVersion { get; set; }
		public string Catalog { get; set; }
		public string Schema { get; set; }
	}

	public class esConnectionsCollection : IEnumerable<esConnectionElement>
	{
		private readonly List<esConnectionElement> list = new List<esConnectionElement>();
		/// <summary>Adds the connection; one already registered under the same name is replaced.</summary>
		public void Add(esConnectionElement element)
		{
			lock (list) { list.RemoveAll(e => e.Name == element.Name); list.Add(element); }
		}
		public void Remove(string name) { lock (list) list.RemoveAll(e => e.Name == name); }
		public void Remove(esConnectionElement element) { lock (list) list.Remove(element); }
		public int Count { get { return list.Count; } }
		public esConnectionElement this[string name] { get { lock (list) return list.Find(e => e.Name == name); } }
		public esConnectionElement this[int index] { get { return list[index]; } }
		public IEnumerator<esConnectionElement> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>The process-wide connection registry (the EntitySpaces config section, held in memory).</summary>
	public class esConfigSettings
	{
		private static readonly esConfigSettings section = new esConfigSettings();
		public static esConfigSettings ConnectionInfo { get { return section; } }
		public static object ThisSection { get { return section; } }
		private readonly esConnectionsCollection connections = new esConnectionsCollection();
		public esConnectionsCollection Connections { get { return connections; } }
		public string Default { get; set; }
	}

	/// <summary>The connection an entity, collection or query uses, found by Name in esConfigSettings.</summary>
	[Serializable]
	public class esConnection
	{
		private string connectionString, providerClass, provider, providerMetadataKey;
		private esSqlAccessType? sqlAccessType;
		public string Name { get; set; }
		public esConnectionElement Element
		{
			get { return esConfigSettings.ConnectionInfo.Connections[Name ?? esConfigSettings.ConnectionInfo.Default ?? ""]; }
		}
		public string ConnectionString
		{
			get { return connectionString ?? (Element == null ? null : Element.ConnectionString); }
			set { connectionString = value; }
		}
		public string ProviderClass
		{
			get { return providerClass ?? (Element == null ? null : Element.ProviderClass); }
			set { providerClass = value; }
		}
		public string Provider
		{
			get { return provider ?? (Element == null ? null : Element.Provider); }
			set { provider = value; }
		}
		public string ProviderMetadataKey
		{
			get { return providerMetadataKey ?? (Element == null ? "esDefault" : Element.ProviderMetadataKey ?? "esDefault"); }
			set { providerMetadataKey = value; }
		}
		public esSqlAccessType SqlAccessType
		{
			get { return sqlAccessType ?? (Element == null ? esSqlAccessType.DynamicSQL : Element.SqlAccessType); }
			set { sqlAccessType = value; }
		}
		/// <summary>Provider map of the metadata for this connection's key; a key the metadata lacks means esDefault.</summary>
		public esProviderSpecificMetadata ProviderMetadata(IMetadata meta)
		{
			try { return meta.GetProviderMetadata(ProviderMetadataKey) ?? meta.GetProviderMetadata("esDefault"); }
			catch (KeyNotFoundException) { return meta.GetProviderMetadata("esDefault"); }
		}
	}

	/// <summary>Runs SQL for a connection (the SQLite engine in EntitySpaces.Loader implements it).</summary>
	public interface IDataProvider
	{
		DataTable FillDataTable(esConnection connection, string sql, esParameters parameters);
		int ExecuteNonQuery(esConnection connection, string sql, esParameters parameters);
		object ExecuteScalar(esConnection connection, string sql, esParameters parameters);
	}

	public interface IDataProviderFactory
	{
		IDataProvider GetDataProvider(string provider, string providerClass);
	}

	public static class esProviderFactory
	{
		public static IDataProviderFactory Factory { get; set; }
		internal static IDataProvider For(esConnection connection)
		{
			if (Factory == null) throw new Exception("esProviderFactory.Factory has not been set");
			if (connection.Element == null && connection.ConnectionString == null)
				throw new Exception("No EntitySpaces connection named '" + (connection.Name ?? esConfigSettings.ConnectionInfo.Default) + "'");
			return Factory.GetDataProvider(connection.Provider, connection.ProviderClass);
		}
	}

	/// <summary>
	/// Groups the saves made inside it into one transaction per database; Complete commits them when the
	/// outermost scope ends, otherwise they are rolled back. Providers keep their open connections here.
	/// </summary>
	public class esTransactionScope : IDisposable
	{
		[ThreadStatic] private static esTransactionScope current;
		private readonly esTransactionScope outer;
		private readonly bool owner;
		private bool completed, failed;
		public readonly Dictionary<string, KeyValuePair<IDbConnection, IDbTransaction>> Resources;

		public esTransactionScope() : this(esTransactionScopeOption.Required) { }
		public esTransactionScope(esTransactionScopeOption option)
		{
			outer = current;
			owner = outer == null || option != esTransactionScopeOption.Required;
			Resources = owner ? new Dictionary<string, KeyValuePair<IDbConnection, IDbTransaction>>() : outer.Resources;
			if (option != esTransactionScopeOption.Suppress) current = this;
		}
		public static esTransactionScope Current { get { return current; } }
		public void Complete() { completed = true; }

		public void Dispose()
		{
			if (current == this) current = outer;
			if (!owner) { if (!completed) outer.failed = true; return; }
			foreach (KeyValuePair<IDbConnection, IDbTransaction> r in Resources.Values)
			{
				if (completed && !failed) r.Value.Commit(); else r.Value.Rollback();
				r.Key.Dispose();
			}
			Resources.Clear();
		}
	}
}
