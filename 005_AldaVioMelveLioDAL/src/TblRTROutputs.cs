/*
 * Concrete entity on top of esTblRTROutputs that supplies its query and metadata. One
 * TblRTROutputsQuery is kept in a field. Both GetDynamicQuery and Query create it lazily and hook
 * it up through esTblRTROutputs.InitQuery, so the rows it loads land on this entity through
 * OnQueryLoaded. QueryReset drops the query so the next access builds a new one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("TblRTROutputs ({OutputID})")]
	public class TblRTROutputs : esTblRTROutputs
	{
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
	
		#region Pre/Post Save
		
		protected override void ApplyPreSaveKeys() {}
		protected override void ApplyPostSaveKeys() {}
		protected override void ApplyPostOneSaveKeys() {}
		
		#endregion
		
	
		public TblRTROutputs()
		{

		}
	
		public TblRTROutputs(DataRow row) : base(row)
		{

		}
		
		#region Dynamic Query Linq Engine
		private TblRTROutputsQuery query;
		
		protected override esTblRTROutputsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRTROutputsQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblRTROutputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTROutputsQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the caller's, hooks it up, then loads through Query,
		/// which now returns that same object.
		/// </summary>
		public bool Load(TblRTROutputsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region Metadata
		
		protected override IMetadata Meta
		{
			get { return TblRTROutputsMetadata.Meta(); }
		}

		#endregion
	}
}
