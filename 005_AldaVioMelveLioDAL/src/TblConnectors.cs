/*
 * Concrete single-row connector entity. It supplies the metadata and the query object that the
 * abstract esTblConnectors base needs for loading. It keeps one lazily built query, wired to this
 * entity's load callback and connection before first use.
 */
using System;
using System.Data;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblConnectors ({PrimaryKey})")]
	public class TblConnectors : esTblConnectors
	{
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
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


			
		public TblConnectors()
		{

		}
	
		public TblConnectors(DataRow row) : base(row)
		{

		}

		protected override IMetadata Meta
		{
			get
			{
				return TblConnectorsMetadata.Meta();
			}
		}

		override protected esTblConnectorsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblConnectorsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}	

		[System.ComponentModel.Browsable(false)]
		public TblConnectorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblConnectorsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		

		/// <summary>
		/// Dropping the cached query means the next Query or GetDynamicQuery call builds and wires
		/// a fresh one, so conditions added to the old query are not reused.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}


		public bool Load(TblConnectorsQuery query)
		{
			// A caller-supplied query replaces any cached one and is rewired here so that its
			// results populate this entity.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		
		
		
		private TblConnectorsQuery query;
	}
}
