/*
 * Typed base for a Drawings collection. It routes query results into the collection and narrows
 * base members to the Drawings type.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
namespace AldaVio.ProjectFile.DAL
{		
	[Serializable]
	abstract public class esDrawingsCollection : esEntityCollection
	{
		public esDrawingsCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "DrawingsCollection";
		}

		#region Query Logic

		/// <summary>
		/// Every query the collection runs passes through here, so its load callback fills this
		/// collection and it uses the collection's connection.
		/// </summary>
		protected void InitQuery(esDrawingsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
	
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when at least one row was loaded; an empty result gives false.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esDrawingsQuery);
		}
		#endregion				

		public virtual Drawings DetachEntity(Drawings entity)
		{
			return base.DetachEntity(entity) as Drawings;
		}
		
		public virtual Drawings AttachEntity(Drawings entity)
		{
			return base.AttachEntity(entity) as Drawings;
		}
		
		public virtual void Combine(DrawingsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return Drawings; an entry of another type becomes null.
		/// </summary>
		new public Drawings this[int index]
		{
			get { return base[index] as Drawings; }
		}
	
		public override Type GetEntityType()
		{
			return typeof(Drawings);
		}
	}
}
