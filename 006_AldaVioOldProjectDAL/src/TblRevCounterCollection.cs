/*
 * Collection of revision counter entities; the creation hooks make its base class build
 * TblRevCounter instances from rows. It keeps its own lazily built query in one field shared by
 * GetDynamicQuery, Query and Load, and QueryReset clears that field. The typed enumerator and the
 * implicit list conversion let callers treat the collection as TblRevCounter items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Data.SqlClient;
using AldaVio.OldProject.DAL;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblRevCounterCollection")]	
	public class TblRevCounterCollection : esTblRevCounterCollection, IEnumerable<TblRevCounter>
	{
		private TblRevCounterQuery query;

		public TblRevCounterCollection()
		{
			
		}
		
		/// <summary>
		/// Copies the items into a new list through the typed enumerator, so later adds or removes
		/// on the list do not change the collection.
		/// </summary>
		public static implicit operator List<TblRevCounter>(TblRevCounterCollection coll)
		{
			List<TblRevCounter> list = new List<TblRevCounter>();
			
			foreach (TblRevCounter rev in (IEnumerable<TblRevCounter>)coll)
				list.Add(rev);

			return list;
		}


		#region IEnumerable<TblRevCounter> Members

		/// <summary>
		/// Walks the untyped base enumeration and casts each item with as, so an item that is not a
		/// TblRevCounter comes out as null instead of throwing.
		/// </summary>
		IEnumerator<TblRevCounter> IEnumerable<TblRevCounter>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object obj in enumer)
				yield return obj as TblRevCounter;
		}

		#endregion

		#region Convenience Methods
		public TblRevCounter AddNew()
		{
			TblRevCounter entity = base.AddNewEntity() as TblRevCounter;
			
			return entity;
		}

		/// <summary>
		/// Returns null when the base lookup finds nothing, since as applied to null yields null.
		/// </summary>
		public TblRevCounter FindByPrimaryKey(Int32 revID)
		{
			return base.FindByPrimaryKey(revID) as TblRevCounter;
		}
		#endregion

		#region IMetadata
		
		protected override IMetadata Meta
		{
			get
			{
				return TblRevCounterMetadata.Meta();
			}
		}	
		
		#endregion
		
		protected override esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new TblRevCounterQuery();
                this.InitQuery(this.query);
            }

			return this.query;
		}
		
	#region Database.Schema.Table.CollectionEntityCreationEvents.vb
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRevCounter(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblRevCounter();
		}
		
		
		#endregion
		
		[BrowsableAttribute( false )]
		public TblRevCounterQuery Query
		{
			get
			{
                if (this.query == null)
                {
                    this.query = new TblRevCounterQuery();
                    this.InitQuery(this.query);
                }

				return this.query;
			}
		}

		public void QueryReset()
		{
            this.query = null;
		}

		public bool Load(TblRevCounterQuery query)
		{
			this.query = query;
            this.InitQuery(this.query);
			return this.Query.Load();
		}
		
	}
}
