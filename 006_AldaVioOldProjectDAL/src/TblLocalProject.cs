/*
 * Concrete entity for one TblLocalProject row, supplying the metadata and a lazily created query
 * that the esTblLocalProject base uses. The query is kept in a field and wired with InitQuery
 * before use, so its results fill this entity through the base class's load callback. QueryReset
 * discards the query so the next access builds a fresh one.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblLocalProject ({ProjectKey})")]
	public class TblLocalProject : esTblLocalProject
	{
		private TblLocalProjectQuery query;

		#region Collection Loader Helper Methods
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> coll = new List<esPropertyDescriptor>();
			
			return coll;
		}
		#endregion
		
		#region Apply Extra Filters
		/// <summary>
		/// No keys are copied to or from related objects before or after a save.
		/// </summary>
		protected override void ApplyPreSaveKeys() { }
		protected override void ApplyPostSaveKeys() { }		
		
		#endregion
		
		protected override void ApplyPostOneSaveKeys() { }

		public TblLocalProject()
		{
		}

		public TblLocalProject(DataRow row)
			: base(row)
		{
		}

		#region IMetadata Methods
		
		protected override IMetadata Meta
		{
			get { return TblLocalProjectMetadata.Meta(); }
		}
		#endregion
		#region Query Logic
		protected override esTblLocalProjectQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
			    this.query = new TblLocalProjectQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public TblLocalProjectQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblLocalProjectQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// Replaces the kept query with the caller's, wires it to this entity and then loads it;
		/// GetDynamicQuery and Query share that same instance afterwards.
		/// </summary>
		public bool Load(TblLocalProjectQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
	}
}
