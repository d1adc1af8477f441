/*
 * Abstract base for a typed collection of TblJFRowCol entities: it narrows the general
 * collection's members to that type with casts and links queries to the collection, so a loaded
 * result populates it.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblJFRowColCollection : esEntityCollection
	{
		public esTblJFRowColCollection()
		{
		}
		
		protected override string GetCollectionName()
		{ 
			return "TblJFRowColCollection";
		}


		#region Query Logic
		protected void InitQuery(esTblJFRowColQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// The query shares the collection's connection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Called with the loaded table; fills the collection and reports true only if at least one
		/// row arrived.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			PopulateCollection(table);
			
            if(this.RowCount > 0)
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
			// The query must be an esTblJFRowColQuery; for any other type the as cast yields null,
			// which InitQuery then dereferences.
			this.InitQuery(query as esTblJFRowColQuery);
		}
		#endregion
		
		virtual public TblJFRowCol DetachEntity(TblJFRowCol entity)
		{
			return base.DetachEntity(entity) as TblJFRowCol;
		}
		
		virtual public TblJFRowCol AttachEntity(TblJFRowCol entity)
		{
			return base.AttachEntity(entity) as TblJFRowCol;
		}
		
		virtual public void Combine(TblJFRowColCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblJFRowCol this[int index]
		{
			get
			{
				return base[index] as TblJFRowCol;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblJFRowCol);
		}
	}
}
