/*
 * A concrete single-row entity for the Users table, built on esUsers. It keeps one private
 * UsersQuery, created lazily and wired up through InitQuery, so that rows loaded by the query flow
 * back into this entity through OnQueryLoaded. GetDynamicQuery and Query hand out that same
 * instance. QueryReset drops it, so the next access builds a fresh one.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	/// <summary>
	/// Encapsulates the 'Users' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Users ({Pk})")]
	public class Users : esUsers
	{	
		public Users()
		{
		}

		public Users(DataRow row)
			: base(row)
		{
		}

		#region Foreign Keys
		/// <summary>
		/// The list stays empty, so this entity reports no hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}	
		#endregion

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
		
		#region ApplyPostOneSaveKeys
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		#region Query Logic

		override protected IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}

		protected override esUsersQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new UsersQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public UsersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UsersQuery();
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
		/// The field is replaced before InitQuery, so the supplied query reports its rows to this
		/// entity. The Query getter then returns it unchanged because it is non-null.
		/// </summary>
		public bool Load(UsersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		private UsersQuery query;
		#endregion
	}
}
