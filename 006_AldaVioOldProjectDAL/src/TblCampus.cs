using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Common;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblCampus ({CampusID})")]
	public class TblCampus : esTblCampus
	{
		private TblBuildingCollection _TblBuildingCollectionByCampusID;

		/// <summary>
		/// Gets the ByCampusID collection from the database
		/// At the first time accessing this collection a collection will
		/// be retreived from the database and be availble to as an
		/// in memory collection for future reads.
		///
		/// PLEASE NOTE: This property provides a "lazy load" pattern.
		/// An initial call to retreive the collection requires a 
		/// database hit per access to query from the database.
		/// </summary>
		[XmlIgnore]		
		public TblBuildingCollection TblBuildingCollectionByCampusID
		{
			get
			{
				// Built once; later reads reuse the in-memory collection until it is set to null.
				if(_TblBuildingCollectionByCampusID == null)
				{
					_TblBuildingCollectionByCampusID = new TblBuildingCollection();
					_TblBuildingCollectionByCampusID.es.Connection.Name = this.es.Connection.Name;
					// Registered for post-save so new buildings are saved after this campus and
					// get its key.
					this.SetPostSave("TblBuildingCollectionByCampusID", _TblBuildingCollectionByCampusID);
				
					// A campus without a key, for example an unsaved new one, gets an empty
					// collection with no query.
					if(this.CampusID != null)
					{
						_TblBuildingCollectionByCampusID.Query.Where(_TblBuildingCollectionByCampusID.Query.CampusID == this.CampusID);
						_TblBuildingCollectionByCampusID.Query.Load();

						// Auto-hookup Foreign Keys
						_TblBuildingCollectionByCampusID.fks.Add("CampusID", this.CampusID);
					}
				}

				return _TblBuildingCollectionByCampusID;
			}
			
			set
			{
				// Only null is accepted; it drops the cached collection so the next read queries
				// again.
				if(value != null) throw new Exception("'value' Must be null");
				if(_TblBuildingCollectionByCampusID != null) 
				{ 
					this.RemovePostSave("TblBuildingCollectionByCampusID"); 
					_TblBuildingCollectionByCampusID = null;
					
				}
			} 
		}

		#region IHierarchical Members

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();			
				props.Add(new esPropertyDescriptor(this, "TblBuildingCollectionByCampusID", typeof(AldaVio.OldProject.DAL.TblBuildingCollection), new TblBuilding()));
			return props;
		}
		#endregion
		
		#region Pre/Post Save Keys
		override protected void ApplyPreSaveKeys()
		{
		}

		override protected void ApplyPostSaveKeys()
		{
			// Runs after the campus is saved, copying its generated CampusID into buildings added
			// before the key existed.
			if(_TblBuildingCollectionByCampusID != null)
			{
				foreach(TblBuilding obj in _TblBuildingCollectionByCampusID)
				{
					if(obj.es.IsAdded)
					{
						obj.CampusID = this.CampusID;
					}
				}
			}
		}

		override protected void ApplyPostOneSaveKeys()
		{
		} 

		#endregion
		
				
		public TblCampus()
		{
		}

		public TblCampus(DataRow row)
			: base(row)
		{
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return TblCampusMetadata.Meta();
			}
		}
		
		override protected esTblCampusQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new TblCampusQuery();
				InitQuery(query);
			}
			return query;
		}
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public TblCampusQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new TblCampusQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// Replaces the cached query; InitQuery rebinds the load callback and connection to this
		/// entity.
		/// </summary>
		public bool Load(TblCampusQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblCampusQuery query;
		#endregion
	}
}
