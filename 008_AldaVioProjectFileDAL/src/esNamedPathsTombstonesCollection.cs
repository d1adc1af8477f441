/*
 * Typed base for the tombstone collection, shaped like esDrawingsCollection. InitQuery points a
 * query's load callback at OnQueryLoaded and gives it the collection's connection. HookupQuery
 * applies that to queries the base hands over. The remaining members cast base results back to
 * NamedPathsTombstones.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;



	

		



namespace AldaVio.ProjectFile.DAL
{		
	[Serializable]
	abstract public class esNamedPathsTombstonesCollection : esEntityCollection
	{
		public esNamedPathsTombstonesCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "NamedPathsTombstonesCollection";
		}

		#region Query Logic

		protected void InitQuery(esNamedPathsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
	
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when the loaded table left at least one row in the collection.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esNamedPathsTombstonesQuery);
		}
		#endregion				

		public virtual NamedPathsTombstones DetachEntity(NamedPathsTombstones entity)
		{
			return base.DetachEntity(entity) as NamedPathsTombstones;
		}
		
		public virtual NamedPathsTombstones AttachEntity(NamedPathsTombstones entity)
		{
			return base.AttachEntity(entity) as NamedPathsTombstones;
		}
		
		/// <summary>
		/// Passes straight to the base Combine; the typed parameter restricts the argument to a
		/// NamedPathsTombstonesCollection.
		/// </summary>
		public virtual void Combine(NamedPathsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public NamedPathsTombstones this[int index]
		{
			get { return base[index] as NamedPathsTombstones; }
		}
	
		public override Type GetEntityType()
		{
			return typeof(NamedPathsTombstones);
		}
	}	
}
