/*
 * Represents one user row. It has no child collections, so the hierarchy list is empty and every
 * save-key hook does nothing. GetDynamicQuery builds queries on demand, caches them in the query
 * field and wires them through esTblUsers.InitQuery, which makes a load that returns more than one
 * row throw.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblUsers ()")]
	public class TblUsers : esTblUsers
	{

		
		#region Collection Properties

		
		#region ScalarProperties

        
		#endregion
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
        #region esPreSaveKeys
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

        #region IMetadataAware Members

        #endregion



        #region Constructors
		
        public TblUsers() : base()
        {
        }
		
        public TblUsers(DataRow row) : base(row)
        {
        }
        #endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return TblUsersMetadata.Meta(); }
		}
		
		/// <summary>
		/// The dynamic branch of esTblUsers.LoadByPrimaryKey calls this method. The base version
		/// returns null, so this override supplies the query.
		/// </summary>
		protected override esTblUsersQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblUsersQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblUsersQuery Query
		{
			get { return this.GetDynamicQuery() as TblUsersQuery; }
		}
		
		public void QueryReset()
		{
            this.query = null;
		}
		
        /// <summary>
        /// Replaces the cached query with the caller's. The rows it loads populate this entity
        /// through OnQueryLoaded.
        /// </summary>
        public bool Load(TblUsersQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
		
		#region Underlying Query Types
		private TblUsersQuery query;
		#endregion
		#endregion
		

    }
}
