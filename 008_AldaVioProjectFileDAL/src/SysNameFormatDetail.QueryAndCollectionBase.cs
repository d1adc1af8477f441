/*
 * Defines the typed query and the abstract collection base for SysNameFormatDetail on top of
 * EntitySpaces. The query exposes each column as a freshly created esQueryItem that carries the
 * column name and system type. It takes its metadata from the SysNameFormatDetailMetadata
 * singleton. When a query is hooked to the collection, InitQuery points the query's load callback
 * at OnQueryLoaded and gives it the collection's connection, so loaded rows populate the
 * collection directly.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public abstract class esSysNameFormatDetailQuery : esDynamicQuery
    {
        /// <summary>
        /// Every query of this type shares the one metadata singleton.
        /// </summary>
        protected override IMetadata Meta
        {
            get { return SysNameFormatDetailMetadata.Meta(); }
        }

        /// <summary>
        /// Each getter makes a new item bound to this query. The string must match the database
        /// column name, which can differ from the property name, as with ID, SSMA_TimeStamp and
        /// FK_SysNameFormatDetail.
        /// </summary>
        public esQueryItem SysFmtDetGUID
        {
            get { return new esQueryItem(this, "SysFmtDetGUID", esSystemType.Guid); }
        }

        public esQueryItem Id
        {
            get { return new esQueryItem(this, "ID", esSystemType.Int32); }
        }

        public esQueryItem FormatName
        {
            get { return new esQueryItem(this, "FormatName", esSystemType.String); }
        }

        public esQueryItem Field
        {
            get { return new esQueryItem(this, "Field", esSystemType.String); }
        }

        public esQueryItem Sequential {
            get { return new esQueryItem(this, "Sequential", esSystemType.Boolean); }
        }

        public esQueryItem SeqOn  {
            get { return new esQueryItem(this, "SeqOn", esSystemType.String); }
        }

        public esQueryItem Format
        {
            get { return new esQueryItem(this, "Format", esSystemType.String); }
        }

        public esQueryItem AllowNull
        {
            get { return new esQueryItem(this, "AllowNull", esSystemType.Boolean); }
        }

        public esQueryItem UserEdit
        {
            get { return new esQueryItem(this, "UserEdit", esSystemType.Boolean); }
        }

        public esQueryItem AlwaysDisplay
        {
            get { return new esQueryItem(this, "AlwaysDisplay", esSystemType.Boolean); }
        }

        public esQueryItem Order
        {
            get { return new esQueryItem(this, "Order", esSystemType.Int32); }
        }

        public esQueryItem SSMATimeStamp
        {
            get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
        }

        public esQueryItem CreatedOn
        {
            get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
        }

        public esQueryItem ModifiedOn
        {
            get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
        }

        public esQueryItem RepGUID
        {
            get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
        }

        public esQueryItem FKSysNameFormatDetail
        {
            get { return new esQueryItem(this, "FK_SysNameFormatDetail", esSystemType.Guid); }
        }


        public esQueryItem Delimiter
        {
            get { return new esQueryItem(this, "Delimiter", esSystemType.String); }
        }
    }


    [Serializable]
    [System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
    public class SysNameFormatDetailQuery : esSysNameFormatDetailQuery {

        public SysNameFormatDetailQuery() {
        }

        /// <summary>
        /// The alias names this query when it is joined to another.
        /// </summary>
        public SysNameFormatDetailQuery(string joinAlias) {
            this.es.JoinAlias = joinAlias;
        }
    }

    [Serializable]
    public abstract class esSysNameFormatDetailCollection : esEntityCollection
    {
        public esSysNameFormatDetailCollection()
        {
        }

        protected override string GetCollectionName()
        {
            return "SysNameFormatDetailCollection";
        }

        /// <summary>
        /// Wires the query so its load callback fills this collection and it runs on the
        /// collection's connection.
        /// </summary>
        protected void InitQuery(esSysNameFormatDetailQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

        /// <summary>
        /// Fills the collection from the returned table and reports whether it holds at least one
        /// row; zero rows gives false.
        /// </summary>
        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            return this.RowCount > 0;
        }

        /// <summary>
        /// The as cast yields null for any other query type, and InitQuery then throws
        /// NullReferenceException, so only esSysNameFormatDetailQuery instances work here.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery(query as esSysNameFormatDetailQuery);
        }


        /// <summary>
        /// Typed wrappers over the base methods; the as cast returns null if the base result is not
        /// a SysNameFormatDetail.
        /// </summary>
        public virtual SysNameFormatDetail DetachEntity(SysNameFormatDetail entity)
        {
            return base.DetachEntity(entity) as SysNameFormatDetail;
        }

        public virtual SysNameFormatDetail AttachEntity(SysNameFormatDetail entity)
        {
            return base.AttachEntity(entity) as SysNameFormatDetail;
        }

        public virtual void Combine(SysNameFormatDetailCollection collection)
        {
            base.Combine(collection);
        }

        /// <summary>
        /// Hides the base indexer with a read-only typed one; items of any other type come back as
        /// null.
        /// </summary>
        new public SysNameFormatDetail this[int index]
        {
            get { return base[index] as SysNameFormatDetail; }
        }

        public override Type GetEntityType()
        {
            return typeof(SysNameFormatDetail);
        }
    }
}
