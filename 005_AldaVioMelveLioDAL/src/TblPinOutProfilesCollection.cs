/*
 * Holds a set of TblPinOutProfiles entities and gives the base collection what it needs to load
 * them: metadata, a query object and factories that turn rows into typed entities. GetDynamicQuery
 * and the Query property share one query field. Whichever runs first creates the query and hooks
 * it with InitQuery, and QueryReset clears the field so the next access builds a fresh one. Load
 * puts a caller's query in place, hooks it and runs it. AddNew, FindByPrimaryKey and the typed
 * enumerator cast base members back to TblPinOutProfiles.
 */
using System;
using System.Data;
using System.Data.Common;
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
    [DebuggerDisplay("Count = {Count}")]
	[XmlType("TblPinOutProfilesCollection")]
	public class TblPinOutProfilesCollection : esTblPinOutProfilesCollection, IEnumerable<TblPinOutProfiles>
	{		
		public TblPinOutProfilesCollection()
		{
		}		
		
		/// <summary>
		/// Copies the members into a new list in enumeration order. The cast selects the typed
		/// enumerator below, whose as turns any member that is not a TblPinOutProfiles into null. A
		/// null collection makes the foreach throw.
		/// </summary>
		public static implicit operator List<TblPinOutProfiles>(TblPinOutProfilesCollection coll)
		{
			List<TblPinOutProfiles> list = new List<TblPinOutProfiles>();
			
			foreach (TblPinOutProfiles emp in (IEnumerable<TblPinOutProfiles>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return TblPinOutProfilesMetadata.Meta();
			}
		}	
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPinOutProfilesQuery();
				this.InitQuery(query);
			}				
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPinOutProfiles(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblPinOutProfiles();
		}		
			
		
		#region ArrayList Properties
		[BrowsableAttribute(false)]
		public TblPinOutProfilesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPinOutProfilesQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}		
		
		
		/// <summary>
		/// The passed query replaces the stored one, so conditions set earlier through Query are
		/// dropped. Query then returns this same object.
		/// </summary>
		public bool Load(TblPinOutProfilesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
			

		public TblPinOutProfiles AddNew()
		{
			TblPinOutProfiles entity = base.AddNewEntity() as TblPinOutProfiles;
			
			return entity;
		}

		public TblPinOutProfiles FindByPrimaryKey(System.Int32 ptoPKey)
		{
			return base.FindByPrimaryKey(ptoPKey) as TblPinOutProfiles;
		}
		
		IEnumerator<TblPinOutProfiles> IEnumerable<TblPinOutProfiles>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as TblPinOutProfiles;
			}
		}

		private TblPinOutProfilesQuery query;
	}
}
