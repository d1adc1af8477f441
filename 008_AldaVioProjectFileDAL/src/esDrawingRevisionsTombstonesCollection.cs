/*
 * An abstract base for the DrawingRevisionsTombstones collection that connects queries to it.
 * InitQuery gives a query this collection's connection and a load callback, and the callback fills
 * the collection from the returned table. The remaining members retype base operations to
 * DrawingRevisionsTombstones.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	
	[Serializable]
	abstract public class esDrawingRevisionsTombstonesCollection : esEntityCollection
	{
		public esDrawingRevisionsTombstonesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "DrawingRevisionsTombstonesCollection";
		}

		#region Query Logic

		protected void InitQuery(esDrawingRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true when the load produced at least one row and false for an empty result.
			return (this.RowCount > 0);
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The base passes a general query, which is cast to this entity's query type before
			// wiring.
			this.InitQuery(query as esDrawingRevisionsTombstonesQuery);
		}

		#endregion

		virtual public DrawingRevisionsTombstones DetachEntity(DrawingRevisionsTombstones entity)
		{
			return base.DetachEntity(entity) as DrawingRevisionsTombstones;
		}

		virtual public DrawingRevisionsTombstones AttachEntity(DrawingRevisionsTombstones entity)
		{
			return base.AttachEntity(entity) as DrawingRevisionsTombstones;
		}

		virtual public void Combine(DrawingRevisionsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public DrawingRevisionsTombstones this[int index]
		{
			get
			{
				// The as cast means an item of another type reads as null.
				return base[index] as DrawingRevisionsTombstones;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(DrawingRevisionsTombstones);
		}
	}
}
