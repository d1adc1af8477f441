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
	/// Entity for the Inputs_tombstones table, keyed by the Guid Id.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("InputsTombstones ({Id})")]
	public class InputsTombstones : esInputsTombstones
	{
        #region Foreign Keys

		/// <summary>
		/// No related entities, so the list is always empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}
        #endregion

		/// <summary>
		/// Nothing is copied between related keys around a save, so these bodies stay empty.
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

		public InputsTombstones()
		{
		}

        public InputsTombstones(DataRow row) : base(row)
		{
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
                return InputsTombstonesMetadata.Meta();
			}
		}

		protected override esInputsTombstonesQuery GetDynamicQuery()
		{
            // The query is made and initialised once, on first use. It is shared with the Query
            // property.
            if (this.query == null)
			{
                this.query = new InputsTombstonesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

        [System.ComponentModel.Browsable(false)]
        public InputsTombstonesQuery Query
		{
			get
			{
                if (this.query == null)
				{
                    this.query = new InputsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
			// The next use of Query builds a fresh query.
			this.query = null;
        }

        public bool Load(InputsTombstonesQuery query)
		{
			// The given query replaces the current one and is initialised before loading.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

        private InputsTombstonesQuery query;
	}
}
