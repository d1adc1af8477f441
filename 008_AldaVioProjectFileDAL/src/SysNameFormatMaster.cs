using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SysNameFormatMaster ({FormatGUID})")]
	public class SysNameFormatMaster : esSysNameFormatMaster
	{

        /// <summary>
        /// Called as a part of the esEntity.Save() and esEntity.Delete()
		///   Queues up a Tombstone just before deleting records. Deleted record's primary 
		///   key is stored in the Tombstone.
        /// </summary>
		/// <remarks>
        /// Can be overriden to handle custom save logic. If you do override this method,
		/// you must call this base(as shown below) to ensure proper save behavior.
		/// <code>
        /// override public void MarkAsDeleted()
        /// {
        ///		// Your custom logic here
        ///		base.MarkAsDeleted();
        /// }
		/// </code>
		/// </remarks>
        public override void MarkAsDeleted() 
        {

            // The tombstone is recorded only when the entity belongs to a collection; a standalone
            // entity is deleted without one.
            SysNameFormatMasterCollection col = (SysNameFormatMasterCollection)base.Collection;
            if (col != null)
            {
                SysNameFormatMasterTombstonesCollection tombstoneColl = col.GetTombstonesCollection();

                // A separate collection on the same connection checks for an existing tombstone,
                // so deleting the same key twice does not queue a duplicate.
                SysNameFormatMasterTombstonesCollection tc = new SysNameFormatMasterTombstonesCollection();
                tc.es.Connection = tombstoneColl.es.Connection;

                SysNameFormatMasterTombstonesQuery efaq = tc.Query;
                efaq.Where(efaq.DeletedPK.Equal(this.FormatGUID));

                if (!tc.Query.Load())
                {
                    // The new tombstone joins the owning collection's tombstone set and is saved
                    // with that collection, not with this query.
                    SysNameFormatMasterTombstones cc = tombstoneColl.AddNew() as SysNameFormatMasterTombstones;
                    // Local time is stored, not UTC.
                    cc.DeletedDate = DateTime.Now;
                    cc.DeletedPK = this.FormatGUID;
                    Console.WriteLine("Added Tombstone");
                }
            }
            
            // Must run after the tombstone is queued, because the key is read from this entity
            // while it is still intact.
            base.MarkAsDeleted();
        }

		#region Override methods, one-to-one and one-to-many Properties
		
        #pragma warning disable 1591
        
        [System.Xml.Serialization.XmlIgnore]
		public SysNameFormatDetailCollection SysNameFormatDetailCollectionByFKSysNameFormatDetail
		{
			get
			{
                if (_SysNameFormatDetailCollectionByFKSysNameFormatDetail == null)
                {
                    _SysNameFormatDetailCollectionByFKSysNameFormatDetail = new SysNameFormatDetailCollection();
			        // Only the connection name is copied, so the detail rows load through the same
			        // named connection.
			        _SysNameFormatDetailCollectionByFKSysNameFormatDetail.es.Connection.Name = this.es.Connection.Name;
			        // Registered for post-save so the detail rows are saved after this record.
			        this.SetPostSave("SysNameFormatDetailCollectionByFKSysNameFormatDetail", _SysNameFormatDetailCollectionByFKSysNameFormatDetail);

                    // A new record without a key gets an empty collection; no query runs and no
                    // foreign key is hooked up.
                    if (this.FormatGUID.HasValue)
                    {
                        _SysNameFormatDetailCollectionByFKSysNameFormatDetail.Query.Where(this._SysNameFormatDetailCollectionByFKSysNameFormatDetail.Query.FKSysNameFormatDetail == this.FormatGUID);
                        _SysNameFormatDetailCollectionByFKSysNameFormatDetail.Query.Load();

                        // Auto-hookup Foreign Keys
                        _SysNameFormatDetailCollectionByFKSysNameFormatDetail.fks.Add("FK_SysNameFormatDetail", this.FormatGUID);
                    }
                }

                return _SysNameFormatDetailCollectionByFKSysNameFormatDetail; 
			}
			
			set
			{
                // Only null may be assigned; doing so drops the cached collection and its
                // post-save registration so the next read reloads it.
                if (value != null) throw new Exception("'value' Must be null");
                
				if (_SysNameFormatDetailCollectionByFKSysNameFormatDetail != null)
				{
					this.RemovePostSave("SysNameFormatDetailCollectionByFKSysNameFormatDetail");
					_SysNameFormatDetailCollectionByFKSysNameFormatDetail = null;
					
					this.OnPropertyChanged("SysNameFormatDetailCollectionByFKSysNameFormatDetail");
				}
			} 
		}
		
        private SysNameFormatDetailCollection _SysNameFormatDetailCollectionByFKSysNameFormatDetail;

        #pragma warning restore 1591

		/// <summary>
		/// Grabs all the HierarchicalProperties represented as 
		/// esPropertyDescriptor objects and appends them to a 
		/// generic collection.
		/// </summary>
		/// <remarks>
		/// For internal use only
		/// <code>
		///   // If you need to ADD properties to this collection use something like
		/// protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        /// {
		///      // Call the base class
		///      List<esPropertyDescriptor> props = base.GetHierarchicalProperties();
        /// 
        ///      // Add the property you want
        ///      esPropertyDescriptor prop = new esPropertyDescriptor(this, "Properties", typeof(ArrayList));
		///      props.Add(prop);
		///
		///      // return the new list
		///      return props;
        /// }
		/// </code>
		/// </remarks>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
            // The sample SysNameFormatDetail instance gives binding the item type's properties
            // even when the collection is empty.
            props.Add(new esPropertyDescriptor(this, "SysNameFormatDetailCollectionByFKSysNameFormatDetail", typeof(SysNameFormatDetailCollection), new SysNameFormatDetail()));
			
			return props;
		}
		#endregion
		
		#region Protected ApplyPreSaveKeys
		
        /// <summary>
        /// This method is called when the AddNew method is called. It is a 
        ///  single point to ensure that AddNew behaves in an expected manner.
        /// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion
		
		#region Protected ApplyPostSaveKeys
		
        /// <summary>
		/// This method is called in a PostXXXX chain. It only gets called after a 
        ///  new record gets saved. It does nothing until a new record is saved.
        /// </summary>
		protected override void ApplyPostSaveKeys()
		{
            if ((SysNameFormatDetailCollection)this._SysNameFormatDetailCollectionByFKSysNameFormatDetail != null)
			{
				foreach(SysNameFormatDetail obj in  this._SysNameFormatDetailCollectionByFKSysNameFormatDetail)
				{
					if (obj.es.IsAdded)
					{
                        // Only newly added detail rows receive the parent key after save; rows
                        // that already exist keep their stored foreign key.
                        obj.FKSysNameFormatDetail = this.FormatGUID;
					}
				}
			}
		}
		#endregion

		#region Protected ApplyPostSave (one-to-one keys only)
		
        /// <summary>
		/// This method is only called when a new record gets saved and is only active
		/// for one-to-one relationships. It is called after ApplyPostSaveKeys.
		/// </summary>
		override protected void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		#region Constructors
		public SysNameFormatMaster()
		{
		}
		#pragma warning disable 1591
		
		public SysNameFormatMaster(DataRow row)
			: base(row)
		{
		}
		#pragma warning restore 1591
		#endregion
		
		#region Utility Functions
		
		public bool Load(SysNameFormatMasterQuery query)
		{
			// Replaces the cached query, so later calls to Query and the dynamic load reuse this
			// caller-supplied one.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion

		#region Protected Meta Properties
		
		protected override IMetadata Meta
		{
			get	{ return SysNameFormatMasterMetadata.Meta(); }
		}

		#endregion
		#region GetDynamicQuery
		
		override protected esSysNameFormatMasterQuery GetDynamicQuery()
		{
            // A fresh query is started on each call, so conditions from an earlier load do not
            // carry over.
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new SysNameFormatMasterQuery();
                this.InitQuery(this.query);
            }

            return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public SysNameFormatMasterQuery Query
		{
			get
            {
                if (this.query == null)
                {
                    this.query = new SysNameFormatMasterQuery();
                    this.InitQuery(this.query);
                }

                return this.query;
            }
		}
		
		#endregion		

		private SysNameFormatMasterQuery query;
		
        /// <summary>
        /// Resets the query field so that a new query will be returned next time
        /// it is accessed.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }
	}
}
