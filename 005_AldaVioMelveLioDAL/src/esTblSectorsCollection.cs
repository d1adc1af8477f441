/*
 * Abstract EntitySpaces collection base for TblSectors entities. Hooked-up queries are wired so
 * that their loaded DataTable fills this collection. Typed wrappers cast the base-class results to
 * TblSectors.
 */
using System;
using System.Data;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblSectorsCollection : esEntityCollection
	{
		public esTblSectorsCollection() {  }

		protected override string GetCollectionName()
		{
			return "TblSectorsCollection";
		}

		#region Protected Methods
				
		protected void InitQuery(esTblSectorsQuery query)
		{
			// The load delegate sends the query's result table to OnQueryLoaded, and the query
			// reuses this collection's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			// An empty result table gives false.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The query must be an esTblSectorsQuery, otherwise the cast passes null to InitQuery.
			this.InitQuery(query as esTblSectorsQuery);
		}
		
		#endregion
		
		#region Collection Properteis
		
		public virtual TblSectors DetachEntity(TblSectors entity)
		{
			return base.DetachEntity(entity) as TblSectors;
		}
		
		public virtual TblSectors AttachEntity(TblSectors entity)
		{
			return base.AttachEntity(entity) as TblSectors;
		}
		
		public virtual void Combine(TblSectorsCollection collection)
		{
			base.Combine(collection);
		}
		
		public new TblSectors this[int index]
		{
			get
			{
				// The `as` cast yields null for an element that is not a TblSectors.
				return base[index] as TblSectors;
			}		
		}
		#endregion

		public override Type GetEntityType()
		{
			return typeof(TblSectors);
		}
	}
}
