/*
 * Represents one row of the cable number format detail table as a loaded entity, adding to the
 * base class a lazily loaded link to its master row, ownership of its query, and bookkeeping on
 * delete. The master link and the FKCableFormatMaster key are kept in step: setting either clears
 * or replaces the other, and before a save ApplyPreSaveKeys copies the master's FormatGUID back
 * into the key. Loads go through a query object that InitQuery wires to this entity, so the
 * results fill it. Marking a row deleted first records its key in the owning collection's
 * tombstone collection, unless a tombstone for that key already loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("CableNoFormatDetail ({FormatDetailGUID})")]
	public class CableNoFormatDetail : esCableNoFormatDetail
	{
		#region UpToCableNoFormatMasterByFKCableFormatMaster - FK_CableFormatDetail_Master

		[XmlIgnore]
		public CableNoFormatMaster UpToCableNoFormatMasterByFKCableFormatMaster
		{
			get
			{
				// The master is loaded only on the first read and only when a key is set. With a
				// null key the getter returns null and runs no query.
				if(_UpToCableNoFormatMasterByFKCableFormatMaster == null && FKCableFormatMaster != null)
				{
					_UpToCableNoFormatMasterByFKCableFormatMaster = new CableNoFormatMaster();
					// The master is read over the same named connection as this row. It is
					// registered with SetPreSave under the same name the setter later removes it
					// by.
					_UpToCableNoFormatMasterByFKCableFormatMaster.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCableNoFormatMasterByFKCableFormatMaster", _UpToCableNoFormatMasterByFKCableFormatMaster);
					_UpToCableNoFormatMasterByFKCableFormatMaster.Query.Where(_UpToCableNoFormatMasterByFKCableFormatMaster.Query.FormatGUID == this.FKCableFormatMaster);
					_UpToCableNoFormatMasterByFKCableFormatMaster.Query.Load();
				}

				return _UpToCableNoFormatMasterByFKCableFormatMaster;
			}
			
			set
			{
				this.RemovePreSave("UpToCableNoFormatMasterByFKCableFormatMaster");
				
				// changed is taken before the key is set, because the FKCableFormatMaster setter
				// nulls the cached master whenever the key value differs.
				bool changed = _UpToCableNoFormatMasterByFKCableFormatMaster != value;

				if (value == null)
				{
					this.FKCableFormatMaster = null;
					_UpToCableNoFormatMasterByFKCableFormatMaster = null;
				}
				else
				{
					this.FKCableFormatMaster = value.FormatGUID;
					// The cache is assigned after the key, since setting the key on the line above
					// may have just nulled it.
					_UpToCableNoFormatMasterByFKCableFormatMaster = value;
					this.SetPreSave("UpToCableNoFormatMasterByFKCableFormatMaster", _UpToCableNoFormatMasterByFKCableFormatMaster);
				}
			
				if (changed)
				{
					OnPropertyChanged("UpToCableNoFormatMasterByFKCableFormatMaster");
				}
			}
		}
		#endregion

		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}

		override protected void ApplyPreSaveKeys()
		{
			// Deleted rows keep their key as it is. Otherwise the key is refreshed from the cached
			// master, so it matches the master's FormatGUID at save time even if that changed
			// after the assignment.
			if(!this.es.IsDeleted && this._UpToCableNoFormatMasterByFKCableFormatMaster != null)
			{
				this.FKCableFormatMaster = this._UpToCableNoFormatMasterByFKCableFormatMaster.FormatGUID;
			}
		}
		
		override protected void ApplyPostSaveKeys()
		{
		}
		
		override protected void ApplyPostOneSaveKeys()
		{
		}
			
		public CableNoFormatDetail()
		{
	
		}
	
		public CableNoFormatDetail(DataRow row)
			: base(row)
		{
	
		}
			
		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatDetailMetadata.Meta();
			}
		}
	
		override protected esCableNoFormatDetailQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CableNoFormatDetailQuery();
				this.InitQuery(query);
			}
			return this.query;
		}			
		[BrowsableAttribute( false )]
		public CableNoFormatDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableNoFormatDetailQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(CableNoFormatDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		private CableNoFormatDetailQuery query;		
		
		public override void MarkAsDeleted()
		{
			//Put Into Tombstone
			CableNoFormatDetailCollection parent = (CableNoFormatDetailCollection)this.Collection;
			if(parent != null)
			{
				#region Tombstones
				CableNoFormatDetailTombstonesCollection tc = parent.GetTombstonesCollection();

				// A separate collection on the tombstone collection's connection looks for a
				// stored tombstone with this key. Only when none loads is a new one added to the
				// parent's tombstone collection, stamped with the current local time.
				CableNoFormatDetailTombstonesCollection ttest = new CableNoFormatDetailTombstonesCollection();
				ttest.es.Connection = tc.es.Connection;
				ttest.Query.Where(ttest.Query.DeletedPK.Equal(this.FormatDetailGUID));
				if(!ttest.Query.Load())
				{
					CableNoFormatDetailTombstones t = tc.AddNew();
					t.DeletedDate = System.DateTime.Now;
					t.DeletedPK = this.FormatDetailGUID;
					System.Console.WriteLine("Added Tombstone");
				}
				#endregion

			}
			
			// Without a parent collection, no tombstone is recorded and the row is only marked
			// deleted.
			base.MarkAsDeleted();
		}
	}
}
