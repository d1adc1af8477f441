// Stand-in for EntitySpaces 2010 (EntitySpaces.Core.esEntityCollection): a collection over a DataTable seen
// through a DataView (RowStateFilter, Filter, Sort), bindable to grids, with load and save.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace EntitySpaces.Core
{
	[Serializable]
	public abstract class esEntityCollection : IEntityCollection, IBindingList, ITypedList, IDisposable
	{
		private esConnection connection = new esConnection();
		[NonSerialized] private DataTable table;
		[NonSerialized] private DataView view;
		[NonSerialized] private Dictionary<DataRow, esEntity> entities = new Dictionary<DataRow, esEntity>();
		private DataViewRowState rowStateFilter = DataViewRowState.CurrentRows;
		private string sort, filter;
		public Dictionary<string, object> fks = new Dictionary<string, object>();

		protected esEntityCollection() { AllowNew = AllowEdit = AllowDelete = true; }

		public IEntityCollection es { get { return this; } }
		esConnection IEntityCollection.Connection { get { return connection; } set { connection = value ?? new esConnection(); } }
		string IEntityCollection.Destination { get { return connection.ProviderMetadata(Meta).Destination; } }
		IMetadata IEntityCollection.Meta { get { return Meta; } }
		protected esConnection Connection { get { return connection; } }

		protected virtual IMetadata Meta { get { return null; } }
		public virtual Type GetEntityType() { return typeof(esEntity); }
		protected virtual string GetCollectionName() { return GetType().Name; }
		protected virtual void HookupQuery(esDynamicQuery query) { }
		protected virtual esDynamicQuery GetDynamicQuery() { return null; }
		protected virtual esEntity CreateEntity() { return null; }
		protected virtual esEntity CreateEntityForCollection(DataRow row) { return null; }
		protected virtual List<esPropertyDescriptor> GetHierarchicalProperties() { return new List<esPropertyDescriptor>(); }
		protected virtual List<esPropertyDescriptor> GetLocalBindingProperties() { return new List<esPropertyDescriptor>(); }

		#region Table and view
		private DataView View
		{
			get
			{
				if (view == null)
				{
					if (table == null) table = esSqlBuilder.CreateTable(Meta);
					view = new DataView(table, filter, UsableSort(table), rowStateFilter);
					view.ListChanged += (s, e) => { if (ListChanged != null) ListChanged(this, e); };
				}
				return view;
			}
		}

		public DataViewRowState RowStateFilter
		{
			get { return rowStateFilter; }
			set { rowStateFilter = value; if (view != null) view.RowStateFilter = value; }
		}
		public string Sort { get { return sort; } set { sort = value; if (view != null) view.Sort = UsableSort(view.Table); } }

		// A sort naming a column the table lacks (a hidden string's marker on this machine) leaves the rows in their order.
		string UsableSort(DataTable t)
		{
			try { new DataView(t, null, sort, DataViewRowState.CurrentRows).Dispose(); return sort; }
			catch (IndexOutOfRangeException) { return ""; }
		}
		public string Filter { get { return filter; } set { filter = value; if (view != null) view.RowFilter = value; } }

		public int Count { get { return View.Count; } }
		public int RowCount { get { return table == null ? 0 : table.Rows.Count; } }
		public bool HasData { get { return table != null && table.Rows.Count > 0; } }
		public bool IsDirty
		{
			get
			{
				if (table != null) foreach (DataRow r in table.Rows) if (r.RowState != DataRowState.Unchanged) return true;
				return false;
			}
		}

		public esEntity this[int index] { get { return EntityFor(View[index].Row); } }

		private esEntity EntityFor(DataRow r)
		{
			esEntity e;
			if (!entities.TryGetValue(r, out e))
			{
				e = CreateEntityForCollection(r);
				e.collection = this;
				entities[r] = e;
			}
			return e;
		}

		public void PopulateCollection(DataTable table)
		{
			this.table = table;
			entities.Clear();
			view = null;
			if (ListChanged != null) ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>Empties the collection in memory (nothing is marked deleted); the columns stay.</summary>
		public void Clear() { PopulateCollection(table == null ? esSqlBuilder.CreateTable(Meta) : table.Clone()); }

		/// <summary>Lets go of the rows and the view held in memory.</summary>
		public void Dispose()
		{
			if (view != null) view.Dispose();
			if (table != null) table.Dispose();
			view = null; table = null;
			entities.Clear();
		}

		/// <summary>The view the collection shows, for binding to it directly.</summary>
		public object LowLevelBind() { return View; }
		#endregion

		#region Add, find, attach
		internal static void InitNewRow(DataRow r, IMetadata meta)
		{
			if (meta == null) return;
			foreach (esColumnMetadata c in meta.Columns)
				if (c.Type == typeof(Guid) && c.IsInPrimaryKey) r[c.Name] = Guid.NewGuid();
		}

		internal void AddRowFor(esEntity e)
		{
			DataView v = View;
			DataRow r = table.NewRow();
			InitNewRow(r, Meta);
			foreach (KeyValuePair<string, object> fk in fks)
				if (table.Columns.Contains(fk.Key)) r[fk.Key] = esSqlBuilder.ToType(fk.Value, table.Columns[fk.Key].DataType);
			e.Row = r;
			e.collection = this;
			entities[r] = e;
			table.Rows.Add(r);
		}

		public esEntity AddNewEntity()
		{
			esEntity e = CreateEntity();
			AddRowFor(e);
			return e;
		}

		public esEntity FindByPrimaryKey(params object[] keys)
		{
			List<esColumnMetadata> pk = new List<esColumnMetadata>();
			foreach (esColumnMetadata c in Meta.Columns) if (c.IsInPrimaryKey) pk.Add(c);
			if (table == null || pk.Count != keys.Length) return null;
			foreach (DataRowView rv in View)
			{
				bool match = true;
				for (int i = 0; i < pk.Count && match; i++) match = Equals(esSqlBuilder.ToType(keys[i], pk[i].Type), rv.Row[pk[i].Name]);
				if (match) return EntityFor(rv.Row);
			}
			return null;
		}

		/// <summary>Takes the entity's row (with its state) into this collection.</summary>
		public esEntity AttachEntity(esEntity entity)
		{
			DataView v = View;
			DataRow source = entity.Row;
			if (source == null) { AddRowFor(entity); return entity; }
			table.ImportRow(source);
			DataRow r = table.Rows[table.Rows.Count - 1];
			if (source.Table != null && source.Table != table && source.RowState != DataRowState.Detached) source.Table.Rows.Remove(source);
			entity.Row = r;
			entity.collection = this;
			entities[r] = entity;
			return entity;
		}

		/// <summary>Takes the entity out of this collection; it keeps its row, with its state, in a table of its own.</summary>
		public esEntity DetachEntity(esEntity entity)
		{
			DataRow source = entity.Row;
			DataTable own = table.Clone();
			own.ImportRow(source);
			entities.Remove(source);
			table.Rows.Remove(source);
			entity.Row = own.Rows[0];
			entity.collection = null;
			return entity;
		}

		public void Combine(esEntityCollection collection)
		{
			DataView v = View;
			if (collection.table == null) return;
			foreach (DataRow r in collection.table.Rows) table.ImportRow(r);
		}

		public void MarkAllAsDeleted()
		{
			List<esEntity> all = new List<esEntity>();
			foreach (DataRowView rv in View) all.Add(EntityFor(rv.Row));
			foreach (esEntity e in all) e.MarkAsDeleted();
		}

		public void AcceptChanges() { if (table != null) table.AcceptChanges(); ForgetDetached(); }
		public virtual void RejectChanges() { if (table != null) table.RejectChanges(); ForgetDetached(); }

		private void ForgetDetached()
		{
			foreach (DataRow r in new List<DataRow>(entities.Keys)) if (r.RowState == DataRowState.Detached) entities.Remove(r);
		}
		#endregion

		#region Load and save
		public virtual bool LoadAll()
		{
			PopulateCollection(RunLoad(connection, Meta, esQueryType.ByDynamicQuery, null, null));
			return RowCount > 0;
		}

		public bool Load(esQueryType queryType, string query) { return Load(queryType, query, null); }

		public bool Load(esQueryType queryType, string query, esParameters parms)
		{
			PopulateCollection(RunLoad(connection, Meta, queryType, query, parms));
			return RowCount > 0;
		}

		/// <summary>
		/// queryType is ignored in this stub, so the text always runs as SQL; EntitySpaces calls a
		/// stored procedure when the type is StoredProcedure.
		/// </summary>
		public int ExecuteNonQuery(esQueryType queryType, string query)
		{
			return esProviderFactory.For(connection).ExecuteNonQuery(connection, query, new esParameters());
		}

		/// <summary>
		/// Loads rows: Text/ByDynamicQuery run the SQL as given (no SQL means the whole table); StoredProcedure
		/// and ByPrimaryKey select the rows whose columns equal the parameters; ManyToMany takes
		/// "Table,LinkTable|TableKey,LinkColumnToTable|LinkColumnFiltered" and one parameter.
		/// </summary>
		internal static DataTable RunLoad(esConnection connection, IMetadata meta, esQueryType queryType, string query, esParameters parms)
		{
			string dest = esSqlBuilder.Quote(connection.ProviderMetadata(meta).Destination);
			esParameters p = new esParameters();
			string sql;
			if (queryType == esQueryType.Text || queryType == esQueryType.ByDynamicQuery)
			{
				sql = query ?? "SELECT * FROM " + dest;
				if (parms != null) foreach (KeyValuePair<string, object> kv in parms) p.Add(kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key, kv.Value);
			}
			else if (queryType == esQueryType.ManyToMany)
			{
				string[] parts = query.Split('|');
				string[] tables = parts[0].Split(',');
				string[] keys = parts[1].Split(',');
				object value = null;
				foreach (KeyValuePair<string, object> kv in parms) value = kv.Value;
				sql = "SELECT t.* FROM " + esSqlBuilder.Quote(tables[0]) + " t JOIN " + esSqlBuilder.Quote(tables[1]) + " l ON t." + esSqlBuilder.Quote(keys[0])
					+ " = l." + esSqlBuilder.Quote(keys[1]) + " WHERE l." + esSqlBuilder.Quote(parts[2]) + " = " + esSqlBuilder.Param(p, value);
			}
			else
			{
				StringBuilder sb = new StringBuilder("SELECT * FROM " + dest);
				string and = " WHERE ";
				if (parms != null)
					foreach (KeyValuePair<string, object> kv in parms)
					{
						sb.Append(and).Append(esSqlBuilder.Quote(kv.Key)).Append(" = ").Append(esSqlBuilder.Param(p, kv.Value));
						and = " AND ";
					}
				sql = sb.ToString();
			}
			DataTable table = esProviderFactory.For(connection).FillDataTable(connection, sql, p);
			esSqlBuilder.ShapeTable(table, meta);
			return table;
		}

		public virtual void Save() { Save(esSqlAccessType.DynamicSQL); }

		/// <summary>Deletes, inserts and updates every changed row (and the rows' related objects) in one transaction.</summary>
		public void Save(esSqlAccessType sqlAccessType)
		{
			// sqlAccessType is ignored in this stub, so rows are always written with dynamic SQL;
			// EntitySpaces calls its stored procedures when StoredProcedure is passed.
			if (table == null) return;
			using (esTransactionScope scope = new esTransactionScope())
			{
				foreach (DataRow r in new List<DataRow>(table.Rows.Cast()))
				{
					esEntity e;
					bool known = entities.TryGetValue(r, out e);
					if (r.RowState == DataRowState.Unchanged && !(known && e.HasRelated)) continue;
					if (r.RowState == DataRowState.Detached) continue;
					(known ? e : EntityFor(r)).SaveGraph();
				}
				scope.Complete();
			}
			AcceptChanges();
		}

		/// <summary>Writes one row: INSERT (new Guid defaults, auto-increment read back), UPDATE or DELETE by primary key.</summary>
		internal static void WriteRow(esConnection connection, IMetadata meta, DataRow row)
		{
			if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached) return;
			string dest = esSqlBuilder.Quote(connection.ProviderMetadata(meta).Destination);
			IDataProvider provider = esProviderFactory.For(connection);
			esParameters p = new esParameters();
			List<string> cols = new List<string>(), vals = new List<string>();
			if (row.RowState == DataRowState.Added)
			{
				esColumnMetadata auto = null;
				foreach (esColumnMetadata c in meta.Columns)
				{
					if (c.IsAutoIncrement && c.Type != typeof(Guid)) { auto = c; continue; }
					if (c.IsComputed || c.IsConcurrency || !row.Table.Columns.Contains(c.Name)) continue;
					if (row[c.Name] == DBNull.Value && c.Type == typeof(Guid) && (c.IsAutoIncrement || (c.HasDefault && c.Default != null
						&& (c.Default.IndexOf("newid", StringComparison.OrdinalIgnoreCase) >= 0 || c.Default.IndexOf("GenGUID", StringComparison.OrdinalIgnoreCase) >= 0))))
						row[c.Name] = Guid.NewGuid();
					if (row[c.Name] == DBNull.Value) continue;
					cols.Add(esSqlBuilder.Quote(c.Name));
					vals.Add(esSqlBuilder.Param(p, row[c.Name]));
				}
				string sql = "INSERT INTO " + dest + (cols.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", vals) + ")");
				if (auto == null) { provider.ExecuteNonQuery(connection, sql, p); return; }
				// This stub always reads the new key back with SQLite's last_insert_rowid(),
				// whatever the connection's provider; in EntitySpaces each database's data
				// provider reads its own identity value back.
				object id = provider.ExecuteScalar(connection, sql + "; SELECT last_insert_rowid()", p);
				bool ro = row.Table.Columns[auto.Name].ReadOnly;
				row.Table.Columns[auto.Name].ReadOnly = false;
				row[auto.Name] = esSqlBuilder.ToType(id, auto.Type);
				row.Table.Columns[auto.Name].ReadOnly = ro;
				return;
			}
			List<string> where = new List<string>();
			foreach (esColumnMetadata c in meta.Columns)
				if (c.IsInPrimaryKey) where.Add(esSqlBuilder.Quote(c.Name) + " = " + esSqlBuilder.Param(p, row[c.Name, DataRowVersion.Original]));
			if (where.Count == 0) throw new Exception("Table " + dest + " has no primary key; its rows cannot be updated or deleted");
			if (row.RowState == DataRowState.Deleted)
			{
				provider.ExecuteNonQuery(connection, "DELETE FROM " + dest + " WHERE " + string.Join(" AND ", where), p);
				return;
			}
			foreach (esColumnMetadata c in meta.Columns)
			{
				if ((c.IsAutoIncrement && c.Type != typeof(Guid)) || c.IsComputed || c.IsConcurrency || !row.Table.Columns.Contains(c.Name)) continue;
				if (Equals(row[c.Name, DataRowVersion.Original], row[c.Name, DataRowVersion.Current])) continue;
				cols.Add(esSqlBuilder.Quote(c.Name) + " = " + esSqlBuilder.Param(p, row[c.Name]));
			}
			if (cols.Count > 0)
				provider.ExecuteNonQuery(connection, "UPDATE " + dest + " SET " + string.Join(", ", cols) + " WHERE " + string.Join(" AND ", where), p);
		}
		#endregion

		#region Binding (IBindingList, ITypedList)
		public event ListChangedEventHandler ListChanged;
		public bool AllowNew { get; set; }
		public bool AllowEdit { get; set; }
		public bool AllowDelete { get; set; }
		bool IBindingList.AllowNew { get { return AllowNew; } }
		bool IBindingList.AllowEdit { get { return AllowEdit; } }
		bool IBindingList.AllowRemove { get { return AllowDelete; } }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return true; } }
		bool IBindingList.IsSorted { get { return !string.IsNullOrEmpty(sort); } }
		PropertyDescriptor IBindingList.SortProperty { get { return null; } }
		ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
		object IBindingList.AddNew() { return AddNewEntity(); }
		void IBindingList.AddIndex(PropertyDescriptor property) { }
		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			Sort = "[" + property.Name + "]" + (direction == ListSortDirection.Descending ? " DESC" : "");
		}
		int IBindingList.Find(PropertyDescriptor property, object key) { return -1; }
		void IBindingList.RemoveIndex(PropertyDescriptor property) { }
		void IBindingList.RemoveSort() { Sort = null; }

		object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		int IList.Add(object value) { AttachEntity((esEntity)value); return Count - 1; }
		void IList.Clear() { MarkAllAsDeleted(); }
		bool IList.Contains(object value) { return ((IList)this).IndexOf(value) >= 0; }
		int IList.IndexOf(object value)
		{
			esEntity e = value as esEntity;
			for (int i = 0; e != null && i < Count; i++) if (View[i].Row == e.Row) return i;
			return -1;
		}
		void IList.Insert(int index, object value) { ((IList)this).Add(value); }
		void IList.Remove(object value) { esEntity e = value as esEntity; if (e != null) e.MarkAsDeleted(); }
		void IList.RemoveAt(int index) { this[index].MarkAsDeleted(); }
		void ICollection.CopyTo(Array array, int index) { foreach (object o in this) array.SetValue(o, index++); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
		IEnumerator IEnumerable.GetEnumerator()
		{
			List<esEntity> list = new List<esEntity>();
			foreach (DataRowView rv in View) list.Add(EntityFor(rv.Row));
			return list.GetEnumerator();
		}

		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return TypeDescriptor.GetProperties(GetEntityType(), new Attribute[] { BrowsableAttribute.Yes });
		}
		string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return GetCollectionName(); }
		#endregion
	}

	internal static class esRowsExtensions
	{
		internal static IEnumerable<DataRow> Cast(this DataRowCollection rows) { foreach (DataRow r in rows) yield return r; }
	}
}
