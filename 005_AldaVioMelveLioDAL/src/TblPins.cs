using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data;
using System.Data.Common;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Concrete entity for tblPins; no foreign keys are mapped.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblPins ({PinOutKey})")]
	public class TblPins : esTblPins
	{
		#region Foreign Keys

		/// <summary>
		/// Returns an empty list because no child collections are exposed.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion

		/// <summary>
		/// The save-key hooks do nothing since no related tables are saved with this entity.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys() 
		{
		}
		
		protected override void ApplyPostOneSaveKeys() 
		{
		}
		
        #region Constructors
		
		public TblPins()
		{
		}
		
		public TblPins(DataRow row) : base(row)
		{
		}
		#endregion
				
		protected override IMetadata Meta { get { return TblPinsMetadata.Meta(); } }
		/// <summary>
		/// Lazily creates and wires the query used by LoadByPrimaryKey; the query is kept until
		/// QueryReset.
		/// </summary>
		protected override esTblPinsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPinsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		/// <summary>
		/// Provides access to the query that can be used to to more advanced loads of this object.
		/// </summary>
		[BrowsableAttribute(false)]
		public TblPinsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPinsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the entity so that the next load will pull a new instance of the query.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Populates the entity given the specified query.
		/// </summary>
		/// <param name="query">The TblPinsQuery</param>
		public bool Load(TblPinsQuery query)
		{
			// Replaces any cached query, so earlier conditions are dropped.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblPinsQuery query;
		
		
	}
}
