using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	public abstract class esCablesDrawingsCablesCollection : esEntityCollection
	{
		public esCablesDrawingsCablesCollection()
		{
		}
		
		#region Data
		protected override string GetCollectionName()
		{
			return "CablesDrawingsCablesCollection";
		}
		#endregion

		#region Query logic
		protected void InitQuery(esCablesDrawingsCablesQuery query)
		{
			// A loaded query fills this collection through OnQueryLoaded, and it uses this
			// collection's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True only when at least one row was loaded. An empty result returns false.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any other query type, and InitQuery then throws
			// NullReferenceException.
			this.InitQuery(query as esCablesDrawingsCablesQuery);
		}
		#endregion
				
		#region DetachEntity
		
		/// <summary>
		/// Detach an Entity clone from this Collection so that if a save is done
		/// the underlying entity would be inserted/updated or deleteded.
		/// 
		///		x = new C_User_UpdateProfileCollection();
		///		x.LoadAll();
		///		x.DetachEntity(x[0]);
		///		x.Save(); // x[0] has not been deleted because it was DetachEntity'ed first
		/// 
		/// </summary>
		/// <param name="entity">A CablesDrawingsCables instance this collection contains in It's entities property</param>
		/// <returns>The entity passed in is returned as long as It's one of the entities in the underlying entities property, returns null otherwise.</returns>
		public virtual CablesDrawingsCables DetachEntity(CablesDrawingsCables entity)
		{
			return base.DetachEntity(entity) as CablesDrawingsCables;
		}
		#endregion
		
		#region AttachEntity
		
		/// <summary>
		/// Encapsulates the logic to make an entity dirty so that calling Save on
		/// this collection will save the entity passed in.
		/// </summary>
		/// <param name="entity">A CablesDrawingsCables instance this collection contains in It's entities property</param>
		/// <returns>The entity passed in is returned as long as It's one of the entities in the underlying entities property, returns null otherwise.</returns>
		public virtual CablesDrawingsCables AttachEntity(CablesDrawingsCables entity)
		{
			return base.AttachEntity(entity) as CablesDrawingsCables;
		}
		#endregion
				
		#region Combine

		public virtual void Combine(CablesDrawingsCablesCollection collection)
		{
			base.Combine(collection);
		}
		#endregion

        #region Indexers
	
        /// <summary>
        /// 	Collection indexer.
		/// </summary>
        public CablesDrawingsCables this[int index]
        {
            // The as cast yields null when the entity at this index is not a CablesDrawingsCables.
            get { return base[index] as CablesDrawingsCables; }
        }
        
        #endregion
		
        public override System.Type GetEntityType()
        {
            return typeof(CablesDrawingsCables);
        }	
	}
}
