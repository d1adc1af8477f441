using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Concrete tblPID entity. It supplies metadata and a single reusable query.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TblPID ({Pid})")]
	public class TblPID : esTblPID
	{
		#region IHierarchical Properties

		/// <summary>
		/// No child relations, so the list is empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}		
		#endregion

		#region ApplyPreSaveKeys, ApplyPostSaveKeys, ApplyPostOneSaveKeys Methods

		/// <summary>
		/// No key propagation around saves.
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
		
		public TblPID()
		{
		}
		
		public TblPID(DataRow row)
			: base(row)
		{
		}
		
		#endregion
		
		#region Protected Methods
		
		protected override IMetadata Meta
		{
			get
			{
				return TblPIDMetadata.Meta();
			}
		}
		
		#endregion
		

		#region Query Logic
		
	    /// <summary>
		/// This method only returns one instance of dynamic query per instance.
		/// It's used by the Query properties to only create one instance.
		/// </summary>
		/// <returns></returns>
		protected override esTblPIDQuery GetDynamicQuery()
		{
			// Lazily creates one query per entity and binds it to this entity's load handler.
			if (this.query == null)
			{
				this.query = new TblPIDQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
       /// <summary>
		/// Used exclusively by the Query Property 
		/// </summary>
		private TblPIDQuery query = null;
		
        /// <summary>
        /// Exposes the query that this entity will use to load itself.
        /// </summary>
        [BrowsableAttribute( false )]
		public TblPIDQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPIDQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the query so that a new query can be executed.
		/// </summary>
		public void QueryReset()
		{
			// Clears the query and its criteria. The next use builds a new one.
			this.query = null;
		}
		
		public bool Load(TblPIDQuery query)
		{
			// Replaces the stored query and rebinds it to this entity, so results populate this
			// object.
			this.query = query;
			
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
