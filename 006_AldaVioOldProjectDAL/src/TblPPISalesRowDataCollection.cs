/*
 * Collection of TblPPISalesRowData entities that loads many rows with the same lazily cached query
 * pattern as the single entity. Each fetched DataRow is wrapped by CreateEntityForCollection.
 * Typed access comes from the generic enumerator, AddNew, FindByPrimaryKey and an implicit
 * conversion to List.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblPPISalesRowDataCollection")]
	public class TblPPISalesRowDataCollection : esTblPPISalesRowDataCollection, IEnumerable<TblPPISalesRowData>
	{
		public TblPPISalesRowDataCollection() {}
	
		/// <summary>
		/// Builds a new List by walking the typed enumerator. The list holds the same entity
		/// objects, but later adds or removes on either side do not reach the other.
		/// </summary>
		public static implicit operator List<TblPPISalesRowData>(TblPPISalesRowDataCollection coll)
		{
			List<TblPPISalesRowData> list = new List<TblPPISalesRowData>();
			
			foreach (TblPPISalesRowData emp in (IEnumerable<TblPPISalesRowData>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		override protected IMetadata Meta
		{
			get { return TblPPISalesRowDataMetadata.Meta(); }
		}		
		
		#region Query Logic
		TblPPISalesRowDataQuery query;

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPPISalesRowDataQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		[BrowsableAttribute(false)]
		public TblPPISalesRowDataQuery Query
		{
			get { return (TblPPISalesRowDataQuery)this.GetDynamicQuery(); }
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces any cached query with the caller's, initialises it through the base InitQuery
		/// and runs it.
		/// </summary>
		public bool Load(TblPPISalesRowDataQuery query)
		{
			this.query  = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
		#region Array Access
		public TblPPISalesRowData AddNew()
		{
			TblPPISalesRowData entity = base.AddNewEntity() as TblPPISalesRowData;
		
			return entity;
		}

		/// <summary>
		/// Boxes the int key and defers to the base lookup. The as-cast yields null if the base
		/// returns null or an object of another type.
		/// </summary>
		public TblPPISalesRowData FindByPrimaryKey(System.Int32 pk)
		{
			return base.FindByPrimaryKey((System.Object)pk) as TblPPISalesRowData;
		}
		#endregion

		#region IEnumerable<TblPPISalesRowData> Members

		/// <summary>
		/// Walks the non-generic base sequence and casts each item with as, so an item of another
		/// type comes out as null instead of throwing.
		/// </summary>
		IEnumerator<TblPPISalesRowData> IEnumerable<TblPPISalesRowData>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as TblPPISalesRowData;
			}
		}

		#endregion
		
		/// <summary>
		/// Factory hook that wraps an existing DataRow in a typed entity; CreateEntity below gives
		/// an empty one.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPPISalesRowData(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblPPISalesRowData();
		}

	}
}
