/*
 * Concrete ConnectorsTombstones entity over esConnectorsTombstones. It supplies the table metadata
 * and keeps one lazily built ConnectorsTombstonesQuery that GetDynamicQuery, Query and Load share.
 * The entity exposes no hierarchical properties, and its save-key hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("ConnectorsTombstones ({Id})")]
	public partial class ConnectorsTombstones : esConnectorsTombstones
	{
		private ConnectorsTombstonesQuery query;

		#region FK Properties
		#endregion

		/// <summary>
		/// Returns a new empty list on each call, so no hierarchical properties are exposed.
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

		#region Constructors
		public ConnectorsTombstones() {}

		public ConnectorsTombstones(System.Data.DataRow row) : base(row) {}
		#endregion
		
		#region Meta and Dynamic Query Object Properties

		override protected IMetadata Meta
		{
			get
			{
				return ConnectorsTombstonesMetadata.Meta();
			}
		}

		override protected esConnectorsTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ConnectorsTombstonesQuery();
				this.InitQuery(query);
			}

			return query;
		}

		[BrowsableAttribute( false )]
		public ConnectorsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConnectorsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(ConnectorsTombstonesQuery query)
		{
			// The given query replaces the cached one and is wired to this entity. Its
			// OnQueryLoaded throws when the result holds more than one row.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
