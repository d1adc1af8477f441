/*
 * Concrete entity on top of esTblSectors that supplies its query and metadata. GetDynamicQuery,
 * Query and Load share one TblSectorsQuery field. Each path hooks the query through
 * esTblSectors.InitQuery, so loaded rows reach OnQueryLoaded, which throws if more than one row
 * arrives. The save-key hooks do nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("TblSectors ({Key})")]
	public class TblSectors : esTblSectors
	{
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
	
		#region Pre/Post Save
		
		protected override void ApplyPreSaveKeys() {}
		protected override void ApplyPostSaveKeys() {}
		protected override void ApplyPostOneSaveKeys() {}
		
		#endregion
		
	
		public TblSectors()
		{

		}
	
		public TblSectors(DataRow row) : base(row)
		{

		}
		
		#region Dynamic Query Linq Engine
		private TblSectorsQuery query;
		
		protected override esTblSectorsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblSectorsQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblSectorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblSectorsQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Clearing the field makes the next GetDynamicQuery or Query call build and hook a new
		/// query instead of reusing the old one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblSectorsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region Metadata
		
		protected override IMetadata Meta
		{
			get { return TblSectorsMetadata.Meta(); }
		}

		#endregion
	}
}
