/*
 * Holds one row of the 'tblCkt' table and supplies the metadata and the concrete query that the
 * esTblCkt base uses to load it. A single TblCktQuery is created lazily and wired to this entity
 * by InitQuery. It stays in the query field until QueryReset clears it, so Query, Load and
 * LoadByPrimaryKey all use the same query object.
 */
namespace AldaVio.OldProject.DAL
{
	using System;
	using System.Data;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	
	/// <summary>
	/// Encapsulates the 'tblCkt' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblCkt ({CktID})")]
	public class TblCkt : esTblCkt
	{
		#region Query Logic
		/// <summary>
		/// Cached query shared by GetDynamicQuery, Query and Load; null means the next access
		/// builds a new one.
		/// </summary>
		private TblCktQuery query;		
		/// <summary>
		/// Returns an empty list, so no related properties are reported to the base class.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}
		
		/// <summary>
		/// This hook and the two save-key hooks below do nothing.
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

		#endregion
		
	
		#region Constructors
			
		public TblCkt()
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow; CreateEntityForCollection uses it when the collection fills
		/// itself.
		/// </summary>
		public TblCkt(DataRow row) : base(row)
		{
		}

		#endregion
		
		#region Dynamic Query Mechanism

		protected override IMetadata Meta
		{
			get
			{
				return TblCktMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Called on the dynamic SQL path of LoadByPrimaryKey; the query is built and wired only
		/// once.
		/// </summary>
		protected override esTblCktQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCktQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblCktQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblCktQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Clears the cached query, so the next access starts from a new query with no conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		
		/// <summary>
		/// Replaces the cached query with the caller's and wires it so its result fills this
		/// entity, then loads; the query stays cached afterwards.
		/// </summary>
		public bool Load(TblCktQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
	}
}
