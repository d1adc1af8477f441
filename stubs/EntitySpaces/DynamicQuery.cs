// Stand-in for EntitySpaces 2010 dynamic queries: esDynamicQuery, esQueryItem and the conditions they make,
// turned into SQL whose values are parameters (esSqlBuilder).
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using EntitySpaces.DynamicQuery;

namespace EntitySpaces.Interfaces
{
	[Serializable]
	public abstract class esDynamicQuery
	{
		public delegate bool QueryLoadedDelegate(DataTable table);

		[Serializable]
		public class DynamicQueryProps
		{
			private esConnection connection = new esConnection();
			public esConnection Connection { get { return connection; } set { connection = value ?? new esConnection(); } }
			public string JoinAlias { get; set; }
			public esConjunction DefaultConjunction { get; set; }
			public bool Distinct { get; set; }
			public bool CountAll { get; set; }
			public string CountAllAlias { get; set; }
			public int Top { get; set; }
			public string LastQuery { get; set; }
		}

		private readonly DynamicQueryProps props = new DynamicQueryProps();
		internal readonly List<object> where = new List<object>();
		internal readonly List<esQueryItem> select = new List<esQueryItem>();
		internal readonly List<esQueryItem> groupBy = new List<esQueryItem>();
		internal readonly List<esOrderByItem> orderBy = new List<esOrderByItem>();
		internal readonly List<esJoinItem> joins = new List<esJoinItem>();

		public QueryLoadedDelegate OnLoadDelegate;
		public DynamicQueryProps es { get { return props; } }
		protected virtual IMetadata Meta { get { return null; } }
		internal IMetadata Metadata { get { return Meta; } }

		/// <summary>Conditions are joined by es.DefaultConjunction; an esConjunction value among them joins the next one.</summary>
		public esDynamicQuery Where(params object[] items) { where.AddRange(items); return this; }

		public esDynamicQuery Select(params object[] items)
		{
			foreach (object o in items) select.Add(o as esQueryItem ?? new esQueryItem(this, o.ToString(), esSystemType.Object));
			return this;
		}

		public esDynamicQuery SelectAll() { select.Clear(); return this; }

		public esDynamicQuery GroupBy(params object[] items)
		{
			foreach (object o in items) groupBy.Add(o as esQueryItem ?? new esQueryItem(this, o.ToString(), esSystemType.Object));
			return this;
		}

		/// <summary>Takes esOrderByItems (item.Ascending) or an item followed by its esOrderByDirection.</summary>
		public esDynamicQuery OrderBy(params object[] items)
		{
			for (int i = 0; i < items.Length; i++)
			{
				esOrderByItem o = items[i] as esOrderByItem;
				if (o == null)
				{
					esQueryItem item = items[i] as esQueryItem ?? new esQueryItem(this, items[i].ToString(), esSystemType.Object);
					esOrderByDirection dir = esOrderByDirection.Ascending;
					if (i + 1 < items.Length && items[i + 1] is esOrderByDirection) dir = (esOrderByDirection)items[++i];
					o = new esOrderByItem(item, dir);
				}
				orderBy.Add(o);
			}
			return this;
		}

		public esJoinItem InnerJoin(esDynamicQuery query) { return AddJoin("INNER JOIN", query); }
		public esJoinItem LeftJoin(esDynamicQuery query) { return AddJoin("LEFT JOIN", query); }
		private esJoinItem AddJoin(string kind, esDynamicQuery query)
		{
			esJoinItem j = new esJoinItem(this, kind, query);
			joins.Add(j);
			return j;
		}

		/// <summary>Runs the query and hands the rows to OnLoadDelegate; true when that reports rows.</summary>
		public bool Load()
		{
			DataTable table = LoadDataTable();
			return OnLoadDelegate != null ? OnLoadDelegate(table) : table.Rows.Count > 0;
		}

		public DataTable LoadDataTable()
		{
			esParameters parms;
			string sql = esSqlBuilder.Select(this, out parms);
			es.LastQuery = sql;
			DataTable table = esProviderFactory.For(es.Connection).FillDataTable(es.Connection, sql, parms);
			esSqlBuilder.ShapeTable(table, Meta);
			return table;
		}

		public object ExecuteScalar()
		{
			esParameters parms;
			string sql = esSqlBuilder.Select(this, out parms);
			es.LastQuery = sql;
			object o = esProviderFactory.For(es.Connection).ExecuteScalar(es.Connection, sql, parms);
			return o == DBNull.Value ? null : o;
		}

		public T ExecuteScalar<T>() { object o = ExecuteScalar(); return o == null ? default(T) : (T)esSqlBuilder.ToType(o, typeof(T)); }
	}

