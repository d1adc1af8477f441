/*
 * Concrete building entity that adds navigation to related data on top of the esTblBuilding base.
 * Its rooms load lazily by BuildingID and are registered to save after the building. Its campus
 * loads lazily by CampusID and is registered to save before it. The ApplyPreSaveKeys and
 * ApplyPostSaveKeys hooks then copy the campus key in and push the building key out to newly added
 * rooms. It also supplies the typed query that the base uses for LoadByPrimaryKey.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblBuilding ({BuildingID})")]
	public class TblBuilding : esTblBuilding
	{
		#region TblRoomCollectionByBuildingID - Zero To Many
		
		[XmlIgnore]
		public TblRoomCollection TblRoomCollectionByBuildingID
		{
			get
			{
				if(this._TblRoomCollectionByBuildingID == null)
				{
					// Copies the building's connection name so the rooms load through the same
					// named connection.
					this._TblRoomCollectionByBuildingID = new TblRoomCollection();
					this._TblRoomCollectionByBuildingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TblRoomCollectionByBuildingID", this._TblRoomCollectionByBuildingID);
				
					// A building with no BuildingID yet, such as a new one, gets an empty room
					// collection with no query run and no foreign-key link.
					if (this.BuildingID.HasValue)
					{				
						// Auto-hook up the FK's that are not null and load
						this._TblRoomCollectionByBuildingID.Query.Where(this._TblRoomCollectionByBuildingID.Query.BuildingID == this.BuildingID);
						this._TblRoomCollectionByBuildingID.Query.Load();
						
						// This is a one to many or a many to many so we need a link  back to the parent
						this._TblRoomCollectionByBuildingID.fks.Add("BuildingID", this.BuildingID);
					}
				}
				
				return this._TblRoomCollectionByBuildingID;
			}
			
			set
			{
				// Only null is accepted. It drops the cached collection and its post-save
				// registration, so the next get reloads from the database.
				if(value != null) throw new Exception("'value' Must be null");

				if (this._TblRoomCollectionByBuildingID != null)
				{
					this.RemovePostSave("TblRoomCollectionByBuildingID");
					this._TblRoomCollectionByBuildingID = null;
				}
			} 
		}
		
		#endregion
		
		#region UpToTblCampusByCampusID - Many To One
		
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public TblCampus UpToTblCampusByCampusID
		{
			get
			{
				// Nothing loads while CampusID is null, and the getter then returns null.
				if(this._UpToTblCampusByCampusID == null
					&& CampusID != null					)
				{
					this._UpToTblCampusByCampusID = new TblCampus();
					this._UpToTblCampusByCampusID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToTblCampusByCampusID", this._UpToTblCampusByCampusID);
					this._UpToTblCampusByCampusID.Query.Where(this._UpToTblCampusByCampusID.Query.CampusID == this.CampusID);
					this._UpToTblCampusByCampusID.Query.Load();
				}
				
				return this._UpToTblCampusByCampusID;
			}
			
			set
			{
				// Removed first so that a replaced campus is not saved along with this building.
				this.RemovePreSave("UpToTblCampusByCampusID");
				
				if(value == null)
				{
					this.CampusID = null;
					this._UpToTblCampusByCampusID = null;
				}
				else
				{
					// CampusID is assigned before the field because the CampusID setter can clear
					// _UpToTblCampusByCampusID. In the reverse order, the value just stored could
					// be wiped.
					this.CampusID = value.CampusID;
					this._UpToTblCampusByCampusID = value;
					this.SetPreSave("UpToTblCampusByCampusID", this._UpToTblCampusByCampusID);
				}
				
			}
		}
		#endregion
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "TblRoomCollectionByBuildingID", typeof(TblRoomCollection), new TblRoom()));		
			return props;
		}
		
		/// <summary>
		/// Called by ApplyPreSaveKeys
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Copies in the key the campus holds at this point, so a key the campus received when
			// saved reaches this building. Deleted rows are left alone.
			if (!this.es.IsDeleted && this._UpToTblCampusByCampusID != null)
			{
				this.CampusID = this._UpToTblCampusByCampusID.CampusID;
			}
		}
		// Update the rows internal identity with any changes that were made
		/// <summary>
		/// Called by ApplyPostSaveKeys
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only added rooms take the building's key; for example, a new room under a building
			// whose BuildingID is 12 gets BuildingID 12.
			if(this._TblRoomCollectionByBuildingID != null)
			{
				foreach(TblRoom obj in this._TblRoomCollectionByBuildingID)
				{
					if(obj.es.IsAdded)
					{
						obj.BuildingID = this.BuildingID;
					}
				}
			}
		}
		
		/// <summary>
		/// Called by ApplyPostOneSaveKeys
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
	
		public TblBuilding()
		{

		}
	
		public TblBuilding(DataRow row)
			: base(row)
		{

		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return TblBuildingMetadata.Meta(); }
		}

		/// <summary>
		/// Supplies the concrete query that the dynamic LoadByPrimaryKey in esTblBuilding filters.
		/// It shares its field with Query.
		/// </summary>
		protected override esTblBuildingQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblBuildingQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		#endregion
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public TblBuildingQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblBuildingQuery();
					InitQuery(this.query);
				}
		
				return this.query;
			}
		}
			
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the entity's query with the caller's and loads it. Through InitQuery the
		/// results reach OnQueryLoaded, which rejects more than one matching row.
		/// </summary>
		public bool Load(TblBuildingQuery query)
		{
			this.query = query;
			
			InitQuery(this.query);
			return Query.Load();
		}
		#endregion		
		
		private TblRoomCollection _TblRoomCollectionByBuildingID;
		private TblBuildingQuery query;		
	}
}
