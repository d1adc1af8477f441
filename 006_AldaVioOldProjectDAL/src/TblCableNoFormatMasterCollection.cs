/*
 * Typed collection of TblCableNoFormatMaster entities built on EntitySpaces, together with its
 * query type. The collection keeps one query object in a field. Query or GetDynamicQuery creates
 * it lazily, or Load replaces it, and each of those paths runs InitQuery on it before use. Rows
 * read by the framework become entities through CreateEntityForCollection, and the typed
 * enumerator and the list conversion expose them as TblCableNoFormatMaster.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[XmlType("TblCableNoFormatMasterCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblCableNoFormatMasterCollection : esTblCableNoFormatMasterCollection, IEnumerable<TblCableNoFormatMaster>
	{
		#region Statics

		public TblCableNoFormatMasterCollection()
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new list in enumeration order; an empty collection
		/// gives an empty list.
		/// </summary>
		static public implicit operator List<TblCableNoFormatMaster>(TblCableNoFormatMasterCollection coll)
		{
			List<TblCableNoFormatMaster> list = new List<TblCableNoFormatMaster>();

			foreach (TblCableNoFormatMaster emp in (IEnumerable<TblCableNoFormatMaster>)coll)
			{
				list.Add(emp);
			}

			return list;
		}
		#endregion

		#region IEnumerable<TblCableNoFormatMaster> Members

		IEnumerator<TblCableNoFormatMaster> IEnumerable<TblCableNoFormatMaster>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;

			foreach (object emp in enumerable)
			{
				// The as cast turns any item that is not a TblCableNoFormatMaster into null
				// instead of throwing.
				yield return emp as TblCableNoFormatMaster;
			}
		}
		#endregion
		
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; null means the next access builds and
		/// initializes a fresh query.
		/// </summary>
		private TblCableNoFormatMasterQuery query;

		protected override IMetadata Meta {
			get { return TblCableNoFormatMasterMetadata.Meta();}
		}

        
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new TblCableNoFormatMasterQuery();
				InitQuery(query);
			}
			
			return query;
		}

		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCableNoFormatMaster(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblCableNoFormatMaster();
		}	
		
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public TblCableNoFormatMasterQuery Query
		{
			get
			{
				if (null == this.query)
				{	
					this.query = new TblCableNoFormatMasterQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Stores the given query before reading Query, so Query returns this one instead of
		/// building a new one.
		/// </summary>
		public bool Load(TblCableNoFormatMasterQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}
		
		public TblCableNoFormatMaster AddNew()
		{
			TblCableNoFormatMaster entity = base.AddNewEntity() as TblCableNoFormatMaster;
			
			return entity;
		}
		
		public TblCableNoFormatMaster FindByPrimaryKey(int id)
		{
			return base.FindByPrimaryKey(id) as TblCableNoFormatMaster;
		}

		
		#endregion
		
	}



	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCableNoFormatMasterQuery : esTblCableNoFormatMasterQuery
	{
		public TblCableNoFormatMasterQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query when it is joined with other queries.
		/// </summary>
		public TblCableNoFormatMasterQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
