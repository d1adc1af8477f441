/*
 * Serves as the abstract base collection for CableTypesTombstones. It wires queries so that loaded
 * tables fill this collection, and it narrows the base attach, detach, combine and indexer members
 * to the typed entity.
 */
using System; 
using System.Data; 
using System.Data.Common; 
using System.Xml.Serialization; 
using System.Security.Permissions; 

using EntitySpaces.Core; 
using EntitySpaces.Interfaces; 

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esCableTypesTombstonesCollection : EntitySpaces.Core.esEntityCollection
	{		
		public esCableTypesTombstonesCollection()
		{
		}
		
		protected override System.String GetCollectionName()
		{
			return "CableTypesTombstonesCollection";
		}
		
		protected void InitQuery(esCableTypesTombstonesQuery query)
		{		
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			
			// Returns true when at least one row was loaded and false when the result was empty.
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// The base calls this to wire a query it was given to this collection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esCableTypesTombstonesQuery);
		}

		public virtual CableTypesTombstones DetachEntity(CableTypesTombstones entity)
		{
			return base.DetachEntity(entity) as CableTypesTombstones;
		}
		
		public virtual CableTypesTombstones AttachEntity(CableTypesTombstones entity)
		{
			return base.AttachEntity(entity) as CableTypesTombstones;
		}
		
		public virtual void Combine(CableTypesTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Because this uses an as cast, an item that is not a CableTypesTombstones comes back as
		/// null.
		/// </summary>
		public new CableTypesTombstones this[int index]
		{
			get
			{
				// This help IntelliSense a little
				return base[index] as CableTypesTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(CableTypesTombstones);
		}
	}
}
