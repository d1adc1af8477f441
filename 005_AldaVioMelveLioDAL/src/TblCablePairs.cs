/*
 * Wraps one row of the cable pair table as an entity and adds a lazily loaded link to its parent
 * cable type row. The parent is fetched through CableTypeID on first read and registered with the
 * base class as a pre-save item, so ApplyPreSaveKeys copies its key back into CableTypeID before a
 * save. Building and loading a query share one cached TblCablePairsQuery, which Query,
 * GetDynamicQuery and Load each read or replace.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;
using System.Xml.Serialization;

namespace AldaVio.MelveLio.DAL
{
       
	[Serializable]	
	[DebuggerDisplay("TblCablePairs ({PairID})")]
		
	public class TblCablePairs : esTblCablePairs
	{
		
		
		/// <summary>
		/// 1 to 1 
		/// </summary>
		[XmlIgnore]
		public TblCableTypes UpToTblCableTypesByCableTypeID
		{
			get
			{
				if(_UpToTblCableTypesByCableTypeID == null)
				{
					// With a null CableTypeID nothing is loaded and the getter returns null; once
					// loaded, the cached parent is reused until the CableTypeID setter clears it.
					if(this.CableTypeID != null)
					{
						_UpToTblCableTypesByCableTypeID = new TblCableTypes();
						// The parent uses the same named connection as this entity, so it loads
						// from the same database.
						_UpToTblCableTypesByCableTypeID.es.Connection.Name = this.es.Connection.Name;
						base.SetPreSave("UpToTblCableTypesByCableTypeID", _UpToTblCableTypesByCableTypeID);
						_UpToTblCableTypesByCableTypeID.Query.Where(_UpToTblCableTypesByCableTypeID.Query.CableTypeID == this.CableTypeID);
						_UpToTblCableTypesByCableTypeID.Query.Load();
					}
				}
				return _UpToTblCableTypesByCableTypeID;
			}
			
			set
			{
				base.RemovePreSave("UpToTblCableTypesByCableTypeID");
				
				if(value == null)
				{
					this.CableTypeID = null;
					_UpToTblCableTypesByCableTypeID = null;
				}
				else
				{
					// CableTypeID is set first because its setter can clear the cached parent;
					// assigning the field afterwards keeps the new value.
					this.CableTypeID = value.CableTypeID;
					_UpToTblCableTypesByCableTypeID = value;
					base.SetPreSave("UpToTblCableTypesByCableTypeID", _UpToTblCableTypesByCableTypeID);
				}
				
			}
		}
		
		#region IHierarchical Members

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		#endregion
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblCablePairsMetadata.Meta();
			}
		}
		
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows keep their key; otherwise a parent assigned or loaded earlier supplies
			// the key, so a parent whose CableTypeID is 12 makes this row's CableTypeID 12.
			if(!this.es.IsDeleted && _UpToTblCableTypesByCableTypeID != null)	
			{
				this.CableTypeID = _UpToTblCableTypesByCableTypeID.CableTypeID;
			}
		}
		protected override void ApplyPostSaveKeys()
		{
		}
		protected override void ApplyPostOneSaveKeys()
		{
		}	
		
		protected override esTblCablePairsQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblCablePairsQuery();
				base.InitQuery(this.query);
			}
				
			return this.query;					
		}
		
		#region Custom Query Code
		[BrowsableAttribute(false)]
		public TblCablePairsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblCablePairsQuery();
					base.InitQuery(this.query);
				}

				return this.query ;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Replaces any cached query, wires it to this entity through InitQuery and loads it;
		/// QueryReset instead drops the query so that the next access builds a fresh one.
		/// </summary>
		public bool Load(TblCablePairsQuery query)
		{
			this.query = query;
			
			base.InitQuery(this.query);

			return this.Query.Load();
		}
		
		private TblCablePairsQuery query;
		#endregion
		
		public TblCablePairs() : base()
		{
		}
		
		public TblCablePairs(System.Data.DataRow row) : base(row)
		{
		}		
		
	}
}
