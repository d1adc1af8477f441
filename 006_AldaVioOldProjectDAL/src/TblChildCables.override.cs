/*
 * An entity that holds one cable row and can be used directly, since it supplies the table
 * metadata and a query that the inherited members need. Query, GetDynamicQuery and Load share one
 * cached query field, and each passes a query through InitQuery before use so that a loaded table
 * fills this entity. The hierarchical save hooks are overridden with empty bodies, so they run no
 * key steps when the entity is saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblChildCables ({CableID})")]
	public class TblChildCables : esTblChildCables
	{
        #region Skip PreSave/PostSave/Hierarchical Logic
        protected override System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
        {
            // An empty list reports that this entity has no hierarchical properties.
            System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> list = new System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor>();
            return list;
        }
        /// <summary>
        /// This hook and the two below do nothing, so saving copies no keys between related objects
        /// at these points.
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
		public TblChildCables()
		{
		}

		public TblChildCables(DataRow row) : base(row) {}
		#endregion
		
		#region Metadata
		override protected IMetadata Meta
		{
			get
			{
				return TblChildCablesMetadata.Meta();
			}
		}

		#endregion

		#region esDynamicQuery
		override protected esTblChildCablesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				// Built and wired only once; later calls return the same cached query object.
				this.query = new TblChildCablesQuery();
				this.InitQuery(this.query);
			}
			return this.query as esTblChildCablesQuery;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// The query shared by Query, GetDynamicQuery and Load; null means none has been built yet.
		/// </summary>
		private TblChildCablesQuery query = null;
		
		/// <summary>
		/// Mockable entity QueryReset method.
		/// </summary>
		public void QueryReset() 
		{
			// The next access to Query or GetDynamicQuery then builds and wires a new query.
			this.query = null;
		}
		
		/// <summary>
		/// Mockable entity load method.
		/// </summary>
		public bool Load(TblChildCablesQuery query) 
		{
			// The caller's query is adopted and wired before loading, so Query below returns this
			// same object and its result fills this entity.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Provides query access.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TblChildCablesQuery Query
		{
		    get
		    {
				if (this.query == null)
				{
					this.query = new TblChildCablesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
		    }
		}
		#endregion
	}
}
