/*
 * Typed base for a collection of TblPinOutProfiles entities. InitQuery points a query's load
 * callback at OnQueryLoaded and gives it the collection's connection, so a loaded DataTable fills
 * this collection. The attach, detach and indexer members cast base results to TblPinOutProfiles.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblPinOutProfilesCollection : esEntityCollection
	{
		public esTblPinOutProfilesCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "TblPinOutProfilesCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblPinOutProfilesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and returns true only when at least one row
		/// arrived.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblPinOutProfilesQuery);
		}
		#endregion
		
		#region Casting between Collections 

		public virtual TblPinOutProfiles DetachEntity(TblPinOutProfiles entity)
		{
			return base.DetachEntity(entity) as TblPinOutProfiles;
		}
		
		public virtual TblPinOutProfiles AttachEntity(TblPinOutProfiles entity)
		{
			return base.AttachEntity(entity) as TblPinOutProfiles;
		}
		
		public virtual void Combine(TblPinOutProfilesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return the typed entity, or null if the item is of another
		/// type.
		/// </summary>
		new public TblPinOutProfiles this[int index]
		{
			get { return base[index] as TblPinOutProfiles; }
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(TblPinOutProfiles);
		}
	}
}
