namespace AldaVio.GlobalDataAccess
{

	using System;
	using System.Data;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;


	/// <summary>
	/// Typed base for the OutputsTombstones collection; the concrete collection class derives from
	/// it.
	/// </summary>
	[Serializable]
	abstract public class esOutputsTombstonesCollection : esEntityCollection
	{
		public esOutputsTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "OutputsTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esOutputsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query uses this collection's connection, so loads run against the same database
			// as the collection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			// Returns true only if at least one row was loaded; an empty result returns false.
			if(this.RowCount > 0)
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
			// If the query is not an esOutputsTombstonesQuery, the "as" cast gives null and
			// InitQuery throws NullReferenceException.
			this.InitQuery(query as esOutputsTombstonesQuery);
		}
		#endregion
		
		virtual public OutputsTombstones DetachEntity(OutputsTombstones entity)
		{
			return base.DetachEntity(entity) as OutputsTombstones;
		}
		
		virtual public OutputsTombstones AttachEntity(OutputsTombstones entity)
		{
			return base.AttachEntity(entity) as OutputsTombstones;
		}
		
		/// <summary>
		/// Combines data from the supplied collection into this collection.
		/// Any rows in the supplied collection that already exist in this collection
		/// will be ignored. The to be combined collection must be of the same type
		/// then this collection.
		/// </summary>
		/// <param name="collection">The collection to combine from. The to be combined collection 
		/// must of the same type.</param>
		public virtual void Combine(OutputsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		public OutputsTombstones this[int index]
		{
			get
			{
				return base[index] as OutputsTombstones;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(OutputsTombstones);
		}
	}
}
