using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{

	/// <summary>
	/// Base for the TblCkt collection; it links queries to this collection so loaded rows land
	/// here.
	/// </summary>
	[Serializable]
	public abstract class esTblCktCollection : esEntityCollection
	{
		public esTblCktCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblCktCollection";
		}

		/// <summary>
		/// Both steps are needed: the delegate sends loaded rows into this collection, and the
		/// query shares this collection's connection.
		/// </summary>
		protected void InitQuery(esTblCktQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns true only when the loaded table left at least one row; an empty result gives
		/// false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// If the query is not an esTblCktQuery, the cast gives null and InitQuery fails on it.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblCktQuery);
		}

		#region Explicit CollectionBase<TblCkt> Members

		/// <summary>
		/// Used to detach an active entity from its internal IEntityCollection.
		/// </summary>
		public virtual TblCkt DetachEntity(TblCkt entity)
		{
			return base.DetachEntity(entity) as TblCkt;
		}

		/// <summary>
		/// Used to attach an entity to the internal IEntityCollection. Any previously
		/// attached IEntityCollection's will detach the entity provided.
		/// </summary>
		public virtual TblCkt AttachEntity(TblCkt entity)
		{
			return base.AttachEntity(entity) as TblCkt;
		}

		/// <summary>
		/// Combines data from the amount parameter's current data into the current collection.
		/// If the parameter's data was previously added or loaded, any matches are overwritten with
		/// the incoming data. After the combine, you would want to iterate through and call
		/// MarkAsDeleted() on any entities where RowState equals DataRowState.Added to remove them.
		/// </summary>
		public virtual void Combine(TblCktCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Gets the active entity at the provided index.
		/// </summary>
		/// <param name="index">The collection index.</param>
		/// <value>Returns the active entity.</value>
		new public TblCkt this[int index]
		{
			get
			{
				// Returns null when the item at that index is not a TblCkt.
				return base[index] as TblCkt;
			}
		}

		/// <summary>
		/// Returns the Type of what this entity collectin contains
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(TblCkt);
		}

		#endregion
	}

}
