using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SysnamesCablesSysnamesTombstones ({Id})")]
	public class SysnamesCablesSysnamesTombstones : esSysnamesCablesSysnamesTombstones
	{
		#region Custom Partial Methods
		
		/// <summary>
		/// Returns an empty list because this entity exposes no related child collections.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion
		
		public SysnamesCablesSysnamesTombstones()
		{
		}
		
		public SysnamesCablesSysnamesTombstones(DataRow row)
			: base(row)
		{
		}
		
		#region IMetadata Related

		protected override IMetadata Meta
		{
			get
			{
				return SysnamesCablesSysnamesTombstonesMetadata.Meta();
			}
		}

		#endregion
		
		#region Dynamic Query Related
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esSysnamesCablesSysnamesTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (query == null)
			{
				query = new SysnamesCablesSysnamesTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}
		#endregion
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public SysnamesCablesSysnamesTombstonesQuery Query
		{
			get
			{
				if (query == null)
                {
                    query = new SysnamesCablesSysnamesTombstonesQuery();
					this.InitQuery(query);
                }
			
				return query;
			}
		}
		
		/// <summary>
		/// Clears the cached query so the next access builds a new one with no conditions.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}		

		/// <summary>
		/// Convenience method provided so you don't have to reference the Query property
		/// for the more commonly called loading methods.
		/// </summary>
		public bool Load(SysnamesCablesSysnamesTombstonesQuery query)
		{
			// Replaces any cached query, so the query passed in stays attached to this entity
			// after the load.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		
		#endregion

		private SysnamesCablesSysnamesTombstonesQuery query;
	}
}
