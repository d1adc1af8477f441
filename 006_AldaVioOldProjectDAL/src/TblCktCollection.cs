/*
 * Holds many TblCkt rows and defines TblCktQuery, the concrete query type used by both the entity
 * and this collection. The collection caches one TblCktQuery the same way the entity does: it is
 * created lazily, wired through InitQuery so a load fills this collection, and dropped by
 * QueryReset. Items come from CreateEntity and CreateEntityForCollection. AddNew,
 * FindByPrimaryKey, the typed enumerator and the List conversion cast the base results back to
 * TblCkt.
 */
namespace AldaVio.OldProject.DAL
{
	using System;	
	using System.Data;
	using System.Collections.Generic;
	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	/// <summary>
	/// Encapsulates a collection of TblCkt objects
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblCktCollection")]
	public class TblCktCollection : esTblCktCollection, IEnumerable<TblCkt>
	{		
		public TblCktCollection()
		{
		}

		/// <summary>
		/// Copies the current items into a new List, so later changes to the collection do not show
		/// in it.
		/// </summary>
		public static implicit operator List<TblCkt>(TblCktCollection coll)
		{
			List<TblCkt> list = new List<TblCkt>();
			
			// The cast picks the typed enumerator below rather than the base untyped one.
			foreach (TblCkt emp in (IEnumerable<TblCkt>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		#region Query Logic
		private TblCktQuery query;		
		#endregion		
	
		#region Dynamic Query Mechanism
		protected override IMetadata Meta
		{
			get
			{
				return TblCktMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCktQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblCktQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblCktQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
	
		/// <summary>
		/// Adopts the caller's query and wires it so its results fill this collection, then returns
		/// whatever the query's Load returns.
		/// </summary>
		public bool Load(TblCktQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		public TblCkt AddNew()
		{
			TblCkt entity = base.AddNewEntity() as TblCkt;
			return entity;
		}

		public TblCkt FindByPrimaryKey(int cktID)
		{
			// The 'as' cast gives null when the base result is not a TblCkt.
			return base.FindByPrimaryKey(cktID) as TblCkt;
		}
			
		
		#region IEnumerable<TblCkt> Members

		IEnumerator<TblCkt> IEnumerable<TblCkt>.GetEnumerator()
		{
			foreach (object obj in (System.Collections.IEnumerable)this)
			{
				// Items that are not TblCkt come back as null instead of throwing.
				yield return obj as TblCkt;
			}
		}

		#endregion
		
		#region GetNewEntityCollectionItem
		
		
		/// <summary>
		/// Gives the base collection one TblCkt for each DataRow it fills from.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCkt(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblCkt();
		}		
		#endregion
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCktQuery : esTblCktQuery
	{
		public TblCktQuery()
		{
		}
		
		/// <summary>
		/// Sets the alias under which this query is referred to when it is joined.
		/// </summary>
		public TblCktQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
