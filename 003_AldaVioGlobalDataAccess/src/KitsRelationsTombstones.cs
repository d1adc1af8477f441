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
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("KitsRelationsTombstones ({Id})")]
	public class KitsRelationsTombstones : esKitsRelationsTombstones
	{
        #region Foreign Keys

		/// <summary>
		/// This table has no foreign-key relations, so no child properties are exposed.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            
			return props;
		  	
		}  
        #endregion

		/// <summary>
		/// The three key-propagation hooks are empty because no related entities share keys with
		/// this one.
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

		/// <summary>
		/// 	Initializes a new instance of the <see cref="KitsRelationsTombstones"/> class.
		/// </summary>
		public KitsRelationsTombstones()
		{
		}
		
	    /// <summary>
	    /// 	Initializes a new instance of the <see cref="KitsRelationsTombstones"/> class.
	    /// </summary>
	    /// <param name="row">The <see cref="DataRow"/> to be used as the base for this <see cref="esEntity"/>. This row will be added to the <see cref="DataTable"/> and treated as an existing row meaning you can call MyDerivedTable.AcceptChanges() to commit any current changes. This row must arrive as an added row.</param>
        public KitsRelationsTombstones(DataRow row) : base(row)
		{
		}	
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
                return KitsRelationsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// The query is created once and reused; QueryReset discards it so the next access builds a
		/// fresh one.
		/// </summary>
		protected override esKitsRelationsTombstonesQuery GetDynamicQuery()
		{
            if (this.query == null) 
			{
                this.query = new KitsRelationsTombstonesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		} 

        [System.ComponentModel.Browsable(false)]
        public KitsRelationsTombstonesQuery Query
		{ 
			get
			{
                if (this.query == null) 
				{
                    this.query = new KitsRelationsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
        public void QueryReset()
        {
			this.query = null;
        }

        /// <summary>
        /// Replaces any cached query with the one given, then wires it to this entity so results
        /// populate it.
        /// </summary>
        public bool Load(KitsRelationsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
        private KitsRelationsTombstonesQuery query;
	}
}
