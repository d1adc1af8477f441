/*
 * Typed collection of TblCableNoFormatDetail entities. It caches one query the same way the entity
 * does: GetDynamicQuery and Query build it on first use and pass it to InitQuery, Load installs a
 * caller's query, and QueryReset drops it. The two factory overrides make the base produce
 * TblCableNoFormatDetail objects, which AddNew, FindByPrimaryKey and the typed enumerator then
 * cast back from esEntity.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;

			using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblCableNoFormatDetailCollection")]
	public class TblCableNoFormatDetailCollection : esTblCableNoFormatDetailCollection, IEnumerable<TblCableNoFormatDetail>
	{
	
		#region DynamicQuery, QueryReset and Load functions
		private TblCableNoFormatDetailQuery query;
		
		public TblCableNoFormatDetailCollection() : base() 
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new List through the typed enumerator; an empty
		/// collection gives an empty list.
		/// </summary>
		public static implicit operator List<TblCableNoFormatDetail>(TblCableNoFormatDetailCollection coll)
		{
			List<TblCableNoFormatDetail> list = new List<TblCableNoFormatDetail>();
			
			foreach (TblCableNoFormatDetail emp in (IEnumerable<TblCableNoFormatDetail>)coll)
			{
				list.Add(emp);
			}
			return list;
		}
		
		protected override IMetadata Meta
		{
			get { return TblCableNoFormatDetailMetadata.Meta();  }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCableNoFormatDetailQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
	/// <summary>
	/// 	Creates a TblCableNoFormatDetail object for each row returned by
	/// 	this TblCableNoFormatDetailCollection.
	/// </summary>
	/// <returns>
	/// 	TblCableNoFormatDetail 
	/// </returns>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCableNoFormatDetail(row);
		}
		
		/// <summary>
		/// 	Creates a new TblCableNoFormatDetail object.
		/// </summary>
		/// <returns>
		/// 	TblCableNoFormatDetail 
		/// </returns>
		override protected esEntity CreateEntity()
		{
			return new TblCableNoFormatDetail();
		}
		#endregion
		
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public TblCableNoFormatDetailQuery Query
		{
			get
			{
				if(this.query == null) 
				{
					this.query = new TblCableNoFormatDetailQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblCableNoFormatDetailQuery query)
		{
			// The caller's query replaces the cached one, so Query and GetDynamicQuery return it
			// until QueryReset clears it.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region IEnumerable<TblCableNoFormatDetail> Members

		IEnumerator<TblCableNoFormatDetail> IEnumerable<TblCableNoFormatDetail>.GetEnumerator()
		{
			// Walks the base's untyped enumeration; the as cast yields null for any item that is
			// not a TblCableNoFormatDetail instead of throwing.
			foreach (object entity in (IEnumerable)this)
				yield return entity as TblCableNoFormatDetail;
		}

		#endregion
		
		public TblCableNoFormatDetail AddNew()
		{
			// as yields null if the base returns null or an object of another type.
			TblCableNoFormatDetail entity = base.AddNewEntity() as TblCableNoFormatDetail;
			return entity;
		}

		public TblCableNoFormatDetail FindByPrimaryKey(int id)
		{
			// Same cast rule: the result is null when the base result is null or not this type.
			return base.FindByPrimaryKey(id) as TblCableNoFormatDetail;
		}
	}
}
