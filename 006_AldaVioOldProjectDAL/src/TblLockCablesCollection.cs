/*
 * Typed collection of TblLockCables rows: it supplies the metadata and creates TblLockCables
 * entities for the base collection, and it holds one lazily created query whose load fills this
 * collection. Load(query) swaps in a caller's query and wires it to this collection before running
 * it, while QueryReset drops the held query so the next access starts fresh.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblLockCablesCollection")]
	public class TblLockCablesCollection : esTblLockCablesCollection, IEnumerable<TblLockCables>
	{
		
		private TblLockCablesQuery query;
		
		public TblLockCablesCollection()
		{
		}
		
		#region Query Logic	
		#region IEnumerable<TblLockCables> Members

        /// <summary>
        /// Copies the current entities into a new List, so adding or removing items in either
        /// afterwards leaves the other's membership unchanged.
        /// </summary>
        public static implicit operator List<TblLockCables>(TblLockCablesCollection coll)
        {
            List<TblLockCables> list = new List<TblLockCables>();
            
            foreach (TblLockCables emp in coll)
            	list.Add(emp);
            	
            return list;
        }

	    IEnumerator<TblLockCables> IEnumerable<TblLockCables>.GetEnumerator()
	    {
	        // Casts with as, so an item of another type comes through as null rather than
	        // throwing.
	        foreach (object obj in (System.Collections.IEnumerable)this)
	    	    yield return obj as TblLockCables;
	    }

        #endregion
		
		/// <summary>
		/// Gets the metadata
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return TblLockCablesMetadata.Meta(); 
			}
		}
		
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Shares the query field with the Query property, so conditions added through either
			// are seen by both.
			if (this.query == null)
			{
				this.query = new TblLockCablesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblLockCables(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblLockCables();
		}
		
		/// <summary>
		/// For internal use only.
		/// </summary>
		[BrowsableAttribute( false )]
		public TblLockCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblLockCablesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the underlying query object for subsequent, different
		/// uses. If you've used the Query propery at all, you'll need
		/// to call ResetQuery() before loading another entity or collection
		/// with this object.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
				
		/// <summary>
		/// Replaces any held query; InitQuery hooks its load callback and connection to this
		/// collection, so Query.Load() populates this object.
		/// </summary>
		public bool Load(TblLockCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			
			return Query.Load();
		}
		#endregion
		

				
		
		public TblLockCables AddNew()
		{
			TblLockCables entity = base.AddNewEntity() as TblLockCables;
			
			return entity;
		}
		
		/// <summary>
		/// Casts the base lookup result with as, so a result of another type becomes null.
		/// </summary>
		public TblLockCables FindByPrimaryKey(System.Int32 lockID)
		{
			return base.FindByPrimaryKey(lockID) as TblLockCables;
		}
		
	}
}
