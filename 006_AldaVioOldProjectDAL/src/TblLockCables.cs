using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;


using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{	
	/// <summary>
	/// Encapsulates the 'TblLockCables' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblLockCables ({LockID})")]
	public class TblLockCables : esTblLockCables
	{
		
		/// <summary>
		/// Cached query, reused by GetDynamicQuery and the Query property until QueryReset clears
		/// it.
		/// </summary>
		private TblLockCablesQuery query;	

		/// <summary>
		/// Factory...
		/// </summary>
		/// <returns></returns>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		/// <summary>
		/// Used internally
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{

		}

		/// <summary>
		/// Used internally
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{

		}
		/// <summary>
		/// Used internally
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{

		}

		#region Query Logic			
		/// <summary>
		/// Constructor.
		/// </summary>
		public TblLockCables()
		{
		}
		
		public TblLockCables(System.Data.DataRow row) : base(row)
		{
		}
		
		/// <summary>
		/// Gets the metadata
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return TblLockCablesMetadata.Meta(); 
			}
		}
		
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected override esTblLockCablesQuery GetDynamicQuery()
		{
			// The query is created lazily and shares the entity's connection. Filters added to it
			// persist across loads until QueryReset is called.
			if (this.query == null)
			{
				this.query = new TblLockCablesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// For internal use only.
		/// </summary>
		[BrowsableAttribute(false)]
		public TblLockCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblLockCablesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the underlying query object for subsequent, different
		/// uses. If you've used the Query propery at all, you'll need
		/// to call ResetQuery() before loading another entity or collection
		/// with this object.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

				
		public bool Load(TblLockCablesQuery query)
		{
			// Replaces the cached query with the caller's and hooks it to this entity, so the
			// caller's query instance is altered.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
		
		
	}
	



}
