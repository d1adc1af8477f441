using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectSignalTypes' collection
	/// </summary>

	[Serializable]
	public abstract class esProjectSignalTypesCollection : esEntityCollection
	{
		public esProjectSignalTypesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "ProjectSignalTypesCollection";
		}

		#region Query Logic
		protected void InitQuery(esProjectSignalTypesQuery query)
		{
			// Routing the load result through OnQueryLoaded is what fills this collection when the
			// query runs; without it the rows are fetched but never added.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query shares the collection's connection, so it runs inside the same connection
			// and any transaction on it.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}


		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when at least one row was loaded, so an empty result counts as
			// nothing found.
			return (this.RowCount > 0) ? true : false;
		}


		protected override void HookupQuery(esDynamicQuery query)
		{
			// The "as" cast gives null for a query of another type, and InitQuery then throws on
			// the null.
			this.InitQuery(query as esProjectSignalTypesQuery);
		}

		#endregion
		
		#region Casting Methods

		/// <summary>
		/// Detaches the entity from the collection.
		/// </summary>
		/// <param name="entity">The <c>ProjectSignalTypes</c> object.</param>
		/// <returns>A <c>ProjectSignalTypes</c> object.</returns>
		public virtual ProjectSignalTypes DetachEntity(ProjectSignalTypes entity)
		{
			// The "as" cast returns null instead of throwing when the base returns something that
			// is not a ProjectSignalTypes.
			return base.DetachEntity(entity) as ProjectSignalTypes;
		}

		/// <summary>
		/// Attaches the entity to the collection.
		/// </summary>
		/// <param name="entity">A <c>ProjectSignalTypes</c> object.</param>
		public virtual ProjectSignalTypes AttachEntity(ProjectSignalTypes entity)
		{
			return base.AttachEntity(entity) as ProjectSignalTypes;
		}

		/// <summary>
		/// Combines the specified <c>ProjectSignalTypesCollection</c> into this collection. Any duplicate entities 
		/// that already exist in this collection will be overwritten by the incoming Collection.
		/// </summary>
		public virtual void Combine(ProjectSignalTypesCollection collection)
		{
			// Where entities match, the incoming ones replace those already present, so the order
			// in which collections are combined decides which values are kept.
			base.Combine(collection);
		}

		/// <summary>
		/// Gets the <c>ProjectSignalTypes</c> instance in the <c>ProjectSignalTypesCollection</c> collection
		/// at the specified index.
		/// </summary>
		/// <value>Read only. The <c>ProjectSignalTypes</c> instance</value>
		new public ProjectSignalTypes this[int index]
		{
			get
			{
				// Hides the base indexer to return the typed entity, and gives null if the item is
				// of another type.
				return base[index] as ProjectSignalTypes;
			}
		}
		#endregion

		#region Collection Methods
		/// <summary>
		/// Gets the Type of the EntityCollection object.
		/// </summary>
		/// <returns>
		/// A <see cref="System.Type"/> Object
		/// </returns>
		public override Type GetEntityType()
		{
			// The collection creates and casts entities using this type, so it must match the
			// entity class this collection holds.
			return typeof(ProjectSignalTypes);
		}
		#endregion
	}
}
