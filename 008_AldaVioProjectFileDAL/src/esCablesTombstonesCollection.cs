#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;



using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Strongly typed collection of CablesTombstones entities.
	/// </summary>
	[Serializable]
	abstract public class esCablesTombstonesCollection : esEntityCollection
	{
		/// <summary>
		/// Base collection of CablesTombstones entities.
		/// </summary>
		public esCablesTombstonesCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			// Name used by the base collection to identify this collection type.
			return "CablesTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns true only when at least one row was loaded; an empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query that is not an esCablesTombstonesQuery becomes null here and InitQuery
			// throws.
			this.InitQuery(query as esCablesTombstonesQuery);
		}
		#endregion
				
		#region DetachEntity (virtual)
		/// <summary>
		/// Detaches the entity from this collection
		/// </summary>
		/// <param name="entity">The Entity to detach</param>
		public virtual CablesTombstones DetachEntity(CablesTombstones entity)
		{
			return base.DetachEntity(entity) as CablesTombstones;
		}
		#endregion

		#region AttachEntity (virtual)
		/// <summary>
		/// Associates an entity with this Collection.
		/// </summary>
		/// <param name="entity">The entity to attach.</param>
		virtual public CablesTombstones AttachEntity(CablesTombstones entity)
		{
			return base.AttachEntity(entity) as CablesTombstones;
		}
		#endregion

		#region Combine (virtual)
		/// <summary>
		/// Combines two entity Collections to form one larger collection which 
		/// can be iterated over.
		/// </summary>
		/// <param name="collection">The collection to combine with this one.</param>
		public virtual void Combine(CablesTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		#endregion

		#region Indexers
		public CablesTombstones this[int index]
		{
			get
			{
				// Returns null if the item at the index is not a CablesTombstones.
				return base[index] as CablesTombstones;
			}
		}
		#endregion

		#region GetEntityType
		public override Type GetEntityType()
		{
			return typeof(CablesTombstones);
		}
		#endregion
	}

} // Namespace
