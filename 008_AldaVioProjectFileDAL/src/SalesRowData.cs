/*
 * Extends the generated sales-row entity with three things: it records a tombstone when a row is
 * deleted, it loads its SalesMasterData parent lazily, and it owns its query objects. The parent
 * link and the FKMaster column stay in step. Setting one updates the other, and before a save
 * ApplyPreSaveKeys copies the parent's key into FKMaster.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SalesRowData ({SalesRowGUID})")]
	public class SalesRowData : esSalesRowData
	{
		/// <summary>
		/// Records a tombstone only when the row belongs to a SalesRowDataCollection and no
		/// tombstone for its key is found in the database. A row outside any collection is marked
		/// deleted without one.
		/// </summary>
		public override void MarkAsDeleted()
		{
			SalesRowDataCollection col = (SalesRowDataCollection)this.Collection;
			if (col != null)
			{
				SalesRowDataTombstonesCollection tombstones = col.GetTombstonesCollection();
				SalesRowDataTombstonesCollection toDeletes = new SalesRowDataTombstonesCollection();
				toDeletes.es.Connection = tombstones.es.Connection;
				toDeletes.Query.Where(toDeletes.Query.DeletedPK.Equal(this.SalesRowGUID));
				// Load returns false when no row matched, as on the first deletion of this GUID.
				// Once a tombstone for the GUID is stored, later deletions add none.
				if (!toDeletes.Query.Load())
				{
					SalesRowDataTombstones tombstone = tombstones.AddNew();
					tombstone.DeletedDate = DateTime.Now;
					tombstone.DeletedPK = this.SalesRowGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}

			base.MarkAsDeleted();
		}	
		
		#region UpToSalesMasterDataByFKMaster - Many To One
		[System.Xml.Serialization.XmlIgnore]
		public SalesMasterData UpToSalesMasterDataByFKMaster
		{
			get
			{
				// Loads the parent once, on the first read while FKMaster is non-null, using this
				// row's connection name. After that the cached entity is returned until the
				// FKMaster setter clears it.
				if(this._UpToSalesMasterDataByFKMaster == null && FKMaster != null)
				{
					this._UpToSalesMasterDataByFKMaster = new SalesMasterData();
					this._UpToSalesMasterDataByFKMaster.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSalesMasterDataByFKMaster", this._UpToSalesMasterDataByFKMaster);		
					this._UpToSalesMasterDataByFKMaster.Query.Where(this._UpToSalesMasterDataByFKMaster.Query.SalesMasterGUID == this.FKMaster);
					this._UpToSalesMasterDataByFKMaster.Query.Load();
				}
				return this._UpToSalesMasterDataByFKMaster;
			}

			set
			{
				this.RemovePreSave("UpToSalesMasterDataByFKMaster");
				bool changed = this._UpToSalesMasterDataByFKMaster != value;

				if(value == null)
				{
					{ this.FKMaster = null; }
					this._UpToSalesMasterDataByFKMaster = null;
				}
				else
				{
					// FKMaster is assigned before the cache field because the FKMaster setter
					// clears that field whenever the key changes.
					this.FKMaster = value.SalesMasterGUID;
					this._UpToSalesMasterDataByFKMaster = value;
					this.SetPreSave("UpToSalesMasterDataByFKMaster", this._UpToSalesMasterDataByFKMaster);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToSalesMasterDataByFKMaster");
				}
			}
		}
		#endregion
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. Otherwise a parent whose GUID was assigned after linking
			// passes its current key down before this row is written.
			if(!this.es.IsDeleted && this._UpToSalesMasterDataByFKMaster != null)
			{
				this.FKMaster = this._UpToSalesMasterDataByFKMaster.SalesMasterGUID;
			}
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{		
		}
		
		public SalesRowData()
		{
		}
		
		public SalesRowData(DataRow row)
			: base(row)
		{
		}
		
		protected override IMetadata Meta
		{
			get { return SalesRowDataMetadata.Meta(); }
		}


		override protected esSalesRowDataQuery GetDynamicQuery()
		{
			// Resetting first means each key load starts from a fresh query, with no Where
			// conditions left over from earlier use of Query.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SalesRowDataQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		#region Query Logic
		[System.ComponentModel.BrowsableAttribute(false)]
		public SalesRowDataQuery Query
		{
			// Reuses one query across reads, so conditions added through Query accumulate until
			// QueryReset is called.
			get
			{
				if (this.query == null)
				{
					this.query = new SalesRowDataQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(SalesRowDataQuery query)
		{
			// Adopts the caller's query and binds it to this entity and its connection before
			// loading.
			this.query = query; this.InitQuery(this.query); return this.Query.Load();
		}

		
		private SalesRowDataQuery query;
		#endregion
	}
}
