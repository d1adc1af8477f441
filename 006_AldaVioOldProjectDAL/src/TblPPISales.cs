/*
 * Concrete entity for one TblPPISales row. It owns a lazily created query and wires it through
 * InitQuery so that loaded rows populate this entity. Its Meta property points the runtime at the
 * TblPPISalesMetadata singleton.
 */
namespace AldaVio.OldProject.DAL
{
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable]
    [DebuggerDisplay("TblPPISales ()")]
    public class TblPPISales : esTblPPISales
    {
        /// <summary>
        /// Cached query shared by GetDynamicQuery, Query and Load; it is null until first use and
        /// again after QueryReset.
        /// </summary>
        private TblPPISalesQuery query;

        // Methods
        public TblPPISales()
        {
        }

        public TblPPISales(DataRow row) : base(row)
        {
        }

        /// <summary>
        /// All three key hooks are empty, so no key values are copied before or after a save.
        /// </summary>
        protected override void ApplyPostOneSaveKeys()
        {
        }

        protected override void ApplyPostSaveKeys()
        {
        }

        protected override void ApplyPreSaveKeys()
        {
        }

        protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<EntitySpaces.Core.esPropertyDescriptor> descriptors = new List<EntitySpaces.Core.esPropertyDescriptor>();
            return descriptors;
        }

        protected override esTblPPISalesQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new TblPPISalesQuery();
                this.InitQuery(this.query);
            }
            return this.query;
        }

        /// <summary>
        /// Replaces the cached query with the caller's and wires its load callback and connection
        /// to this entity before loading. The Query property then returns that same object.
        /// </summary>
        public bool Load(TblPPISalesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        /// <summary>
        /// The next access to Query or GetDynamicQuery builds and wires a fresh query.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

        // Properties
        [Browsable(false)]
        public TblPPISalesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new TblPPISalesQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
            }
        }

        protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get
            {
                return TblPPISalesMetadata.Meta();
            }
        }
    }
}
