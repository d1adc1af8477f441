/*
 * Abstract base for collections of TblRevCounter entities. It names the collection, reports
 * TblRevCounter as its entity type, and wires queries so that their loaded DataTable fills this
 * collection. Attach, detach, combine and the indexer pass through to the base collection and cast
 * the result to TblRevCounter.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'TblRevCounter' table
	/// </summary>

	[Serializable]
	public abstract class esTblRevCounterCollection : esEntityCollection
	{
		public esTblRevCounterCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblRevCounterCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblRevCounterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports true only when it then holds at
		/// least one row.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Casts the generic query to the rev-counter query before wiring its load callback and
		/// connection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((query as esTblRevCounterQuery));
		}
		#endregion
			
		#region Indexers
		public virtual TblRevCounter DetachEntity(TblRevCounter entity)
		{
			return base.DetachEntity(entity) as TblRevCounter;		
		}
	
		public virtual TblRevCounter AttachEntity(TblRevCounter entity)
		{
			return base.AttachEntity(entity) as TblRevCounter;	
		}
		
		public virtual void Combine(TblRevCounterCollection collection)
		{
			base.Combine(collection);
		}

		new public TblRevCounter this[int index]
		{
			get
			{
				return base[index] as TblRevCounter;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(TblRevCounter);
		}
	}
}
