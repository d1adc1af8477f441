using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Concrete entity for TblRTR. It supplies the metadata and owns one reusable query, which is
	/// shared by LoadByPrimaryKey, Query and Load.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblRTR ({EquipmentID})")]
	public class TblRTR : esTblRTR
	{
		/// <summary>
		/// One query per entity, created on first use. Where clauses added to it stay until
		/// QueryReset, so they build up across loads.
		/// </summary>
		TblRTRQuery query;
		
		#region Hierarchical Properties

		/// <summary>
		/// Returns a Hierarchical collection of esPropertyDescriptor's.
		/// </summary>
		/// <returns>The hierarchical properties.</returns>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
            // A new empty list is returned on each call, because this entity has no child
            // collections to show.
            List<esPropertyDescriptor> properties = new List<esPropertyDescriptor>();
            return properties;
		}

	    #endregion
        
        #region Key Functions Handling
        
		/// <summary>
		/// Called before any database saving occurs. This entity has no parent keys to derive.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
        /// <summary>
		/// Called after a batch update. This entity has no related keys to apply.
		/// </summary>		
		protected override void ApplyPostSaveKeys()
		{
		}
		
        /// <summary>
		/// Called after a single update. This entity has no related keys to apply.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		public TblRTR()
		{
		}

		public TblRTR(DataRow row) : base(row)
		{	
		}

		protected override IMetadata Meta
		{
			get
			{
				// Metadata comes from TblRTRMetadata each time it is read. It maps property names
				// to columns, which SetProperty relies on.
				return TblRTRMetadata.Meta();
			}
		}
		
		#region Dynamic Query Engine

		/// <summary>
		/// This override lets LoadByPrimaryKey in the base class build its key query on this
		/// entity's shared query.
		/// </summary>
		protected override esTblRTRQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRTRQuery();
				// Without this binding, Load would not fill this entity and would not use its
				// connection.
				base.InitQuery(query);
			}
			return this.query;
		}

		#endregion
		
		/// <summary>
		/// Returns the entity's Query object, creating it on first use.
		/// </summary>
		[BrowsableAttribute( false )]
		public TblRTRQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTRQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
        
		/// <summary>
		/// Explicit reset of Query object.  Use before reusing an entity for different purposes.
		/// </summary>
		public void QueryReset()
		{
			// The next use of Query or GetDynamicQuery builds a new query with no filters and
			// binds it again.
			this.query = null;
		}

		/// <summary>
		/// Loads an entity using the given Query object, which becomes the entity's Query.
		/// </summary>
		/// <returns>
		/// Returns true if the query was successful in bringing back at least one row, otherwise returns false.
		/// </returns>		
		public bool Load( TblRTRQuery query )
		{
			// The given query replaces any earlier one and is bound to this entity, so it may
			// affect later key loads that reuse it.
			this.query = query;
			base.InitQuery(this.query);
			// When more than one row matches, an exception is thrown from OnQueryLoaded.
			return this.Query.Load();
		}
	}
}
