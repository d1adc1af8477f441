/*
 * esUsersCollection is the base collection for Users rows. InitQuery points a query at this
 * collection's connection and load callback, so loading the query fills the collection through
 * OnQueryLoaded. The remaining members narrow base collection operations to the Users type.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUsersCollection : esEntityCollection
	{
		public esUsersCollection()
		{

		}

		#region Protected Property Accessors

		protected override string GetCollectionName()
		{
			return "UsersCollection";
		}

		#endregion

		#region Query Logic
		
		protected void InitQuery(esUsersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true only when the loaded table put at least one row into the collection.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esUsersQuery);
		}
		
		#endregion
		
		#region Public Extended Properties
		
		public virtual Users DetachEntity(Users entity)
		{
			return base.DetachEntity(entity) as Users;
		}
		
		public virtual Users AttachEntity(Users entity)
		{
			return base.AttachEntity(entity) as Users;
		}
		
		public virtual void Combine(UsersCollection collection)
		{
			base.Combine(collection);
		}

		
		new public Users this[int index]
		{
			get
			{
				return base[index] as Users;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(Users);
		}
		#endregion
	}
}