	/// <summary>One column of a query; comparing it makes an esComparison, its methods make aggregates and aliases.</summary>
	[Serializable]
	public class esQueryItem
	{
		internal readonly esDynamicQuery query;
		internal readonly string column;
		internal readonly esSystemType type;
		internal string function, alias;
		internal bool distinctAggregate;

		public esQueryItem(esDynamicQuery query, string columnName, esSystemType datatype)
		{
			this.query = query; column = columnName; type = datatype;
		}
		private esQueryItem With(string fn) { esQueryItem i = new esQueryItem(query, column, type); i.function = fn; i.alias = alias; return i; }

		public esQueryItem Count() { return With("COUNT"); }
		public esQueryItem Max() { return With("MAX"); }
		public esQueryItem Min() { return With("MIN"); }
		public esQueryItem Sum() { return With("SUM"); }
		public esQueryItem Avg() { return With("AVG"); }
		public esQueryItem Trim() { return With("TRIM"); }
		public esQueryItem ToUpper() { return With("UPPER"); }
		public esQueryItem ToLower() { return With("LOWER"); }
		public esQueryItem As(string aliasName) { esQueryItem i = With(function); i.alias = aliasName; return i; }

		public esOrderByItem Ascending { get { return new esOrderByItem(this, esOrderByDirection.Ascending); } }
		public esOrderByItem Descending { get { return new esOrderByItem(this, esOrderByDirection.Descending); } }

		public esComparison Equal(object value) { return new esComparison(this, "=", value); }
		public esComparison NotEqual(object value) { return new esComparison(this, "<>", value); }
		public esComparison GreaterThan(object value) { return new esComparison(this, ">", value); }
		public esComparison GreaterThanOrEqual(object value) { return new esComparison(this, ">=", value); }
		public esComparison LessThan(object value) { return new esComparison(this, "<", value); }
		public esComparison LessThanOrEqual(object value) { return new esComparison(this, "<=", value); }
		public esComparison Like(object value) { return new esComparison(this, "LIKE", value); }
		public esComparison NotLike(object value) { return new esComparison(this, "NOT LIKE", value); }
		public esComparison Between(object start, object end) { return new esComparison(this, "BETWEEN", new[] { start, end }); }
		public esComparison In(params object[] values) { return new esComparison(this, "IN", values); }
		public esComparison NotIn(params object[] values) { return new esComparison(this, "NOT IN", values); }
		public esComparison IsNull() { return new esComparison(this, "=", null); }
		public esComparison IsNotNull() { return new esComparison(this, "<>", null); }

		public static esComparison operator ==(esQueryItem item, object value) { return new esComparison(item, "=", value); }
		public static esComparison operator !=(esQueryItem item, object value) { return new esComparison(item, "<>", value); }
		public static esComparison operator ==(esQueryItem item, esQueryItem other) { return new esComparison(item, "=", other); }
		public static esComparison operator !=(esQueryItem item, esQueryItem other) { return new esComparison(item, "<>", other); }
		public static esComparison operator >(esQueryItem item, object value) { return new esComparison(item, ">", value); }
		public static esComparison operator <(esQueryItem item, object value) { return new esComparison(item, "<", value); }
		public static esComparison operator >=(esQueryItem item, object value) { return new esComparison(item, ">=", value); }
		public static esComparison operator <=(esQueryItem item, object value) { return new esComparison(item, "<=", value); }

		public static implicit operator string(esQueryItem item) { return item.column; }
		public override string ToString() { return column; }
		public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
		public override int GetHashCode() { return column.GetHashCode(); }
	}

	/// <summary>A condition (column operator value, or several joined by & and |).</summary>
	[Serializable]
	public class esComparison
	{
		internal readonly esQueryItem item;
		internal readonly string op;
		internal readonly object value;
		internal readonly esComparison left, right;

		internal esComparison(esQueryItem item, string op, object value) { this.item = item; this.op = op; this.value = value; }
		internal esComparison(esComparison left, string op, esComparison right) { this.left = left; this.op = op; this.right = right; }

		public static esComparison operator &(esComparison a, esComparison b) { return new esComparison(a, "AND", b); }
		public static esComparison operator |(esComparison a, esComparison b) { return new esComparison(a, "OR", b); }
		public static bool operator true(esComparison c) { return false; }
		public static bool operator false(esComparison c) { return false; }
	}

	[Serializable]
	public class esOrderByItem
	{
		internal readonly esQueryItem item;
		internal readonly esOrderByDirection direction;
		public esOrderByItem(esQueryItem item, esOrderByDirection direction) { this.item = item; this.direction = direction; }
	}

