/*
 * Concrete entity for a single TblJFRowCol record. It supplies the metadata and a lazily built
 * query to the esTblJFRowCol base, and links the record to its parent TblJF through JFID. The
 * Query property, GetDynamicQuery and Load(query) share one cached query field, which InitQuery
 * wires to this entity's connection and load callback. Before a save, a cached parent's Jfid is
 * copied into this row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblJFRowCol ({RowColID})")]
	public class TblJFRowCol : esTblJFRowCol
	{
		/// <summary>
		/// Returns an empty list, so no child collections are exposed as hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
		
			return props;
		}
	
	/// <summary>
	/// Used internally in the Save()/Delete() pattern.
	/// </summary>	
	protected override void ApplyPreSaveKeys()
	{
		// Deleted rows keep their Jfid; any other row takes the cached parent's current Jfid just
		// before saving.
		if (!this.es.IsDeleted && this._UpToTblJFByJfid != null)
		{
			this.Jfid = this._UpToTblJFByJfid.Jfid;
		}
	}
	
	/// <summary>
	/// Used internally in the Save()/Delete() pattern.
	/// </summary>	
	protected override void ApplyPostSaveKeys()
	{
	}
	
	/// <summary>
	/// Used internally in the Save()/Delete() pattern.
	/// </summary>	
	protected override void ApplyPostOneSaveKeys()
	{
	}
	
	#region UpTo Associated Entities

	[System.Xml.Serialization.XmlIgnore]
	public TblJF UpToTblJFByJfid
	{
		get
		{
			// The parent is loaded at most once per cached value, and only when Jfid is set. With
			// no cache and a null Jfid the getter returns null. A loaded parent shares this
			// entity's connection name and is registered for pre-save handling.
			if (this._UpToTblJFByJfid == null && Jfid != null)
			{
				this._UpToTblJFByJfid = new TblJF();
				this._UpToTblJFByJfid.es.Connection.Name = this.es.Connection.Name;
				this.SetPreSave("UpToTblJFByJfid", this._UpToTblJFByJfid);
				this._UpToTblJFByJfid.Query.Where(this._UpToTblJFByJfid.Query.Jfid == this.Jfid);
				this._UpToTblJFByJfid.Query.Load();
			}

			return this._UpToTblJFByJfid;
		}
		
		set
		{
			this.RemovePreSave("UpToTblJFByJfid");

			if(value == null)
			{
				this.Jfid = null;
				this._UpToTblJFByJfid = null;
			}
			else
			{
				// Jfid is assigned before the field because the Jfid setter may clear the cached
				// parent; the reverse order could lose the object just assigned.
				this.Jfid = value.Jfid;
				this._UpToTblJFByJfid = value;
				this.SetPreSave("UpToTblJFByJfid", this._UpToTblJFByJfid);
			}
			
		}
	}
	#endregion
	
		
		public TblJFRowCol()
		{
		}
	
		public TblJFRowCol(DataRow row) : base(row)
		{
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblJFRowColMetadata.Meta();
			}
		}
		

		protected override esTblJFRowColQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblJFRowColQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		[BrowsableAttribute(false)]
		public TblJFRowColQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblJFRowColQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
    	
		public bool Load(TblJFRowColQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

        private TblJFRowColQuery query;
	}
}
