/*
 * Concrete EntitySpaces entity for one TblEquipment row, built either empty or from a DataRow. It
 * keeps one cached TblEquipmentQuery that both GetDynamicQuery and the Query property create
 * lazily and pass through InitQuery before handing it out. Load(query) swaps a caller's query into
 * that cache and runs it. QueryReset drops the cache so that the next access starts from a fresh
 * query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.MelveLio.DAL
{	
	[Serializable]
	[DebuggerDisplay("TblEquipment ({EquipmentID})")]
	public class TblEquipment : esTblEquipment
	{
		private TblEquipmentQuery query;

		public TblEquipment()
		{
		}

		public TblEquipment(DataRow row) : base(row) {}
		
		/// <summary>
		/// The base class calls this to get its query; it returns the same cached instance as the
		/// Query property, so criteria set through either one are shared.
		/// </summary>
		protected override esTblEquipmentQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblEquipmentQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}


		#region Custom Properties
		#endregion
		
		#region Custom Methods
		#endregion

		#region Utility Methods
		protected override EntitySpaces.Interfaces.IMetadata Meta { get { 
			return TblEquipmentMetadata.Meta();
		}}				

		[System.ComponentModel.Browsable(false)]
		public TblEquipmentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblEquipmentQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		///  Loads an entity by the specified DynamicQuery object.
		/// </summary>
		/// <returns>True if the entity loaded successfully, false if the entity failed to load, or failed to load a single entity.</returns>
		public bool Load(TblEquipmentQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// The field was just assigned, so the Query getter returns the caller's query rather
			// than building a new one.
			return this.Query.Load();
		}
		

		#endregion
		
		/// <summary>
		/// Returns an empty list, so this entity exposes no hierarchical child properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}	
		
		/// <summary>
		/// These three save hooks are empty, so saving this entity runs no key-copying step in this
		/// class.
		/// </summary>
		protected override void ApplyPreSaveKeys() {}
		protected override void ApplyPostSaveKeys() {}
		protected override void ApplyPostOneSaveKeys() {}
	}


}