	[Serializable]
	public class esJoinItem
	{
		private readonly esDynamicQuery parent;
		internal readonly string kind;
		internal readonly esDynamicQuery query;
		internal readonly List<object> on = new List<object>();
		internal esJoinItem(esDynamicQuery parent, string kind, esDynamicQuery query) { this.parent = parent; this.kind = kind; this.query = query; }
		public esDynamicQuery On(params object[] items) { on.AddRange(items); return parent; }
	}
}

namespace EntitySpaces.DynamicQuery
{
	using EntitySpaces.Interfaces;

	/// <summary>Turns esDynamicQuery objects and save requests into SQLite SQL with @p parameters.</summary>
	public static class esSqlBuilder
	{
		public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

		public static string TableName(esDynamicQuery q)
		{
			return Quote(q.es.Connection.ProviderMetadata(q.Metadata).Destination);
		}

		public static string Select(esDynamicQuery q, out esParameters parms)
		{
			parms = new esParameters();
			bool qualify = q.joins.Count > 0;
			Dictionary<esDynamicQuery, string> aliases = new Dictionary<esDynamicQuery, string>();
			aliases[q] = q.es.JoinAlias ?? "t0";
			foreach (esJoinItem j in q.joins) aliases[j.query] = j.query.es.JoinAlias ?? "t" + aliases.Count;

			StringBuilder sb = new StringBuilder("SELECT ");
			if (q.es.Distinct) sb.Append("DISTINCT ");
			if (q.es.CountAll) sb.Append("COUNT(*) AS " + Quote(q.es.CountAllAlias ?? "Count"));
			else if (q.select.Count == 0) sb.Append(qualify ? aliases[q] + ".*" : "*");
			else
			{
				List<string> cols = new List<string>();
				foreach (esQueryItem i in q.select) cols.Add(Column(i, aliases, qualify, true));
				sb.Append(string.Join(", ", cols));
			}
			sb.Append(" FROM ").Append(TableName(q));
			if (qualify) sb.Append(' ').Append(aliases[q]);
			foreach (esJoinItem j in q.joins)
			{
				sb.Append(' ').Append(j.kind).Append(' ').Append(Quote(q.es.Connection.ProviderMetadata(j.query.Metadata).Destination))
					.Append(' ').Append(aliases[j.query]).Append(" ON ").Append(Conditions(j.on, esConjunction.And, aliases, qualify, parms));
			}
			List<object> where = new List<object>(q.where);
			foreach (esJoinItem j in q.joins) where.AddRange(j.query.where);
			if (where.Count > 0) sb.Append(" WHERE ").Append(Conditions(where, q.es.DefaultConjunction, aliases, qualify, parms));
			if (q.groupBy.Count > 0)
			{
				List<string> cols = new List<string>();
				foreach (esQueryItem i in q.groupBy) cols.Add(Column(i, aliases, qualify, false));
				sb.Append(" GROUP BY ").Append(string.Join(", ", cols));
			}
			if (q.orderBy.Count > 0)
			{
				List<string> cols = new List<string>();
				foreach (esOrderByItem o in q.orderBy)
					cols.Add((o.item.alias != null && o.item.function != null ? Quote(o.item.alias) : Column(o.item, aliases, qualify, false))
						+ (o.direction == esOrderByDirection.Descending ? " DESC" : " ASC"));
				sb.Append(" ORDER BY ").Append(string.Join(", ", cols));
			}
			if (q.es.Top > 0) sb.Append(" LIMIT " + q.es.Top);
			return sb.ToString();
		}

		private static string Column(esQueryItem i, Dictionary<esDynamicQuery, string> aliases, bool qualify, bool withAlias)
		{
			string alias;
			string s = (qualify && aliases.TryGetValue(i.query, out alias) ? alias + "." : "") + Quote(i.column);
			if (i.function != null) s = i.function + "(" + s + ")";
			if (withAlias && (i.alias != null || i.function != null)) s += " AS " + Quote(i.alias ?? i.column);
			return s;
		}

		private static string Conditions(List<object> items, esConjunction conjunction, Dictionary<esDynamicQuery, string> aliases, bool qualify, esParameters parms)
		{
			StringBuilder sb = new StringBuilder();
			esConjunction next = conjunction;
			foreach (object o in items)
			{
				if (o is esConjunction) { next = (esConjunction)o; continue; }
				esComparison c = o as esComparison;
				if (c == null) continue;
				if (sb.Length > 0) sb.Append(next == esConjunction.Or || next == esConjunction.OrNot ? " OR " : " AND ");
				if (next == esConjunction.AndNot || next == esConjunction.OrNot) sb.Append("NOT ");
				sb.Append(Condition(c, aliases, qualify, parms));
				next = conjunction;
			}
			return sb.ToString();
		}

