using System;
using System.Data;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'dbo.LockSys' stored procedures (based upon the table named 'LockSys')
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LockSys ({LockID})")]
	public class LockSys : esLockSys
	{
		
		private LockSysQuery query;	
		
		#region Object Graph Persistence
		/// <summary>
		/// No child collections or references are exposed, so saving the object graph touches only
		/// this row.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}
		#endregion	

		#region Virtual Key Transfer
		/// <summary>
		/// Empty because LockSys has no related entities whose keys must be copied before or after
		/// a save.
		/// </summary>
		override protected void ApplyPreSaveKeys() 
		{
		}

		override protected void ApplyPostSaveKeys()		
		{
		}	

		override protected void ApplyPostOneSaveKeys() 
		{
		}
		#endregion	
		
		protected override IMetadata Meta
		{
			get
			{
				return LockSysMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esLockSysQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new LockSysQuery();
				this.InitQuery(query);
			}

			return query;
		}
		#region Parameters
		[System.ComponentModel.Browsable(false)]
		public LockSysQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockSysQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion

		/// <summary>
		/// Drops the cached query, along with any filters added to it; the next access builds a
		/// fresh one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's and rewires it to this entity before
		/// loading.
		/// </summary>
		public bool Load(LockSysQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	

		#region Constructors
		public LockSys()
		{
		}

		public LockSys(System.Data.DataRow row)
				: base(row)
		{
		}
		#endregion
	}
}
