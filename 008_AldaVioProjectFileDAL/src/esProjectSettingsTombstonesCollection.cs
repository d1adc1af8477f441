/*
 * Typed base for the ProjectSettingsTombstones collection. It narrows the generic EntitySpaces
 * collection members to ProjectSettingsTombstones and wires queries so their results load into
 * this collection through OnQueryLoaded.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSettingsTombstonesCollection : esEntityCollection
	{
		public esProjectSettingsTombstonesCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "ProjectSettingsTombstonesCollection";
		}

		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this collection and gives the query the collection's
		/// connection, so loading the query fills these rows.
		/// </summary>
		protected void InitQuery(esProjectSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
    
		/// <summary>
		/// Returns true only when at least one row was loaded; an empty table gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esProjectSettingsTombstonesQuery);
		}
		#endregion
		
		#region Casting Polymorphic Methods
		
		virtual public ProjectSettingsTombstones DetachEntity(ProjectSettingsTombstones entity)
		{
			return base.DetachEntity(entity) as ProjectSettingsTombstones;
		}
		
		virtual public ProjectSettingsTombstones AttachEntity(ProjectSettingsTombstones entity)
		{
			return base.AttachEntity(entity) as ProjectSettingsTombstones;
		}

		virtual public void Combine(ProjectSettingsTombstonesCollection collection)
		{
			base.Combine((esEntityCollection)collection);
		}
		
		#endregion

		#region Array Access	
		/// <summary>
		/// Because of the as cast, this returns null rather than throwing when the item at index is
		/// not a ProjectSettingsTombstones.
		/// </summary>
		public ProjectSettingsTombstones this[int index]
		{
			get
			{
				return base[index] as ProjectSettingsTombstones;
			}
		}
		#endregion


		public override Type GetEntityType()
		{
			return typeof(ProjectSettingsTombstones);
		}
	}
}
