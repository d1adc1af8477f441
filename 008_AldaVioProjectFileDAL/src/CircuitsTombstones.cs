using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Concrete tombstone entity; it has no related child entities and no key propagation, so the
	/// hierarchy and save-key hooks stay empty.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("CircuitsTombstones ({Id})")]
	public class CircuitsTombstones : esCircuitsTombstones
	{
		private CircuitsTombstonesQuery query;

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
	
		public CircuitsTombstones()
		{
		}

		public CircuitsTombstones(DataRow row)
			: base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return CircuitsTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esCircuitsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CircuitsTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}

	    /// <summary>
		/// Used to dynamically localize your query.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CircuitsTombstonesQuery Query 
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CircuitsTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}	
		}
		
		/// <summary>
		/// Discards the current query so that the next access to Query
		/// creates a new one.
		/// </summary> 
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Used to localize your query.
		/// </summary>
		public bool Load(CircuitsTombstonesQuery query)
		{
			// The caller's query replaces the cached one and is bound to this entity's loader and
			// connection before loading.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
