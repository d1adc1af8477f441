/*
 * Holds many WorkOrderDetailTombstones rows and loads them through one stored
 * WorkOrderDetailTombstonesQuery that InitQuery binds to this collection. Unlike the single
 * entity, GetDynamicQuery here reuses an existing query, so its conditions stay until QueryReset
 * clears them. Rows become typed entities through CreateEntityForCollection and CreateEntity. The
 * typed enumerator, the List conversion and FindByPrimaryKey hand back WorkOrderDetailTombstones
 * instances.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("WorkOrderDetailTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class WorkOrderDetailTombstonesCollection : esWorkOrderDetailTombstonesCollection, IEnumerable<WorkOrderDetailTombstones>
	{
		
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; null means the next access builds a fresh
		/// query.
		/// </summary>
		private WorkOrderDetailTombstonesQuery query;
		
		public WorkOrderDetailTombstonesCollection() : base()
		{
		}
		
		/// <summary>
		/// Copies the current items into a new list, so later changes to the collection do not show
		/// in the list.
		/// </summary>
		public static implicit operator List<WorkOrderDetailTombstones>(WorkOrderDetailTombstonesCollection coll)
		{
			List<WorkOrderDetailTombstones> list = new List<WorkOrderDetailTombstones>();

			foreach (WorkOrderDetailTombstones entity in coll)
				list.Add(entity);

			return list;
		}

		protected override IMetadata Meta
		{
			get { return WorkOrderDetailTombstonesMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WorkOrderDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// Wraps each loaded DataRow in a typed entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new WorkOrderDetailTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new WorkOrderDetailTombstones();
		}

	
		[BrowsableAttribute( false )]
		public WorkOrderDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WorkOrderDetailTombstonesQuery();
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(WorkOrderDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#region IEnumerable<WorkOrderDetailTombstones> Members

		/// <summary>
		/// Walks the untyped enumeration and casts with as, so any item that is not a
		/// WorkOrderDetailTombstones comes back as null rather than throwing.
		/// </summary>
		IEnumerator<WorkOrderDetailTombstones> IEnumerable<WorkOrderDetailTombstones>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as WorkOrderDetailTombstones;
			}
		}
		
		#endregion

		public WorkOrderDetailTombstones AddNew()
		{
			WorkOrderDetailTombstones entity = base.AddNewEntity() as WorkOrderDetailTombstones;
			
			return entity;
		}

		/// <summary>
		/// Returns null when the base lookup returns nothing castable to WorkOrderDetailTombstones.
		/// </summary>
		public WorkOrderDetailTombstones FindByPrimaryKey(Guid id)
		{
			return base.FindByPrimaryKey(id) as WorkOrderDetailTombstones;
		}
	}
}
