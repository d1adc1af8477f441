using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Abstract base collection for TblRTR entities, loaded through esTblRTRQuery dynamic queries.
	/// </summary>
	[Serializable]
	abstract public class esTblRTRCollection : esEntityCollection
	{
		public esTblRTRCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblRTRCollection";
		}

        #region Query Logic									
		/// <summary>
		/// Every query bound to this collection loads its rows into this collection and uses the
		/// collection's connection.
		/// </summary>
		protected void InitQuery(esTblRTRQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true only when at least one row was loaded, so an empty result reports false to
		/// the query.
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
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any query that is not an esTblRTRQuery, and InitQuery
			// would then fail when it sets the query's properties.
			this.InitQuery(query as esTblRTRQuery);
		}
		#endregion
		
		#region Casting Methods
		
		/// <summary>
		/// Detaches an esTblRTR entity from the esTblRTRCollection
		/// </summary>
		/// <returns>The entity that was detached (null if not found)</returns>
		virtual public TblRTR DetachEntity(TblRTR entity)
		{
			// Returns null when the base result is not a TblRTR.
			return base.DetachEntity(entity) as TblRTR;
		}
		
		/// <summary>
		/// Attaches an esTblRTR entity to the collection
		/// </summary>
		virtual public TblRTR AttachEntity(TblRTR entity)
		{
			return base.AttachEntity(entity) as TblRTR;
		}
		
		/// <summary>
		/// Combine the current collection with another
		/// </summary>
		/// <param name="collection">The collection to combine with</param>
		virtual public void Combine(TblRTRCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblRTR this[int index]
		{
			get
			{
				// The cast yields null when the item at this index is not a TblRTR.
				return base[index] as TblRTR;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblRTR);
		}
		
		#endregion
	}
}
