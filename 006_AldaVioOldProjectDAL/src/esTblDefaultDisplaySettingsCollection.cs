/*
 * Base for the collection of TblDefaultDisplaySettings entities, adding typed wrappers over
 * esEntityCollection members. HookupQuery passes a query to InitQuery, which sets its load
 * callback to OnQueryLoaded and its connection to this collection's. A loaded DataTable then fills
 * the collection through PopulateCollection.
 */
namespace AldaVio.OldProject.DAL
{
	using System;
	using System.Data;	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;	

	[Serializable]
	public abstract class esTblDefaultDisplaySettingsCollection : esEntityCollection
	{
		public esTblDefaultDisplaySettingsCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblDefaultDisplaySettingsCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblDefaultDisplaySettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true only when at least one row is present after population, so an empty result
		/// reports false instead of failing.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The 'as' cast gives null for a query of another type, and InitQuery then throws a
			// NullReferenceException when it sets the callback.
			this.InitQuery(query as esTblDefaultDisplaySettingsQuery);
		}
		#endregion
				
		virtual public TblDefaultDisplaySettings DetachEntity(TblDefaultDisplaySettings entity)
		{
			return base.DetachEntity(entity) as TblDefaultDisplaySettings;
		}
		
		virtual public TblDefaultDisplaySettings AttachEntity(TblDefaultDisplaySettings entity)
		{
			return base.AttachEntity(entity) as TblDefaultDisplaySettings;
		}
		
		virtual public void Combine(TblDefaultDisplaySettingsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed one; because it is 'new' rather than override, code
		/// holding the base type still gets the untyped indexer.
		/// </summary>
		new public TblDefaultDisplaySettings this[int index]
		{
			get
			{
				return base[index] as TblDefaultDisplaySettings;
			}
		}
		
		/// <summary>
		/// Tells the base class which entity type the collection holds.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(TblDefaultDisplaySettings);
		}
	}
}
