/*
 * Concrete BOMDetail entity: it supplies the query object that the base class's dynamic loads use,
 * points metadata at BOMDetailMetadata, and records a tombstone row before a delete. The single
 * query field is shared by the Query property, Load and GetDynamicQuery, and each of them binds
 * the query with InitQuery so loaded rows come back into this entity over its connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("BOMDetail ({BomDetailGUID})")]
	public class BOMDetail : esBOMDetail
	{
		public BOMDetail()
		{
		}

		public BOMDetail(DataRow row)
			: base(row)
		{
		}

		override protected esBOMDetailQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new BOMDetailQuery();
				this.InitQuery(query);
			}	
			return this.query;
		}
		#region Parent Data Container Properites
		override protected System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();

			return props;
		}
		#endregion

		protected override void ApplyPreSaveKeys()
		{
			
		}

		protected override void ApplyPostSaveKeys()
		{
			
		}

		protected override void ApplyPostOneSaveKeys()
		{
			
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return BOMDetailMetadata.Meta();
			}
		}
		
		#region MarkAsDeleted
		override public void MarkAsDeleted() 
		{
			// The cast assumes the owning collection is a BOMDetailCollection; an entity with no
			// owning collection gets no tombstone.
			BOMDetailCollection col = (BOMDetailCollection)this.Collection;

			if (col != null)
			{
				BOMDetailTombstonesCollection toCol = col.GetTombstonesCollection();
				
				// A separate lookup on the tombstones' connection checks whether this key already
				// has a tombstone, so deleting the same GUID twice adds only one.
				BOMDetailTombstonesCollection checker = new BOMDetailTombstonesCollection();
				checker.es.Connection = toCol.es.Connection;
				checker.Query.Where(checker.Query.DeletedPK.Equal(this.BomDetailGUID));
				if (checker.Query.Load() == false)
				{
					// The tombstone is only added to the in-memory tombstones collection here;
					// this method does not save it.
					BOMDetailTombstones tomb = toCol.AddNew();
					tomb.DeletedDate = DateTime.Now;
					tomb.DeletedPK = this.BomDetailGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}

			base.MarkAsDeleted();
		}
		#endregion

		#region Properties
	    public bool Load(BOMDetailQuery query) 
	    {
	        // The caller's query replaces any current one and stays in use for later Query access
	        // until QueryReset clears it.
	        this.query = query;
	        this.InitQuery(query);
	        return this.Query.Load();
	    }
	    
		public void QueryReset()
		{
			this.query = null;
		}

		[BrowsableAttribute( false )]
		public BOMDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new BOMDetailQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion

		#region Private Variables
		
		private BOMDetailQuery query;
		#endregion

	}
}
