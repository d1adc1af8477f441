using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Base for the chase collection, binding its queries to this collection's connection.
	/// </summary>
	[Serializable]
	public abstract class esChasesCollection : esEntityCollection
	{
		public esChasesCollection()
		{
  		}

		protected override string GetCollectionName()
		{
			return "ChasesCollection";
		}

		#region Query Logic

		protected void InitQuery(esChasesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the table; true only when at least one row came back.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast gives null if the query is of another type.
			this.InitQuery(query as esChasesQuery);
		}

		#endregion

		#region Attach/Detach methods

		/// <summary>
		/// Detaches an entity from the collection which reduces the count by 1
		/// </summary>
		/// <param name="entity">Chases to detach</param>
		public virtual Chases DetachEntity(Chases entity)
		{
			return base.DetachEntity(entity) as Chases;
		}

		/// <summary>
		/// Attaches an entity to the collection which increases the count by 1
		/// </summary>
		/// <param name="entity">Chases to attach</param>
		public virtual Chases AttachEntity(Chases entity)
		{
			return base.AttachEntity(entity) as Chases;
		}

		public virtual void Combine(ChasesCollection collection)
		{
			base.Combine(collection);
		}
		#endregion

		public Chases this[int index]
		{
			get
			{
				return base[index] as Chases;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(Chases);
		}
	}
}
