/*
 * Concrete single-record entity for the EquipmentTombstones table. It supplies the shared metadata
 * and a lazily built query. InitQuery wires that query back to this entity, so loading the query
 * fills this object's row. The key hooks and hierarchical properties are empty, because the entity
 * exposes no related children.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("EquipmentTombstones ({Id})")]
	public class EquipmentTombstones : esEquipmentTombstones
	{
		public EquipmentTombstones()
		{

		}
	
		public EquipmentTombstones(DataRow row)
			: base(row)
		{

		}
	
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		#region ApplyPreSaveKeys
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion
		
		#region ApplyPostSaveKeys
		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion
		
		protected override void ApplyPostOneSaveKeys()
		{
		}	
		
		
		#region Extra Entity Properties
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentTombstonesMetadata.Meta();
			}
		}
		#endregion	
		
		#region Query Logic				
		protected override esEquipmentTombstonesQuery GetDynamicQuery()
		{
			// Built once and reused; InitQuery attaches the load callback and connection before
			// first use.
			if (this.query == null)
			{
				this.query = new EquipmentTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		#region Where Clause
		[System.ComponentModel.Browsable(false)]
		public EquipmentTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new EquipmentTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			// The next Query or GetDynamicQuery access builds a fresh, newly wired query.
			this.query = null;
		}		

		public bool Load(EquipmentTombstonesQuery query)
		{
			// InitQuery rewires the caller's query so its results land in this entity; Query then
			// returns this same object.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion		
		
		private EquipmentTombstonesQuery query;
		#endregion
	}
}
