using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed base for collections of Circuits; routes loaded query data into the collection and
	/// casts the untyped base results.
	/// </summary>
	[Serializable]
	abstract public class esCircuitsCollection : esEntityCollection
	{				
		public esCircuitsCollection() {}
		
		protected override string GetCollectionName()
		{
			return "CircuitsCollection";
		}

		/// <summary>
		/// Routes query results into this collection.
		/// </summary>
		/// 
		/// <param name="query">dynamic query containing the loaded data.</param>
		protected void InitQuery(esCircuitsQuery query)
		{
			// The query calls back into this collection on load, and it shares the collection's
			// connection so both read from the same database.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Populate the collection from the Query at the base of the hierarchy.
		/// </summary>
		/// 
		/// <param name="table">Populated datatable.</param>
		/// 
		/// <returns>True if at least 1 row retrieved. Otherwise, return false.</returns>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when rows arrived; an empty result returns false rather than
			// throwing.
			return this.RowCount > 0;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast yields null for any query that is not an esCircuitsQuery, and InitQuery
			// would then fail on the null.
			this.InitQuery(query as esCircuitsQuery);
		}
		
		#region DetachEntity
		/// <summary>
		/// Detaches an Entity from this Collection.
		/// Does not commit any changes to the database.
		/// </summary>
		virtual public Circuits DetachEntity(Circuits entity)
		{
			// Returns null when the base result is not a Circuits.
			return base.DetachEntity(entity) as Circuits;
		}
		#endregion
		
		#region AttachEntity
		/// <summary>
		/// Attaches an Circuits Entity to this Collection. 
		/// Does not commit any changes to the database.
		/// </summary>
		virtual public Circuits AttachEntity(Circuits entity)
		{
			return base.AttachEntity(entity) as Circuits;
		}
		#endregion
		
		#region Combine
		/// <summary>
		/// Combines data from a collection into this loaded collection. Does not overwrite any values
		/// already existing in this loaded collection, but does add new ones from the specified collection.
		/// </summary>
		/// <param name="collection">CircuitsCollection used to combined with the current collection.</param>
		virtual public void Combine(CircuitsCollection collection)
		{		
			// Existing values are kept; only new rows from the argument are added.
			base.Combine(collection);
		}
		#endregion
		
		#region IEnumerable<Circuits> Members
		public Circuits this[int index] 
		{
			get
			{
				return base[index] as Circuits;
			}
		}
		#endregion

		#region Behavior Properties

		public override Type GetEntityType()
		{
			return typeof(Circuits);
		}

		#endregion
	}	
}
