/*
 * Base class for SignalTypesCollection that links its queries to the collection and gives typed
 * wrappers over the untyped base members. A query wired by InitQuery sends its loaded table to
 * OnQueryLoaded, which fills the collection.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esSignalTypesCollection : esEntityCollection
	{
		public esSignalTypesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "SignalTypesCollection";
		}

		protected void InitQuery(esSignalTypesQuery query)
		{
			// Routes the query's loaded table into this collection and shares the collection's
			// connection, so loads go through the same connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Reports success only when at least one row was loaded; an empty result returns
			// false.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSignalTypesQuery);
		}
				
		#region Casting
		
		public virtual SignalTypes DetachEntity(SignalTypes entity)
		{
			return base.DetachEntity(entity) as SignalTypes;
		}

		public virtual SignalTypes AttachEntity(SignalTypes entity)
		{
			return base.AttachEntity(entity) as SignalTypes;
		}

		public virtual void Combine(SignalTypesCollection collection)
		{
			base.Combine(collection);
		}

		new public SignalTypes this[int index]
		{
			get { return base[index] as SignalTypes; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(SignalTypes);
		}
		#endregion
	}
}
