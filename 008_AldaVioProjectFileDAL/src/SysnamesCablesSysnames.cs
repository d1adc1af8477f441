/*
 * Represents one row that links a cable to a system name through the CableID and SysNameID foreign
 * keys. Each parent is loaded on first read by matching its GUID, using this row's connection
 * name, and is then cached. Setting a parent updates the matching foreign key and registers the
 * parent for pre-save, so ApplyPreSaveKeys copies the parent's current key in before the row is
 * written. MarkAsDeleted records a tombstone in the owning collection's tombstone list, and the
 * collection's Sync later reads those tombstones.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Diagnostics.Contracts;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("SysnamesCablesSysnames ({SysCabSysGUID},{FigureHandle},{CableID},{SysNameID})")]
	public class SysnamesCablesSysnames : esSysnamesCablesSysnames
	{
		SysnamesCablesSysnamesQuery query;
		#region UpToCablesByCableID - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Cables UpToCablesByCableID
		{
			get
			{
				// Runs the query only while nothing is cached. If CableID is null, no query runs
				// and the getter returns null.
				if(_UpToCablesByCableID == null && CableID != null )
				{
					_UpToCablesByCableID = new Cables();
					_UpToCablesByCableID.es.Connection.Name = es.Connection.Name;
					// Registering the parent for pre-save lets ApplyPreSaveKeys copy its CableGUID
					// into CableID when this row is saved.
					this.SetPreSave("UpToCablesByCableID", _UpToCablesByCableID);
                    _UpToCablesByCableID.Query.Where(_UpToCablesByCableID.Query.CableGUID == CableID);
					_UpToCablesByCableID.Query.Load();
				}

				return _UpToCablesByCableID;
			}
			
			set
			{
				// The old registration is dropped first, so a parent that is replaced or cleared
				// is no longer tracked for pre-save.
				this.RemovePreSave("UpToCablesByCableID");
				

				// This is a reference comparison made before assignment, so PropertyChanged is
				// raised only when a different object, or null in place of an object, is set.
				bool changed = _UpToCablesByCableID != value;

				if(value == null)
				{
					// Clearing the parent also clears the foreign key, which unlinks the row from
					// any cable.
					this.CableID = null;
					this._UpToCablesByCableID = null;
				}
				else
				{
					this.CableID = value.CableGUID;
					this._UpToCablesByCableID = value;
					this.SetPreSave("UpToCablesByCableID", _UpToCablesByCableID);
					
				}
				
				if(changed)
				{
					OnPropertyChanged("UpToCablesByCableID");
				}
			}
		}
		#endregion
		
		#region UpToSystemsBySysNameID - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Systems UpToSystemsBySysNameID
		{
			get
			{
				// Follows the same lazy load as the cable parent, matching SysNameGUID against
				// SysNameID.
				if(_UpToSystemsBySysNameID == null && SysNameID != null )
				{
					_UpToSystemsBySysNameID = new Systems();
					_UpToSystemsBySysNameID.es.Connection.Name = es.Connection.Name;
					this.SetPreSave("UpToSystemsBySysNameID", _UpToSystemsBySysNameID);
                    _UpToSystemsBySysNameID.Query.Where(_UpToSystemsBySysNameID.Query.SysNameGUID == SysNameID);
					_UpToSystemsBySysNameID.Query.Load();
				}

				return _UpToSystemsBySysNameID;
			}
			
			set
			{
				this.RemovePreSave("UpToSystemsBySysNameID");
				

				// Compares references, so setting the same Systems instance again raises no
				// PropertyChanged.
				bool changed = _UpToSystemsBySysNameID != value;

				if(value == null)
				{
					this.SysNameID = null;
					this._UpToSystemsBySysNameID = null;
				}
				else
				{
					this.SysNameID = value.SysNameGUID;
					this._UpToSystemsBySysNameID = value;
					this.SetPreSave("UpToSystemsBySysNameID", _UpToSystemsBySysNameID);
					
				}
				
				if(changed)
				{
					OnPropertyChanged("UpToSystemsBySysNameID");
				}
			}
		}
		#endregion
		
		#region Custom Properties
		/// <summary>
		/// Returns an empty list, so no child collections are exposed as hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion

        #region Apply Pre Save Keys
        protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are left alone. For other rows, a cached parent's key overrides the
			// stored foreign key, so a parent whose GUID changed after it was assigned still links
			// correctly.
			if(!this.es.IsDeleted && this._UpToCablesByCableID != null)
			{
				this.CableID = this._UpToCablesByCableID.CableGUID;
			}
			if(!this.es.IsDeleted && this._UpToSystemsBySysNameID != null)
			{
				this.SysNameID = this._UpToSystemsBySysNameID.SysNameGUID;
			}
		}
#endregion

#region Apply Post Save Keys
		protected override void ApplyPostSaveKeys()
		{
		}
		protected override void ApplyPostOneSaveKeys()
		{
		}
#endregion
		public SysnamesCablesSysnames() 
		{
		}

		public SysnamesCablesSysnames(DataRow row) : base(row) 
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return SysnamesCablesSysnamesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esSysnamesCablesSysnamesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SysnamesCablesSysnamesQuery();
				this.InitQuery(query);
			}
			return query;
		}

		[Browsable(false)]
		public SysnamesCablesSysnamesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysnamesCablesSysnamesQuery();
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
		/// Replaces the cached query with the caller's query and loads through it. The result is
		/// whatever Load reports.
		/// </summary>
		public bool Load(SysnamesCablesSysnamesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

        public override void MarkAsDeleted()
        {
            // A tombstone is written only when the row belongs to a
            // SysnamesCablesSysnamesCollection. Otherwise the row is just marked deleted.
            SysnamesCablesSysnamesCollection c = this.Collection as SysnamesCablesSysnamesCollection;
            if (c != null)
            {
                SysnamesCablesSysnamesTombstonesCollection t = c.GetTombstonesCollection();

                // A separate collection checks the store for an existing tombstone with this key,
                // so deleting the same row twice does not store two tombstones. A new tombstone is
                // added to t, which the owning collection's Save writes first.
                SysnamesCablesSysnamesTombstonesCollection tt = new SysnamesCablesSysnamesTombstonesCollection();
                tt.es.Connection = t.es.Connection;
                tt.Query.Where(tt.Query.DeletedPK.Equal(this.SysCabSysGUID));
                if (!tt.Query.Load())
                {
                    SysnamesCablesSysnamesTombstones s = t.AddNew();
                    // Sync compares this local time against the row's ModifiedOn to decide whether
                    // an edit came after the deletion.
                    s.DeletedDate = System.DateTime.Now;
                    s.DeletedPK = this.SysCabSysGUID;
                    Console.WriteLine("Added Tombstone");
                }

            }

            base.MarkAsDeleted();

        }
	}
}
