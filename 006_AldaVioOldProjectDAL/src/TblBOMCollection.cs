/*
 * Holds a set of TblBOM rows loaded through one cached TblBOMQuery. Query or GetDynamicQuery
 * creates that query on first use and InitQuery links it back to the collection, while Load swaps
 * in a caller-built query first. Each DataRow becomes a TblBOM through CreateEntityForCollection.
 * Typed enumeration, AddNew and FindByPrimaryKey take the base results and cast them with as.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
 	[XmlType("TblBOMCollection")]
	public class TblBOMCollection : esTblBOMCollection , IEnumerable<TblBOM>
	{
		#region Custom Methods
		#endregion

		public TblBOMCollection() {}
	
		/// <summary>
		/// Copies the items into a new list, so adding to or removing from that list leaves the
		/// collection as it is.
		/// </summary>
		public static implicit operator List<TblBOM>(TblBOMCollection coll)
		{
			List<TblBOM> list = new List<TblBOM>();
			
			foreach (TblBOM emp in (IEnumerable<TblBOM>)coll)
				list.Add(emp);
				
			return list;		
		}
			
		override protected IMetadata Meta
		{
			get
			{
				return TblBOMMetadata.Meta();
			}
		}	
				
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new TblBOMQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblBOM(row);
		}		
		
		override protected esEntity CreateEntity()
		{
			return new TblBOM();
		}		
					
		#region Query Logic
		
		[System.ComponentModel.Browsable(false)]
		public TblBOMQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new TblBOMQuery();
					this.InitQuery(query);
				}
		
				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		
		public bool Load(TblBOMQuery query)
		{
			// The caller's query replaces the cached one, so the Query getter below returns it
			// instead of building a fresh one.
			this.query = query;
			this.InitQuery(this.query);	
			return this.Query.Load();
		}
		#endregion

		public TblBOM AddNew()
		{
			TblBOM entity = base.AddNewEntity() as TblBOM;
			return entity;
		}

		public TblBOM FindByPrimaryKey(int itemKey)
		{
			return base.FindByPrimaryKey(itemKey) as TblBOM;
		}

		#region IEnumerable<TblBOM> Members

		IEnumerator<TblBOM> IEnumerable<TblBOM>.GetEnumerator()
		{
			// Any item that is not a TblBOM comes out as null because of the as cast.
			foreach (object obj in (IEnumerable)this)
				yield return obj as TblBOM;
		}
		
		#endregion
		
		private TblBOMQuery query;
	}
}
