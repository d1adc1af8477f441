/*
 * Represents one tblXP row as an EntitySpaces entity, with a lazily loaded link to its TblRTR
 * parent through Rtrid. GetDynamicQuery, Query and Load all share the single query field, and
 * QueryReset clears it so that the next access builds a fresh query. Before a save,
 * ApplyPreSaveKeys copies the parent's Rtrid back into this row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblXP ({Xpid})")]
	public class TblXP : esTblXP
	{
		TblXPQuery query;
		
		#region Navigate Property

		[XmlIgnore]
		public TblRTR UpToTblRTRByRtrid
		{
			get
			{
				// The parent is loaded at most once. It stays cached until the setter replaces it,
				// so changing Rtrid alone does not reload it. When Rtrid is null, nothing is
				// cached and null is returned.
				if(this._UpToTblRTRByRtrid == null)
				{
					if (Rtrid.HasValue)
					{
						this._UpToTblRTRByRtrid = new TblRTR();
						// Gives the parent the same named connection as this entity, so it is read
						// from the same database.
						this._UpToTblRTRByRtrid.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToTblRTRByRtrid", this._UpToTblRTRByRtrid);
						TblRTRQuery query = this._UpToTblRTRByRtrid.Query;
						query.Where(this._UpToTblRTRByRtrid.Query.Rtrid == this.Rtrid);
						query.Load();
					}
				}

				return this._UpToTblRTRByRtrid;
			}

			set
			{
				this.RemovePreSave("UpToTblRTRByRtrid");
				
				if(value == null)
				{
					this.Rtrid = null;
					this._UpToTblRTRByRtrid = null;
				}
				else
				{
					this.Rtrid = value.Rtrid;
					this._UpToTblRTRByRtrid = value;
					this.SetPreSave("UpToTblRTRByRtrid", this._UpToTblRTRByRtrid);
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
			// Copying at save time picks up a parent key that changed after the parent was
			// assigned. Deleted rows skip the copy.
			if(!this.es.IsDeleted && this._UpToTblRTRByRtrid != null)
			{
				this.Rtrid = this._UpToTblRTRByRtrid.Rtrid;
			}
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		
		public TblXP()
		{
		}
	
		public TblXP(DataRow row) : base(row)
		{
		}
		
		
		protected override IMetadata Meta
		{
			get { return TblXPMetadata.Meta(); }
		}
		
		
		protected override esTblXPQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblXPQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public TblXPQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblXPQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public Boolean Load(TblXPQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
	}
}
