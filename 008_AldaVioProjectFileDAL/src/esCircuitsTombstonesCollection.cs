/*
 * Base for the CircuitsTombstones collection that binds typed queries to it and narrows base
 * members to CircuitsTombstones. InitQuery gives a query this collection's connection and
 * OnQueryLoaded as its load callback. HookupQuery applies the same setup to queries the base hands
 * over.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCircuitsTombstonesCollection : esEntityCollection
	{
		public esCircuitsTombstonesCollection()
		{
		}
	
		protected override string GetCollectionName()
		{
			return "CircuitsTombstonesCollection";
		}

	
		#region Query Logic
		protected void InitQuery(esCircuitsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			
			// Load reports true only when at least one row came back; an empty result gives false.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of another type becomes null through the as cast, and InitQuery then throws
			// NullReferenceException on it.
			this.InitQuery(query as esCircuitsTombstonesQuery);
		}
		#endregion
		
		virtual public CircuitsTombstones DetachEntity(CircuitsTombstones entity)
		{
			return base.DetachEntity(entity) as CircuitsTombstones;
		}

		virtual public CircuitsTombstones AttachEntity(CircuitsTombstones entity)
		{
			return base.AttachEntity(entity) as CircuitsTombstones;
		}

		virtual public void Combine(CircuitsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// new hides the base indexer; an element that is not a CircuitsTombstones reads as null.
		/// </summary>
		new public CircuitsTombstones this[int index]
		{
			get { return base[index] as CircuitsTombstones; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(CircuitsTombstones);
		}
		
	}
}
