/*
 * Serves as the abstract typed base for BOM master collections, wiring queries to the collection's
 * connection and load callback and casting the untyped base members to BOMMaster.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;	

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMMasterCollection : EntitySpaces.Core.esEntityCollection
	{
		public esBOMMasterCollection()
		{

		}
		
		protected override string  GetCollectionName()
		{
			return "BOMMasterCollection";
		}

		#region Protected - Common Multi Row (and Flat) functions
		protected void InitQuery(esBOMMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports whether any row arrived; an empty
		/// table returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// The as cast gives null for a query of another type, and InitQuery then throws on its
		/// first assignment.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esBOMMasterQuery);
		}
		#endregion
		
		
		public virtual BOMMaster DetachEntity(BOMMaster entity)
		{
			return base.DetachEntity(entity) as BOMMaster;
		}
		
		public virtual BOMMaster AttachEntity(BOMMaster entity)
		{
			return base.AttachEntity(entity) as BOMMaster;
		}
		
		public virtual void Combine(BOMMasterCollection collection)
		{
			base.Combine(collection);
		}
		
		new public BOMMaster this[int index]
		{
			get
			{
				return base[index] as BOMMaster;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(BOMMaster);
		}
	}
}
