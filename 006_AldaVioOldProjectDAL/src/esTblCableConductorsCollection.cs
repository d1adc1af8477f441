/*
 * Base class for the TblCableConductors entity collection. It connects a typed query's load
 * callback to the collection, so that loading fills the collection from the returned table. Its
 * typed wrappers cast the results of the untyped base members to TblCableConductors.
 */
namespace AldaVio.OldProject.DAL
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Data.Common;
	using System.Xml.Serialization;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	[Serializable]
	abstract public class esTblCableConductorsCollection : esEntityCollection
	{
		public esTblCableConductorsCollection() {}

		protected override string GetCollectionName()
		{
			return "TblCableConductorsCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblCableConductorsQuery query)
		{
			// Connects the query's load callback to this collection and gives it the collection's
			// connection, so results fill this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when the loaded table produced at least one row, so an empty
			// result returns false.
			return ((this.RowCount > 0) ? true : false);
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of another type becomes null through "as" before it reaches InitQuery.
			this.InitQuery(query as esTblCableConductorsQuery);
		}
		#endregion
			
		public virtual TblCableConductors DetachEntity(TblCableConductors entity)
		{
			return base.DetachEntity(entity) as TblCableConductors;
		}
		
		public virtual TblCableConductors AttachEntity(TblCableConductors entity)
		{
			return base.AttachEntity(entity) as TblCableConductors;
		}
		
		public virtual void Combine(TblCableConductorsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblCableConductors this[int index]
		{
			get
			{
				// The "as" cast returns null for an item that is not a TblCableConductors.
				return base[index] as TblCableConductors;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblCableConductors);
		}
	}
}
