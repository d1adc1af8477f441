/*
 * Adds three things to the entity base: a tombstone record written on delete, a lazily loaded link
 * to the parent SysNameFormatMaster row, and the query plumbing that the base class loads through.
 * Marking a detail deleted first records its key in the owning collection's tombstone collection,
 * unless the database already holds a tombstone for that key. The parent link and the
 * FKSysNameFormatDetail column keep each other in step: setting either one updates or clears the
 * other. Before a save, ApplyPreSaveKeys copies the parent's FormatGUID back into the column.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SysNameFormatDetail ({SysFmtDetGUID})")]
	public class SysNameFormatDetail : esSysNameFormatDetail
	{
		public override void MarkAsDeleted()
		{
		    // Add a Tombstone
		    SysNameFormatDetailCollection coll = (SysNameFormatDetailCollection)this.Collection;
		    if (coll != null)
		    {
		        SysNameFormatDetailTombstonesCollection tombs = coll.GetTombstonesCollection();
		        SysNameFormatDetailTombstonesCollection queryTombs = new SysNameFormatDetailTombstonesCollection();
                // The existence check runs on the same connection as the tombstone collection that
                // the new tombstone is added to.
                queryTombs.es.Connection = tombs.es.Connection;
		        // Load returns false when no row matches, so the check sees rows in the database,
		        // not tombstones that are still unsaved in tombs.
		        queryTombs.Query.Where(queryTombs.Query.DeletedPK.Equal(this.SysFmtDetGUID));

		        // Only add a new instance if one doesn't already exist
		        if (!queryTombs.Query.Load())
		        {
                    SysNameFormatDetailTombstones tomb = tombs.AddNew();
                    tomb.DeletedDate = DateTime.Now;
                    tomb.DeletedPK = this.SysFmtDetGUID;

                    Console.WriteLine("Added Tombstone");
		        }
		    }

			// Runs whether or not a tombstone was added.
			base.MarkAsDeleted();
		}

		#region UpToSysNameFormatMasterByFKSysNameFormatDetail - FK_SysNameFormatDetail_SysNameFormatMaster
		
		/// <summary>
		/// Zero to One
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SysNameFormatMaster UpToSysNameFormatMasterByFKSysNameFormatDetail
		{
			get
			{
				// The parent loads at most once per cached value, and a null key yields null. If
				// no master row matches, the empty SysNameFormatMaster is still cached and
				// returned rather than null.
				if(this._UpToSysNameFormatMasterByFKSysNameFormatDetail == null && FKSysNameFormatDetail != null)				
				{
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = new SysNameFormatMaster();
					// The parent gets this entity's connection name, so it loads from the same
					// database.
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSysNameFormatMasterByFKSysNameFormatDetail", this._UpToSysNameFormatMasterByFKSysNameFormatDetail);
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail.Query.Where(this._UpToSysNameFormatMasterByFKSysNameFormatDetail.Query.FormatGUID == this.FKSysNameFormatDetail);
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail.Query.Load();
				}

				return this._UpToSysNameFormatMasterByFKSysNameFormatDetail;
			}
			
			set
			{
				this.RemovePreSave("UpToSysNameFormatMasterByFKSysNameFormatDetail");
				

				bool changed = this._UpToSysNameFormatMasterByFKSysNameFormatDetail != value;

				if(value == null)
				{
					this.FKSysNameFormatDetail = null;
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = null;
				}
				else
				{
					// The key is set before the cache because the FK setter clears the cached
					// master whenever the key changes; in the other order, value would be lost
					// straight away.
					this.FKSysNameFormatDetail = value.FormatGUID;
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = value;
					this.SetPreSave("UpToSysNameFormatMasterByFKSysNameFormatDetail", this._UpToSysNameFormatMasterByFKSysNameFormatDetail);
					
				}
				
				if(changed)
				{
					// This notification comes on top of the ones the FK setter already raised when
					// the key changed.
					this.OnPropertyChanged("UpToSysNameFormatMasterByFKSysNameFormatDetail");
				}
			}
		}
		#endregion

		// Hierarchical
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// No child collections are exposed, so the list is empty.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToSysNameFormatMasterByFKSysNameFormatDetail != null)
			{
				// If the master's FormatGUID differs from the column, the FK setter clears the
				// cached master, and the next read of the parent property reloads it.
				this.FKSysNameFormatDetail = this._UpToSysNameFormatMasterByFKSysNameFormatDetail.FormatGUID;
			}
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		public SysNameFormatDetail()
		{
		}

		public SysNameFormatDetail(DataRow row) : base(row)
		{
		}

		override protected IMetadata Meta
		{
			get { return SysNameFormatDetailMetadata.Meta(); }
		}

		#region Dynamic Query Mechanism
		private SysNameFormatDetailQuery query;

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esSysNameFormatDetailQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SysNameFormatDetailQuery();
				this.InitQuery(query);
			}
			return this.query;
		}		

		[System.ComponentModel.Browsable(false)]
		public SysNameFormatDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Replaces the cached query with the caller's, wires it to this entity and loads it; the
		/// result tells whether rows were found.
		/// </summary>
		public bool Load(SysNameFormatDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	

		#endregion
	}
}
