/*
 * Entity for one BOMMaster row, adding query caching and delete tracking to its generated base.
 * One query object is cached per entity: Query and GetDynamicQuery create it through InitQuery so
 * its results load into this entity, and Load swaps in a caller-built query. Deleting an entity
 * held in a BOMMasterCollection first adds a tombstone row for its GUID unless one already exists.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("BOMMaster ({BomMasterGUID})")]
	public class BOMMaster : esBOMMaster
	{
		private BOMMasterQuery query;

		/// <summary>
		/// Returns an empty list, so no related child collections are exposed as hierarchical
		/// properties.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			var properties = new System.Collections.Generic.List<esPropertyDescriptor>();
		
			return properties;
		}
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		public BOMMaster()
		{
		}

		public BOMMaster(DataRow row) : base(row)
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return BOMMasterMetadata.Meta();
			}
		}

		
		#region Query Logic
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esBOMMasterQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new BOMMasterQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion

		[System.ComponentModel.Browsable(false)]
		public BOMMasterQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new BOMMasterQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's and rewires it to fill this entity on this
		/// entity's connection before running it.
		/// </summary>
		public bool Load(BOMMasterQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public override void MarkAsDeleted()
		{
			// Null here means the entity is not in a collection; the tombstone step is then
			// skipped, but the delete still happens.
			BOMMasterCollection bomCollection = (BOMMasterCollection)this.Collection;
			if (bomCollection != null)
			{
				BOMMasterTombstonesCollection tCol = bomCollection.GetTombstonesCollection();
				// The existing-tombstone lookup runs on a separate collection with the same
				// connection, so a GUID with a stored tombstone gets no second one.
				BOMMasterTombstonesCollection tCol2 = new BOMMasterTombstonesCollection();
				tCol2.es.Connection = tCol.es.Connection;
				tCol2.Query.Where(tCol2.Query.DeletedPK.Equal(this.BomMasterGUID));
				if (tCol2.Query.Load() == false)
				{
					// The tombstone goes into the owning collection's tombstone set, stamped with
					// local time.
					BOMMasterTombstones boMtombstone = tCol.AddNew();
					boMtombstone.DeletedDate = DateTime.Now;
					boMtombstone.DeletedPK = this.BomMasterGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}
			base.MarkAsDeleted();
		}
	}
}
