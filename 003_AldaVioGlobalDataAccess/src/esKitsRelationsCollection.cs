/*
 * Base collection for KitsRelations rows, with the same shape as the ConnectorsTombstones
 * collection. Any query passed in is wired to OnQueryLoaded and to this collection's connection,
 * and typed wrappers cast base results to KitsRelations.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsRelationsCollection : esEntityCollection
	{
		public esKitsRelationsCollection()
		{
	
		}

		protected override string GetCollectionName()
		{
			return "KitsRelationsCollection";
		}

		#region Query Logic
		protected void InitQuery(esKitsRelationsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{	
			this.PopulateCollection(table);
			// Returns false for an empty result. PopulateCollection has already placed the rows
			// either way.
			return this.RowCount > 0 ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query that is not an esKitsRelationsQuery becomes null here and makes InitQuery
			// throw.
			this.InitQuery(query as esKitsRelationsQuery);
		}
		#endregion
				
		virtual public KitsRelations DetachEntity(KitsRelations entity)
		{
			return base.DetachEntity(entity) as KitsRelations;
		}
		
		virtual public KitsRelations AttachEntity(KitsRelations entity)
		{
			return base.AttachEntity(entity) as KitsRelations;
		}
		
		virtual public void Combine(KitsRelationsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public KitsRelations this[int index]
		{
			get
			{
				return base[index] as KitsRelations;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(KitsRelations);
		}
	}
}
