// Stand-in for EntitySpaces 2010 (EntitySpaces.Core): entities over a DataRow and collections over a DataTable,
// with load, save (insert, update, delete), row states, filter, sort and data binding, written from the calls
// the data libraries and the program make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace EntitySpaces.Core
{
	public interface IEntity
	{
		esConnection Connection { get; set; }
		IMetadata Meta { get; }
		bool IsAdded { get; }
		bool IsDeleted { get; }
		bool IsModified { get; }
		bool IsDirty { get; }
		string spLoadByPrimaryKey { get; }
		Guid DataID { get; }
		string ContainerName { get; }
	}

	public interface IEntityCollection
	{
		esConnection Connection { get; set; }
		string Destination { get; }
		IMetadata Meta { get; }
	}

	[Serializable]
	public abstract class esEntity : IEntity, IEditableObject
	{
		[NonSerialized] private DataRow row;
		private esConnection connection = new esConnection();
		[NonSerialized] private DataTable table;
		[NonSerialized] internal esEntityCollection collection;
		[NonSerialized] private Dictionary<string, object> preSave, postSave;

		protected esEntity() { }
		protected esEntity(DataRow row) { this.row = row; table = row == null ? null : row.Table; }

		[Browsable(false)]
		public IEntity es { get { return this; } }
		protected virtual IMetadata Meta { get { return null; } }
		protected esConnection Connection { get { return es.Connection; } }
		protected internal DataRow Row { get { return row; } set { row = value; table = value == null ? null : value.Table; } }
		[Browsable(false)]
		public esEntityCollection Collection { get { return collection; } }
		[Browsable(false)]
		public int RowCount { get { return table == null ? 0 : table.Rows.Count; } }

		esConnection IEntity.Connection
		{
			get { return collection != null ? ((IEntityCollection)collection).Connection : connection; }
			set { connection = value ?? new esConnection(); }
		}
		IMetadata IEntity.Meta { get { return Meta; } }
		bool IEntity.IsAdded { get { return row != null && row.RowState == DataRowState.Added; } }
		bool IEntity.IsDeleted { get { return row != null && row.RowState == DataRowState.Deleted; } }
		bool IEntity.IsModified { get { return row != null && row.RowState == DataRowState.Modified; } }
		bool IEntity.IsDirty { get { return row != null && row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Detached; } }
		string IEntity.spLoadByPrimaryKey { get { return es.Connection.ProviderMetadata(Meta).spLoadByPrimaryKey; } }
		Guid IEntity.DataID { get { return Meta.DataID; } }
		string IEntity.ContainerName { get { return es.Connection.ProviderMetadata(Meta).Destination; } }

		#region Columns
		public object GetColumn(string columnName)
		{
			if (row == null || !row.Table.Columns.Contains(columnName)) return null;
			object v = row.RowState == DataRowState.Deleted ? row[columnName, DataRowVersion.Original]
				: row.RowState == DataRowState.Detached && !row.HasVersion(DataRowVersion.Current) ? null : row[columnName];
			return v == DBNull.Value ? null : v;
		}

		public void SetColumn(string columnName, object value)
		{
			if (row == null) AddNew();
			if (!row.Table.Columns.Contains(columnName)) row.Table.Columns.Add(columnName, value == null ? typeof(object) : value.GetType());
			row[columnName] = esSqlBuilder.ToType(value, row.Table.Columns[columnName].DataType);
		}

		public object GetOriginalColumnValue(string columnName)
		{
			if (row == null || !row.HasVersion(DataRowVersion.Original) || !row.Table.Columns.Contains(columnName)) return null;
			object v = row[columnName, DataRowVersion.Original];
			return v == DBNull.Value ? null : v;
		}

		private T? Get<T>(string column) where T : struct
		{
			object v = GetColumn(column);
			return v == null ? (T?)null : (T)esSqlBuilder.ToType(v, typeof(T));
		}

		private bool Set(string column, object value)
		{
			if (row == null) AddNew();
			if (Equals(GetColumn(column), value) && row.Table.Columns.Contains(column)) return false;
			SetColumn(column, value);
			return true;
		}

		public string GetSystemString(string c) { object v = GetColumn(c); return v == null ? null : (string)esSqlBuilder.ToType(v, typeof(string)); }
		public byte[] GetSystemByteArray(string c) { object v = GetColumn(c); return v == null ? null : (byte[])esSqlBuilder.ToType(v, typeof(byte[])); }
		public Guid? GetSystemGuid(string c) { return Get<Guid>(c); }
		public short? GetSystemInt16(string c) { return Get<short>(c); }
		public int? GetSystemInt32(string c) { return Get<int>(c); }
		public long? GetSystemInt64(string c) { return Get<long>(c); }
		public DateTime? GetSystemDateTime(string c) { return Get<DateTime>(c); }
		public bool? GetSystemBoolean(string c) { return Get<bool>(c); }
		public decimal? GetSystemDecimal(string c) { return Get<decimal>(c); }
		public double? GetSystemDouble(string c) { return Get<double>(c); }
		public float? GetSystemSingle(string c) { return Get<float>(c); }
		public byte? GetSystemByte(string c) { return Get<byte>(c); }

		public bool SetSystemString(string c, string v) { return Set(c, v); }
		public bool SetSystemByteArray(string c, byte[] v) { return Set(c, v); }
		public bool SetSystemGuid(string c, Guid? v) { return Set(c, v); }
		public bool SetSystemInt16(string c, short? v) { return Set(c, v); }
		public bool SetSystemInt32(string c, int? v) { return Set(c, v); }
		public bool SetSystemInt64(string c, long? v) { return Set(c, v); }
		public bool SetSystemDateTime(string c, DateTime? v) { return Set(c, v); }
		public bool SetSystemBoolean(string c, bool? v) { return Set(c, v); }
		public bool SetSystemDecimal(string c, decimal? v) { return Set(c, v); }
		public bool SetSystemDouble(string c, double? v) { return Set(c, v); }
		public bool SetSystemSingle(string c, float? v) { return Set(c, v); }
		public bool SetSystemByte(string c, byte? v) { return Set(c, v); }

		public virtual void SetProperties(IDictionary values) { foreach (string name in values.Keys) SetProperty(name, values[name]); }
		public virtual void SetProperty(string name, object value) { SetColumn(name, value); }
		#endregion

		#region Rows and states
		/// <summary>Starts a new row (in the owning collection's table, or a table of its own); Guid keys are made here.</summary>
		public void AddNew()
		{
			if (collection != null) { collection.AddRowFor(this); return; }
			// a row not saved yet is new already: it stays, with the values set on it
			if (row != null && row.RowState == DataRowState.Added) return;
			table = esSqlBuilder.CreateTable(Meta);
			DataRow r = table.NewRow();
			esEntityCollection.InitNewRow(r, Meta);
			table.Rows.Add(r);
			row = r;
		}

		public bool PopulateEntity(DataTable table)
		{
			this.table = table;
			row = table.Rows.Count > 0 ? table.Rows[0] : null;
			return row != null;
		}

		public virtual void MarkAsDeleted()
		{
			if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached) row.Delete();
		}

		public void MarkAllColumnsAsDirty(DataRowState state)
		{
			if (row == null) return;
			if (row.RowState == DataRowState.Modified) row.AcceptChanges();
			if (row.RowState != DataRowState.Unchanged) return;
			if (state == DataRowState.Added) row.SetAdded(); else if (state == DataRowState.Modified) row.SetModified();
		}

		public void AcceptChanges() { if (row != null && row.RowState != DataRowState.Detached) row.AcceptChanges(); }
		public void RejectChanges() { if (row != null && row.RowState != DataRowState.Detached) row.RejectChanges(); }
		// As EntitySpaces does, a value set during an edit (a bound grid's) counts at once (row state, IsDirty, ListChanged);
		// the edit keeps the values it began with for CancelEdit.
		[NonSerialized] private object[] editValues;
		[NonSerialized] private DataRowState editState;
		public void BeginEdit() { if (row != null && editValues == null && row.RowState != DataRowState.Deleted) { editValues = row.ItemArray; editState = row.RowState; } }
		public void EndEdit() { editValues = null; }
		public void CancelEdit()
		{
			if (row == null || editValues == null) return;
			if (editState == DataRowState.Unchanged) row.RejectChanges(); else row.ItemArray = editValues;
			editValues = null;
		}

		public void SetPreSave(string name, object obj) { (preSave = preSave ?? new Dictionary<string, object>())[name] = obj; }
		public void RemovePreSave(string name) { if (preSave != null) preSave.Remove(name); }
		public void SetPostSave(string name, object obj) { (postSave = postSave ?? new Dictionary<string, object>())[name] = obj; }
		public void RemovePostSave(string name) { if (postSave != null) postSave.Remove(name); }
		#endregion

		#region Load and save
		public bool Load(esQueryType queryType, string query, esParameters parms)
		{
			DataTable t = esEntityCollection.RunLoad(es.Connection, Meta, queryType, query, parms);
			return PopulateEntity(t);
		}

		protected virtual void ApplyPreSaveKeys() { }
		protected virtual void ApplyPostSaveKeys() { }
		protected virtual void ApplyPostOneSaveKeys() { }
		protected virtual List<esPropertyDescriptor> GetHierarchicalProperties() { return new List<esPropertyDescriptor>(); }
		protected virtual List<esPropertyDescriptor> GetLocalBindingProperties() { return new List<esPropertyDescriptor>(); }

		public virtual void Save() { Save(esSqlAccessType.DynamicSQL); }

		public virtual void Save(esSqlAccessType sqlAccessType)
		{
			// sqlAccessType is ignored in this stub, so the row is always written with dynamic
			// SQL; EntitySpaces calls its stored procedures when StoredProcedure is passed.
			using (esTransactionScope scope = new esTransactionScope())
			{
				SaveGraph();
				scope.Complete();
			}
			AcceptChanges();
		}

		/// <summary>Saves the pre-save objects, this row, then the post-save objects, handing keys on between them.</summary>
		internal void SaveGraph()
		{
			if (row != null && row.RowState == DataRowState.Deleted)
			{
				SaveRelated(postSave);
				esEntityCollection.WriteRow(es.Connection, Meta, row);
				return;
			}
			SaveRelated(preSave);
			ApplyPreSaveKeys();
			if (row != null) esEntityCollection.WriteRow(es.Connection, Meta, row);
			ApplyPostSaveKeys();
			SaveRelated(postSave);
			ApplyPostOneSaveKeys();
		}

		private static void SaveRelated(Dictionary<string, object> related)
		{
			if (related == null) return;
			foreach (object o in new List<object>(related.Values))
			{
				esEntity e = o as esEntity;
				if (e != null) { e.SaveGraph(); e.AcceptChanges(); }
				esEntityCollection c = o as esEntityCollection;
				if (c != null) c.Save();
			}
		}

		internal bool HasRelated { get { return (preSave != null && preSave.Count > 0) || (postSave != null && postSave.Count > 0); } }
		#endregion
	}

	/// <summary>Describes a child collection property of an entity for hierarchical binding.</summary>
	public class esPropertyDescriptor : PropertyDescriptor
	{
		private readonly object container;
		private readonly Type propertyType;
		public object ItemType;
		public esPropertyDescriptor(object containerObject, string propName, Type propType) : this(containerObject, propName, propType, null) { }
		public esPropertyDescriptor(object containerObject, string propName, Type propType, object itemType) : base(propName, null)
		{
			container = containerObject; propertyType = propType; ItemType = itemType;
		}
		public override Type ComponentType { get { return container.GetType(); } }
		public override bool IsReadOnly { get { return true; } }
		public override Type PropertyType { get { return propertyType; } }
		public override bool CanResetValue(object component) { return false; }
		public override object GetValue(object component) { return component.GetType().GetProperty(Name).GetValue(component, null); }
		public override void ResetValue(object component) { }
		public override void SetValue(object component, object value) { }
		public override bool ShouldSerializeValue(object component) { return false; }
	}

	/// <summary>Describes how a parent and child collection propagate saves and deletes.</summary>
	public class esPrefetchMap
	{
		public string PropertyName, MyColumnName, ParentColumnName;
		public bool IsMultiPartKey;
		public Type PropertyCollectionType;
		public esSaveOperationType ParentSavePropagation, ChildSavePropagation;
		public esDeleteOperationType ParentDeletePropagation, ChildDeletePropagation;
	}

	/// <summary>Serialisable wrapper of one entity (web remoting).</summary>
	[Serializable]
	public abstract class esEntityProxyStub
	{
		[NonSerialized] protected esEntity theEntity;
		protected bool dirtyColumnsOnly;
		private string rowState;
		public string TheRowState
		{
			get { return rowState ?? (theEntity == null || theEntity.Row == null ? null : theEntity.Row.RowState.ToString()); }
			set { rowState = value; }
		}
		public virtual Type GetEntityType() { return null; }
		/// <summary>With dirtyColumnsOnly, only columns changed since loading are carried.</summary>
		protected bool IncludeColumn(string columnName)
		{
			if (!dirtyColumnsOnly || theEntity == null || theEntity.Row == null) return true;
			DataRow r = theEntity.Row;
			if (r.RowState != DataRowState.Modified) return r.RowState == DataRowState.Added;
			return !Equals(r[columnName, DataRowVersion.Original], r[columnName, DataRowVersion.Current]);
		}
	}

	[Serializable]
	public abstract class esEntityCollectionProxyStub
	{
		public virtual Type GetEntityType() { return null; }
	}
}
