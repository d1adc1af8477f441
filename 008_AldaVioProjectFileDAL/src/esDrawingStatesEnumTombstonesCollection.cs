/*
 * Abstract base for DrawingStatesEnumTombstones collections. It wires queries to this collection's
 * connection and load callback, and narrows the base collection's members to the
 * DrawingStatesEnumTombstones type.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingStatesEnumTombstonesCollection : esEntityCollection
	{
		public esDrawingStatesEnumTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "DrawingStatesEnumTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esDrawingStatesEnumTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the loaded table. The result is true only when at least one
		/// row arrived, so an empty result reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// The framework passes a query here, and the as cast expects an
		/// esDrawingStatesEnumTombstonesQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esDrawingStatesEnumTombstonesQuery);
		}
		#endregion
			
		#region Linq/Attach Entity Load
		
		/// <summary>
		/// These wrappers cast with as, so an entity of another type comes back null.
		/// </summary>
		public virtual DrawingStatesEnumTombstones DetachEntity(DrawingStatesEnumTombstones entity)
		{
			return base.DetachEntity(entity) as DrawingStatesEnumTombstones;
		}
		public virtual DrawingStatesEnumTombstones AttachEntity(DrawingStatesEnumTombstones entity)
		{
			return base.AttachEntity(entity) as DrawingStatesEnumTombstones;
		}
		
		public virtual void Combine(DrawingStatesEnumTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		public DrawingStatesEnumTombstones this[int index]
		{
			get
			{
				return base[index] as DrawingStatesEnumTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(DrawingStatesEnumTombstones);
		}		
		#endregion
		
	}
}
