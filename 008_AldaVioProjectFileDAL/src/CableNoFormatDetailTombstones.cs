using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'CableNoFormatDetailTombstones' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("CableNoFormatDetailTombstones ({Id})")]
	public class CableNoFormatDetailTombstones : esCableNoFormatDetailTombstones
	{
		/// <summary>
		/// One cached query per entity, shared by GetDynamicQuery and Query until QueryReset.
		/// </summary>
		private CableNoFormatDetailTombstonesQuery query;
		
		/// <summary>
		/// An empty list because this table has no related collections to navigate.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
				List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		
		/// <summary>
		/// The key hooks do nothing, since no related rows need keys copied around a save.
		/// </summary>
		protected override void ApplyPreSaveKeys() { }
		protected override void ApplyPostSaveKeys() { }
		protected override void ApplyPostOneSaveKeys() { }
				
		#region Housekeeping methods

		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		public CableNoFormatDetailTombstones()
		{
		}
			
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		/// <param name="row">.</param>
		public CableNoFormatDetailTombstones(DataRow row) : base(row) 
		{
		}

		/// <summary>
		/// Gets the IMetadata object which is associated with the type
		/// of this instance (typed CableNoFormatDetailTombstones).
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{
				return CableNoFormatDetailTombstonesMetadata.Meta();
			}
		}

		#endregion
				
		#region Query Logic
		/// <summary>
		/// Used internally by esEntity's DynamicQuery mechanism.
		/// </summary>
		protected override esCableNoFormatDetailTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new CableNoFormatDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		
		/// <summary>
		/// Hidden from designers so that browsing properties does not create a query.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CableNoFormatDetailTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CableNoFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#region QueryReset Method
		/// <summary>
		/// The next access builds a new query without the earlier filters.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		#endregion
						
		#region Dynamic Query Methods
		/// <summary>
		/// Replaces the cached query. InitQuery must come before Load or the results would not
		/// reach this entity.
		/// </summary>
		public bool Load(CableNoFormatDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
	}
	
}
