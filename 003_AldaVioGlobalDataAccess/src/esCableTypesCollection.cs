using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	abstract public class esCableTypesCollection : esEntityCollection
	{
		public esCableTypesCollection() {}
		
		override protected string GetCollectionName()
		{
			return "CableTypesCollection";
		}

		#region Query Logic
		
		/// <summary>
		/// Every query run for this collection passes through here, so its results fill this
		/// collection and it uses this collection's connection.
		/// </summary>
		protected void InitQuery(esCableTypesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Replaces the contents with the loaded rows and returns false when the table is empty, so
		/// zero rows reads as not found.
		/// </summary>
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esCableTypesQuery);
		}
		
		#endregion
		
		#region Entity Collection Detach
		
		virtual public CableTypes DetachEntity(CableTypes entity)
		{
			return base.DetachEntity(entity) as CableTypes;
		}
		#endregion
		
		#region Entity Collection Attach

		virtual public CableTypes AttachEntity(CableTypes entity)
		{
			return base.AttachEntity(entity) as CableTypes;
		}
		#endregion
		
		#region Entity Collection Combine
		
		virtual public void Combine(CableTypesCollection collection)
		{
			base.Combine(collection);
		}
		
		#endregion
		
		#region Entity Collection Indexer
		public CableTypes this[int index]
		{
			get
			{
				return base[index] as CableTypes;
			}
		}
		#endregion
		
		#region Casting Logic
		
		override public System.Type GetEntityType()
		{
			return typeof(CableTypes);
		}

		#endregion	
	}
}
