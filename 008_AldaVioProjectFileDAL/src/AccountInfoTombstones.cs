#region Using directives

using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("AccountInfoTombstones ({Id})")]
	public class AccountInfoTombstones : esAccountInfoTombstones
	{		
		#region Hierarchical
		/// <summary>
		/// The tombstone table has no child relations, so the list stays empty.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			
			return props;
		}
		#endregion
		
		#region Pre/Post Save
		/// <summary>
		/// No related keys to propagate, so the save hooks do nothing.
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

		public AccountInfoTombstones()
		{
		}
	
		public AccountInfoTombstones(System.Data.DataRow row) : base(row)
		{
		}

		#region MetadataProperty
		
		protected override IMetadata Meta
		{
			get
			{
				return AccountInfoTombstonesMetadata.Meta();
			}
		}
		#endregion
		
		#region DynamicQuery
		private AccountInfoTombstonesQuery query;		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esAccountInfoTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if(this.query == null)
			{
				query = new AccountInfoTombstonesQuery();
				this.InitQuery(query);
			}

			return query;
		}
		#endregion
		
		#region Properties
				
		///<summary>
		/// Provides access to the query that returned this entity.
		///</summary>
		[System.ComponentModel.Browsable(false)]		
		public AccountInfoTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AccountInfoTombstonesQuery();
					this.InitQuery(query);
				}
	
				return query;
			}	
		}
		
		///<summary>
		/// Clears the dynamic query so that a new one is created on next access.
		///</summary>
		public void QueryReset()
		{
			this.query = null;
		}	
		
		///<summary>
		/// loads the entity datarow from the dynamic query property
		///</summary>
		public bool Load(AccountInfoTombstonesQuery query)
		{
			// Replaces any cached query, so later Query access returns the caller's query with its
			// conditions.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}	
		#endregion
		
	}
}
