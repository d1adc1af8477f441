/*
 * Defines the concrete to-do entity and its query type on top of the esTblTodo base, supplying
 * metadata from TblTodoMetadata and one lazily built TblTodoQuery per entity. Query,
 * GetDynamicQuery and Load all read and write the same cached field, so conditions added through
 * Query stay on that one object until Load or QueryReset replaces it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblTodo ({Key})")]
	public class TblTodo : esTblTodo
	{
		#region Custom Hierarchical
		
		/// <summary>
		/// No hierarchical properties are exposed, and the three save-key hooks below do nothing.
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

        #region Constructors
		public TblTodo() : base()
		{
		}

		public TblTodo(DataRow row) : base(row)
		{
		}
		#endregion
		
		#region Properties

		protected override IMetadata Meta
		{
			get
			{
				return TblTodoMetadata.Meta();
			}
		}
		
		#endregion
		
		#region Query Logic
		protected override esTblTodoQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblTodoQuery();
                InitQuery(this.query);
			}
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public TblTodoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblTodoQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Dropping the cached query makes the next Query or GetDynamicQuery call build a fresh
		/// TblTodoQuery with none of the earlier conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The supplied query replaces the cached one before InitQuery runs, so the Query getter
		/// below returns it rather than creating a new one.
		/// </summary>
		public bool Load(TblTodoQuery query)
		{
			this.query = query;
            InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
		private TblTodoQuery query;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblTodoQuery : esTblTodoQuery
	{
		public TblTodoQuery()
		{
		}

		public TblTodoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
