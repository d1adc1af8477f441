/*
 * Concrete single-record entity for the account-info table, built on esTblAccountInfo. It owns one
 * lazily created TblAccountInfoQuery that GetDynamicQuery, Query and Load all share. Each of these
 * paths wires the query through InitQuery before it is used, so loaded rows land in this entity.
 * QueryReset drops the query so the next access builds a fresh one. Metadata comes from
 * TblAccountInfoMetadata.
 */
using System;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblAccountInfo ()")]
	public class TblAccountInfo : esTblAccountInfo
	{
		/// <summary>
		/// Retrieves properties (along with their current values) that must 
		/// be part of the query for this table to work properly. The query 
		/// uses the hierarchy (different from a join) to populate fields.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties() 
		{
			// Left empty, so no extra properties are added to the query through the hierarchy.
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();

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
	
		#region Constructors
		
        public TblAccountInfo()
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow, as the collection's CreateEntityForCollection does for rows
		/// it receives.
		/// </summary>
		public TblAccountInfo(DataRow row) : base(row)
		{
		}
	
        #endregion

		#region Protected Methods
		
		protected override IMetadata Meta
		{
			get
			{
				return TblAccountInfoMetadata.Meta();
			}
		}
		
		protected override esTblAccountInfoQuery GetDynamicQuery()
		{
			// Uses the same field as Query, so criteria built through either one belong to the
			// same object.
			if(this.query == null)
			{
				this.query = new TblAccountInfoQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region Query
		[BrowsableAttribute( false )]
		public TblAccountInfoQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblAccountInfoQuery();
					this.InitQuery(this.query);
				}
		
				return this.query;			
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}		

		public bool Load(TblAccountInfoQuery query)
		{
			// Replaces any earlier query; InitQuery must run before loading so results come back
			// to this entity on its connection, and Query then returns this query because the
			// field is no longer null.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		/// <summary>
		/// Null until first needed, and again after QueryReset.
		/// </summary>
		private TblAccountInfoQuery query;
	}
}