		private static string Condition(esComparison c, Dictionary<esDynamicQuery, string> aliases, bool qualify, esParameters parms)
		{
			if (ReferenceEquals(c.item, null))
				return "(" + Condition(c.left, aliases, qualify, parms) + " " + c.op + " " + Condition(c.right, aliases, qualify, parms) + ")";
			string col = Column(c.item, aliases, qualify, false);
			esQueryItem other = c.value as esQueryItem;
			if (!ReferenceEquals(other, null)) return col + " " + c.op + " " + Column(other, aliases, qualify, false);
			if (c.value == null || c.value == DBNull.Value) return col + (c.op == "=" ? " IS NULL" : " IS NOT NULL");
			if (c.op == "BETWEEN")
			{
				object[] range = (object[])c.value;
				return col + " BETWEEN " + Param(parms, range[0]) + " AND " + Param(parms, range[1]);
			}
			if (c.op == "IN" || c.op == "NOT IN")
			{
				List<string> ps = new List<string>();
				foreach (object v in Flatten((object[])c.value)) ps.Add(Param(parms, v));
				return col + " " + c.op + " (" + string.Join(", ", ps) + ")";
			}
			return col + " " + c.op + " " + Param(parms, c.value);
		}

		private static IEnumerable<object> Flatten(object[] values)
		{
			foreach (object v in values)
			{
				System.Collections.IEnumerable e = v as System.Collections.IEnumerable;
				if (e != null && !(v is string) && !(v is byte[])) { foreach (object x in e) yield return x; }
				else yield return v;
			}
		}

		public static string Param(esParameters parms, object value)
		{
			string name = "@p" + parms.Count;
			parms.Add(name, value);
			return name;
		}

		/// <summary>The value as SQLite stores it: booleans as 0/1, enums as numbers (Guids as Mono.Data.Sqlite binds them, 16-byte blobs).</summary>
		public static object ToDb(object value)
		{
			if (value == null) return DBNull.Value;
			if (value is bool) return (bool)value ? 1 : 0;
			if (value is Enum) return Convert.ToInt64(value);
			return value;
		}

		/// <summary>Converts a value read from SQLite to the column's CLR type.</summary>
		public static object ToType(object v, Type t)
		{
			if (v == null || v == DBNull.Value) return DBNull.Value;
			t = Nullable.GetUnderlyingType(t) ?? t;
			if (t == typeof(object) || t.IsInstanceOfType(v)) return v;
			if (t == typeof(Guid)) return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
			if (t == typeof(bool))
			{
				string s = v.ToString();
				return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || (s != "0" && !s.Equals("false", StringComparison.OrdinalIgnoreCase) && Convert.ToDouble(v) != 0);
			}
			if (t == typeof(DateTime)) return v is string ? DateTime.Parse((string)v, System.Globalization.CultureInfo.InvariantCulture) : Convert.ToDateTime(v);
			if (t == typeof(byte[])) return v is string ? Encoding.UTF8.GetBytes((string)v) : v;
			if (t == typeof(string)) return v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
			return Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>Gives the columns of a loaded table the metadata's types and names them as the metadata does.</summary>
		public static void ShapeTable(DataTable table, IMetadata meta)
		{
			if (meta == null) return;
			foreach (esColumnMetadata c in meta.Columns)
			{
				DataColumn dc = table.Columns[c.Name];
				if (dc == null || dc.DataType == c.Type) continue;
				int ord = dc.Ordinal;
				DataColumn typed = new DataColumn(c.Name + "\u0001", c.Type);
				table.Columns.Add(typed);
				foreach (DataRow r in table.Rows) r[typed] = ToType(r[dc], c.Type);
				table.Columns.Remove(dc);
				typed.ColumnName = c.Name;
				typed.SetOrdinal(ord);
			}
			foreach (esColumnMetadata c in meta.Columns)
			{
				DataColumn dc = table.Columns[c.Name];
				if (dc != null) { dc.ColumnName = c.Name; if (c.IsAutoIncrement) dc.ReadOnly = false; }
			}
			table.AcceptChanges();
		}

		/// <summary>An empty table with the metadata's columns.</summary>
		public static DataTable CreateTable(IMetadata meta)
		{
			DataTable table = new DataTable();
			if (meta != null)
				foreach (esColumnMetadata c in meta.Columns) table.Columns.Add(c.Name, c.Type);
			return table;
		}
	}
}
