/*
 * Single room entity built on esTblRoom. It exposes a lazily loaded many-to-one link to its
 * building and copies that link's key into BuildingID before saves. It owns one reusable
 * TblRoomQuery that Query, GetDynamicQuery and Load all share.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblRoom ({RoomID})")]
	public class TblRoom : esTblRoom
	{
		private TblRoomQuery query;
	
		#region UpToTblBuildingByBuildingID - m:1 Association
		
		[System.Xml.Serialization.XmlIgnore]
		public TblBuilding UpToTblBuildingByBuildingID
		{
			get
			{
				// Loads only when nothing is cached and a key exists, so with BuildingID null the
				// getter returns null. The Load result is not checked, so the new TblBuilding is
				// returned even if no row matched.
				if(this._UpToTblBuildingByBuildingID == null && this.BuildingID != null)
				{
							this._UpToTblBuildingByBuildingID = new TblBuilding();
							this._UpToTblBuildingByBuildingID.es.Connection.Name = base.es.Connection.Name;
							// Registered as a pre-save entry so ApplyPreSaveKeys can copy its key
							// back into this row.
							this.SetPreSave("UpToTblBuildingByBuildingID", this._UpToTblBuildingByBuildingID);
							TblBuildingQuery query = this._UpToTblBuildingByBuildingID.Query;	query.Where(query.BuildingID == this.BuildingID);
							query.Load();
							
				}
				
				return this._UpToTblBuildingByBuildingID;				
			}
			
			set
			{
				this.RemovePreSave("UpToTblBuildingByBuildingID");
			
				if(value == null)
				{
					this.BuildingID = null;
					this._UpToTblBuildingByBuildingID = null;
				}
				else
				{
					// BuildingID is assigned before the field because the BuildingID setter can
					// clear the cached building; the reverse order could lose the new value.
					this.BuildingID = value.BuildingID;
					this._UpToTblBuildingByBuildingID = value;
					this.SetPreSave("UpToTblBuildingByBuildingID", this._UpToTblBuildingByBuildingID);
				}
			}
		}
		#endregion
		
		public TblRoom()
		{
		}
		
		public TblRoom(DataRow row)
			: base(row)
		{
		}
		
		#region Hierarchical Properties
		
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
					
			return props;
		}
		#endregion
		
		#region Pre/Post Saving Conveniences
		override protected void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows; otherwise the building's current BuildingID overwrites
			// this row's key at save time.
			if(!this.es.IsDeleted && this._UpToTblBuildingByBuildingID != null)
			{
				this.BuildingID = this._UpToTblBuildingByBuildingID.BuildingID;
			}
		}
		
		override protected void ApplyPostSaveKeys()
		{
		}
				
		override protected void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		#region Query Logic
		override protected esTblRoomQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblRoomQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public TblRoomQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblRoomQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Drops the cached query so the next Query or GetDynamicQuery call starts with a fresh
		/// query without earlier Where clauses.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblRoomQuery query)
		{
			// The caller's query replaces the cached one and is hooked to this entity's connection
			// and load callback before loading.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region Metadata
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblRoomMetadata.Meta();
			}
		}
		#endregion
		
	}
}
