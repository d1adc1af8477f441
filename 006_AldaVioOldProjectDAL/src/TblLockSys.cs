/*
 * Concrete lock entity that EntitySpaces creates for a single row. It takes its column metadata
 * from TblLockSysMetadata. It lazily creates one cached TblLockSysQuery and wires it to this
 * entity's connection and load callback, so loading the query fills this entity. Load(query) swaps
 * in a caller-built query instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblLockSys ({LockID})")]
	public class TblLockSys : esTblLockSys
	{
		#region Hierarchical
			/// <summary>
			/// The entity declares no related child properties. The key hooks below are empty, so
			/// saving never copies keys to related entities.
			/// </summary>
			protected override List<esPropertyDescriptor> GetHierarchicalProperties()
			{
				List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

				return props;
			}

			protected override void ApplyPreSaveKeys() {}
			protected override void ApplyPostSaveKeys() {}
			protected override void ApplyPostOneSaveKeys() {}
		#endregion
		
		#region Default Constructor
		public TblLockSys() {}
		
		#endregion
				
		#region Constructors
		
		public TblLockSys(System.Data.DataRow row) : base(row) {}
				
		#endregion
		
		#region Protected Query Builder Factory
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblLockSysMetadata.Meta(); }
		}
		
		#endregion		
		
		#region esTblLockSysQuery
		/// <summary>
		/// Uses the same cached field as Query, so LoadByPrimaryKey's dynamic path builds on the
		/// query this entity already holds.
		/// </summary>
		protected override esTblLockSysQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new TblLockSysQuery();
				InitQuery(query);
			}
			return query;
		}
		#endregion
		
		#region Properties

		[System.ComponentModel.Browsable(false )]
		public TblLockSysQuery Query
		{
			get
			{
				if (query == null)
				{
 					query = new TblLockSysQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// The next access to Query or the next dynamic load builds a fresh query.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		

		/// <summary>
		/// The passed query replaces the cached one and gets this entity's connection and callback
		/// before it runs.
		/// </summary>
		public bool Load(TblLockSysQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}		

		#endregion		
		
		private TblLockSysQuery query;
	}
}
