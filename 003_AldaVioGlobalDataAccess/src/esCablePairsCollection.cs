using System;
using System.Data;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	#region CablePairsCollection

	/// <summary>
	/// Encapsulates a collection of CablePairs objects.
	/// </summary>
	[Serializable]
	abstract public class esCablePairsCollection : esEntityCollection
	{		
		public esCablePairsCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "CablePairsCollection";
		}
		
		#region Query Logic
		
		protected void InitQuery(esCablePairsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            // The query reuses the collection's connection so loading goes through the same
            // connection.
            query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
            // Loaded rows fill this collection directly instead of being returned to the caller.
            this.PopulateCollection(table);
    
            // The query reports success only when at least one row was loaded; an empty result
            // returns false.
            if (this.RowCount > 0)
			{
			    return true;
			}
			
			return false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of another type becomes null through the as cast, and InitQuery then fails
			// on it.
			this.InitQuery(query as esCablePairsQuery);
		}
		
		#endregion
	  			
		/// <summary>
		/// Detaches the given <see cref="AldaVio.GlobalDataAccess.CablePairs"/> instance from the collection.
		/// </summary>
		/// <seealso cref="AldaVio.GlobalDataAccess.CablePairs"/>
		/// <param name="entity">An instance of CablePairs</param>
		public virtual CablePairs DetachEntity(CablePairs entity)
		{
			// The result is cast back to CablePairs and is null if the base returns another type.
			return base.DetachEntity(entity) as CablePairs;
		}

		/// <summary>
		/// Attaches the given <see cref="AldaVio.GlobalDataAccess.CablePairs"/> instance to the collection.
		/// </summary>
		/// <param name="entity">An instance of CablePairs</param>
		/// <seealso cref="AldaVio.GlobalDataAccess.CablePairs"/>
		public virtual CablePairs AttachEntity(CablePairs entity)
		{
			return base.AttachEntity(entity) as CablePairs;
		}

		/// <summary>
		/// Combines one CablePairsCollection instance into this one. If the key(s) of the incoming items
		/// already exist in this instance's items the item will be overwritten, new
		/// items will be appended.
		/// </summary>
		/// <param name="collection">A CablePairsCollection instance to Combine with.</param>
		/// <seealso cref="AldaVio.GlobalDataAccess.CablePairsCollection"/>
		public virtual void Combine(CablePairsCollection collection)
		{
			// Matching keys overwrite existing items and new keys are appended, as the summary
			// states.
			base.Combine(collection);
		}
		
		new public CablePairs this[int index]
		{
			// Hides the base indexer to give typed access; an item that is not CablePairs comes
			// back as null.
			get { return base[index] as CablePairs; }
		}

		public override Type GetEntityType()
		{
			return typeof(CablePairs);
		}
	}
	
	#endregion
}
