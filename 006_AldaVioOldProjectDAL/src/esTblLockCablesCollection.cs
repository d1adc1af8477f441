using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
/// <summary>
/// Entity collection class for the 'TblLockCables' table.
/// </summary>
	[Serializable]
	public abstract class esTblLockCablesCollection : esEntityCollection
	{
		/// <summary>
		/// Base collection for TblLockCables rows. Concrete query and entity creation come from
		/// TblLockCablesCollection.
		/// </summary>
		public esTblLockCablesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "TblLockCablesCollection";
		}
		
		/// <summary>
		/// The query shares this collection's connection, and its results are routed back into this
		/// collection.
		/// </summary>
		protected void InitQuery(esTblLockCablesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table. Returns true only when at least one row
		/// arrived, so an empty result reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}		
				
		protected override void HookupQuery(esDynamicQuery query) 
		{ 
			// The "as" cast yields null for any other query type, and InitQuery would then throw
			// on the null query.
			this.InitQuery(query as esTblLockCablesQuery); 
		} 
			
		/// <summary>
		/// Detaches the TblLockCables collection from the management of
		/// the business object model.  For example esEntity's that have been detached
		/// can no longer access their parent through es.Parent.
		/// </summary>
		/// <returns>TblLockCables</returns>
		public virtual TblLockCables DetachEntity(TblLockCables entity)
		{
			// The "as" casts return null when the base call returns something that is not a
			// TblLockCables.
			return base.DetachEntity(entity) as TblLockCables;
		}
		
		/// <summary>
		/// Attaches the TblLockCables collection to the management of
		/// the business object model.  For example, an esEntity that has been
		/// attached will be able to access their parent through es.Parent.
		/// </summary>
		/// <returns>TblLockCables</returns>
		public virtual TblLockCables AttachEntity(TblLockCables entity)
		{
			return base.AttachEntity(entity) as TblLockCables;
		}
		
		/// <summary>
		/// Combines the TblLockCables collection with *this* collection.
		/// </summary>
		public virtual void Combine(TblLockCablesCollection collection)
		{
			base.Combine(collection);
		}
		
		#region ICollectionable Members

		/// <summary>
		/// Gets the TblLockCables at the given index.
		/// </summary>
		/// <returns></returns>
		public TblLockCables this[int index]
		{
			get
			{
				return base[index] as TblLockCables;
			}
		}

		/// <summary>
		/// Gets the type of the associated business object model for the
		/// collection object.
		/// </summary>
		public override System.Type GetEntityType()
		{
			return typeof(AldaVio.OldProject.DAL.TblLockCables);
		}

		#endregion
	}
}
