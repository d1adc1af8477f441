/*
 * Typed collection of TblRevisionNo entities built on esTblRevisionNoCollection. GetDynamicQuery
 * and the Query property lazily create one shared TblRevisionNoQuery and hook it with InitQuery so
 * that its results fill this collection. QueryReset drops that query, and Load replaces it with
 * the caller's query before running it. CreateEntityForCollection and CreateEntity give the base
 * collection TblRevisionNo objects, and FindByPrimaryKey and enumeration cast members back to that
 * type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
    [Serializable]
    [XmlType("TblRevisionNoCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblRevisionNoCollection : esTblRevisionNoCollection, IEnumerable<TblRevisionNo>
	{
		public TblRevisionNoCollection()
		{
		}

		/// <summary>
		/// Copies the members into a new list in enumeration order. The cast selects the typed
		/// enumerator, whose as turns any member that is not a TblRevisionNo into null. A null
		/// collection makes the foreach throw.
		/// </summary>
		public static implicit operator List<TblRevisionNo>(TblRevisionNoCollection coll)
		{
			List<TblRevisionNo> list = new List<TblRevisionNo>();
			
			foreach (TblRevisionNo emp in (IEnumerable<TblRevisionNo>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		#region Dynamic Query Object Overrides

		override protected IMetadata Meta
		{
			get
			{
				return TblRevisionNoMetadata.Meta();
			}
		}	
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRevisionNoQuery();
				this.InitQuery(query);
			}				
			
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRevisionNo(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblRevisionNo();
		}		
			
		
		#region ArrayList Properties
		
		[BrowsableAttribute(false)]
		public TblRevisionNoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRevisionNoQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		#endregion


		public void QueryReset()
		{
			this.query = null;
		}		
			
		public bool Load(TblRevisionNoQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion

		public TblRevisionNo AddNew()
		{
			TblRevisionNo entity = base.AddNewEntity() as TblRevisionNo;
			
			return entity;
		}

		/// <summary>
		/// Because of the as cast, a lookup that finds nothing or finds another type returns null.
		/// </summary>
		public TblRevisionNo FindByPrimaryKey(System.Int32 @key)
		{
			return base.FindByPrimaryKey(@key) as TblRevisionNo;
		}

		#region IEnumerable<TblRevisionNo> Members

		IEnumerator<TblRevisionNo> IEnumerable<TblRevisionNo>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as TblRevisionNo;
			}
		}

		#endregion

		private TblRevisionNoQuery query;
	}
}
