/*
 * Typed collection of TblBOMMaster rows built on the EntitySpaces collection base. Each DataRow it
 * loads becomes a TblBOMMaster entity. The Query property, GetDynamicQuery and Load all share one
 * lazily created TblBOMMasterQuery. Whatever is built on Query is what Load runs, until QueryReset
 * discards that query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblBOMMasterCollection")]
	public class TblBOMMasterCollection : esTblBOMMasterCollection, IEnumerable<TblBOMMaster>, IEnumerable
	{
		public TblBOMMasterCollection()
		{
			
		}	
		
		/// <summary>
		/// Copies the entities into a new List in enumeration order. The list is a separate
		/// snapshot, so later adds or removes on the collection do not show in it.
		/// </summary>
		public static implicit operator List<TblBOMMaster>(TblBOMMasterCollection coll)
		{
			List<TblBOMMaster> list = new List<TblBOMMaster>();
			
			foreach (TblBOMMaster emp in coll)
				list.Add(emp);
					
			return list;
		}

		protected override IMetadata Meta
		{
			get { return TblBOMMasterMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblBOMMasterQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// CreateEntityForCollection
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblBOMMaster(row);
		}

		#region IEnumerable<TblBOMMaster> Members

		/// <summary>
		/// Adapts the non-generic enumerator. The as cast yields null, rather than throwing, for
		/// any item that is not a TblBOMMaster.
		/// </summary>
		IEnumerator<TblBOMMaster> IEnumerable<TblBOMMaster>.GetEnumerator()
		{
			foreach (object item in (IEnumerable)this)
				yield return item as TblBOMMaster;
		}
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// CreateEntity
		/// </summary>
		protected override esEntity CreateEntity()
		{
			return new TblBOMMaster();
		}

		[BrowsableAttribute(false)]
		public TblBOMMasterQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblBOMMasterQuery();
					InitQuery(this.query);
				}
		
				return this.query;
			}
		}
			
		/// <summary>
		/// The next access to Query or GetDynamicQuery creates and initialises a new query.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the shared query with the caller's, hooks it through InitQuery and runs it. The
		/// Query getter then returns that same instance, because the field is no longer null.
		/// </summary>
		public bool Load(TblBOMMasterQuery query)
		{
			this.query = query;
			
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion		
		
		#region Dynamic Avoidance Logic
		public TblBOMMaster AddNew()
		{
			TblBOMMaster entity = base.AddNewEntity() as TblBOMMaster;
			
			return entity;
		}
				
		/// <summary>
		/// Because of the as cast, this yields null when the base lookup gives null or an entity of
		/// another type.
		/// </summary>
		public TblBOMMaster FindByPrimaryKey(int fileID)
		{
			return base.FindByPrimaryKey(fileID) as TblBOMMaster;
		}
		#endregion

		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; null means the query has not yet been
		/// created.
		/// </summary>
		private TblBOMMasterQuery query;
	}
}
