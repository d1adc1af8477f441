using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Entity for one KitsTombstones row. It reports no hierarchical properties and copies no keys
	/// around a save.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("KitsTombstones ({Id})")]
	public class KitsTombstones : esKitsTombstones
	{
        #region Foreign Keys

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
            // The list is always empty, so no related entities are reported.
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}
        #endregion

		/// <summary>
		/// Left empty, so nothing is copied into or out of related entities before or after a save.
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

		public KitsTombstones()
		{
		}

        public KitsTombstones(DataRow row) : base(row)
		{
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
                return KitsTombstonesMetadata.Meta();
			}
		}

		protected override esKitsTombstonesQuery GetDynamicQuery()
		{
            // Built lazily and kept until QueryReset clears it. The next access then starts a new
            // query.
            if (this.query == null)
			{
                this.query = new KitsTombstonesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

        [System.ComponentModel.Browsable(false)]
        public KitsTombstonesQuery Query
		{
			get
			{
                if (this.query == null)
				{
                    this.query = new KitsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
			this.query = null;
        }

        public bool Load(KitsTombstonesQuery query)
		{
			// The passed query replaces the current one. It goes through the same InitQuery step
			// as a lazily built one before Load runs.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

        private KitsTombstonesQuery query;
	}
}
