/*
 * An entity for one SysnamesDrawingsSysnames row, keyed by SysDrawSysGUID and holding DrawingID
 * and SysNameID foreign keys. The two UpTo properties load the parent Drawings or Systems row on
 * first read and record it for save, and ApplyPreSaveKeys copies each parent's GUID back into the
 * foreign key at save time. MarkAsDeleted adds a tombstone holding the deleted key before
 * deleting, and the cached query field is shared by Query, Load and GetDynamicQuery.
 */
#region Using directives

using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SysnamesDrawingsSysnames ({SysDrawSysGUID},{FigureHandle},{DrawingID},{SysNameID})")]
	public class SysnamesDrawingsSysnames : esSysnamesDrawingsSysnames
	{
		#region CCWinChanges add-on
		
		/// <summary>
		/// A tombstone is recorded only when the entity belongs to a collection; a lone entity is
		/// deleted without one. A separate query on the tombstones' connection looks for an
		/// existing tombstone with this key, and only when none loads is a new one, stamped with
		/// local time, added to the collection's tombstones collection.
		/// </summary>
		override public void MarkAsDeleted()
		{
			SysnamesDrawingsSysnamesCollection coll = (SysnamesDrawingsSysnamesCollection)this.Collection;
			if(coll != null)
			{
                SysnamesDrawingsSysnamesTombstonesCollection tombs = coll.GetTombstonesCollection();
				var tomb = new SysnamesDrawingsSysnamesTombstonesCollection();
				tomb.es.Connection = tombs.es.Connection;
				tomb.Query.Where(tomb.Query.DeletedPK == this.SysDrawSysGUID);
				if(!tomb.Query.Load())
				{
					var newTomb = tombs.AddNew();
					newTomb.DeletedDate = DateTime.Now;
					newTomb.DeletedPK = this.SysDrawSysGUID;
					Console.WriteLine("Added Tombstone");
				}

			}
			base.MarkAsDeleted();
		}
		#endregion
		#region UpToDrawingsByDrawingID - Many To One
		
		[XmlIgnore]
		public Drawings UpToDrawingsByDrawingID
		{
			set
			{
				base.RemovePreSave("UpToDrawingsByDrawingID");

				// changed is taken before the assignment, so PropertyChanged fires only when a
				// different object or null replaces the cached parent.
				bool changed = this._UpToDrawingsByDrawingID != value;

				if (value == null)
				{
					this.DrawingID = null;
					this._UpToDrawingsByDrawingID = null;
				}
				else
				{
					this.DrawingID = value.DrawingGUID;
					this._UpToDrawingsByDrawingID = value;
					// Recording the parent lets ApplyPreSaveKeys copy its current DrawingGUID into
					// DrawingID at save time.
					base.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
				}
			}
			get
			{
				// The load runs only when nothing is cached and DrawingID is set. The new Drawings
				// takes this entity's connection name and is queried by DrawingGUID; the result of
				// Load is not checked, so when no row matches, an empty Drawings object is cached
				// and returned.
				if(this._UpToDrawingsByDrawingID == null && DrawingID != null)
				{
					this._UpToDrawingsByDrawingID = new Drawings();
					this._UpToDrawingsByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
					this._UpToDrawingsByDrawingID.Query.Where(this._UpToDrawingsByDrawingID.Query.DrawingGUID == this.DrawingID);
					this._UpToDrawingsByDrawingID.Query.Load();
				}

				return this._UpToDrawingsByDrawingID;
			}
		}
		#endregion
		#region UpToSystemsBySysNameID - Many To One
		
		[XmlIgnore]
		public Systems UpToSystemsBySysNameID
		{
			set
			{
				base.RemovePreSave("UpToSystemsBySysNameID");

				bool changed = this._UpToSystemsBySysNameID != value;

				if (value == null)
				{
					this.SysNameID = null;
					this._UpToSystemsBySysNameID = null;
				}
				else
				{
					this.SysNameID = value.SysNameGUID;
					this._UpToSystemsBySysNameID = value;
					base.SetPreSave("UpToSystemsBySysNameID", this._UpToSystemsBySysNameID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToSystemsBySysNameID");
				}
			}
			get
			{
				// The same lazy load as the drawings parent, matching SysNameGUID against
				// SysNameID.
				if(this._UpToSystemsBySysNameID == null && SysNameID != null)
				{
					this._UpToSystemsBySysNameID = new Systems();
					this._UpToSystemsBySysNameID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSystemsBySysNameID", this._UpToSystemsBySysNameID);
					this._UpToSystemsBySysNameID.Query.Where(this._UpToSystemsBySysNameID.Query.SysNameGUID == this.SysNameID);
					this._UpToSystemsBySysNameID.Query.Load();
				}

				return this._UpToSystemsBySysNameID;
			}
		}
		#endregion
		

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// No hierarchical properties are exposed, so the list is empty.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows keep their keys; otherwise a cached parent's GUID overrides whatever
			// DrawingID or SysNameID holds.
			if(!this.es.IsDeleted && this._UpToDrawingsByDrawingID != null)
			{
				this.DrawingID = this._UpToDrawingsByDrawingID.DrawingGUID;
			}
			if(!this.es.IsDeleted && this._UpToSystemsBySysNameID != null)
			{
				this.SysNameID = this._UpToSystemsBySysNameID.SysNameGUID;
			}
		}

		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#region Constructors
		public SysnamesDrawingsSysnames() : base()
		{
		}
		
		public SysnamesDrawingsSysnames(System.Data.DataRow row) : base(row)
		{
		}
		#endregion
		
		#region esDefault
		override protected IMetadata Meta
		{
			get 
			{ 
				return SysnamesDrawingsSysnamesMetadata.Meta(); 
			}
		}

		#endregion

		#region Dynamic Query Support
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esSysnamesDrawingsSysnamesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SysnamesDrawingsSysnamesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[Browsable(false)]
		public SysnamesDrawingsSysnamesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysnamesDrawingsSysnamesQuery();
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
		/// The caller's query replaces the cached one and is hooked to this entity, so Query
		/// returns it and Load runs the caller's conditions.
		/// </summary>
		public bool Load(SysnamesDrawingsSysnamesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion
		
		#region Private Fields
		private SysnamesDrawingsSysnamesQuery query;
		#endregion
	}
}
