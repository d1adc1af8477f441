/*
 * Abstract base for a collection of SettingsValueEnums entities. Queries built for it are wired to
 * the collection's connection and, once loaded, fill the collection from the returned DataTable.
 * The typed members narrow the untyped base members to SettingsValueEnums.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSettingsValueEnumsCollection : esEntityCollection
	{
		public esSettingsValueEnumsCollection()
		{

		}
	
		#region Abstract methods necessary to Query
		 
		override protected string GetCollectionName()
		{
			return "SettingsValueEnumsCollection";
		}
		#endregion
				
		#region Query Logic
		protected void InitQuery(esSettingsValueEnumsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when the load produced at least one row, false on an empty result.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type becomes null through the as-cast, and InitQuery then
			// throws on it.
			this.InitQuery(query as esSettingsValueEnumsQuery);
		}
		#endregion
		
        #region IEnumerable Members

		public virtual SettingsValueEnums DetachEntity(SettingsValueEnums entity)
		{
			return base.DetachEntity(entity) as SettingsValueEnums;
		}
		
		public virtual SettingsValueEnums AttachEntity(SettingsValueEnums entity)
		{
			return base.AttachEntity(entity) as SettingsValueEnums;
		}

		public virtual void Combine(SettingsValueEnumsCollection collection)
		{
			base.Combine(collection);
		}

		public new SettingsValueEnums this[int index]
		{
			// The as-cast yields null for an item that is not a SettingsValueEnums.
			get { return base[index] as SettingsValueEnums; }
		}

		public override Type GetEntityType()
		{
			return typeof(SettingsValueEnums);
		}
		#endregion
	}
}
