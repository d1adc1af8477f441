using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Encapsulates the 'CableNoFormatMaster' table
/// </summary>

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Abstract base for a list of CableNoFormatMaster rows; the concrete collection type derives
    /// from it and supplies the query and metadata.
    /// </summary>
    [Serializable]
	public abstract class esCableNoFormatMasterCollection : esEntityCollection
	{
        public esCableNoFormatMasterCollection()
        {
        }

		protected override string GetCollectionName()
		{
			return "CableNoFormatMasterCollection";
		}

        #region Query Logic
        protected void InitQuery(esCableNoFormatMasterQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            // The query must use the collection's own connection, or it would load from a
            // different data source than the one the collection saves to.
            query.es.Connection = ((IEntityCollection)this).Connection;
        }	

		/// <summary>
		/// Unlike the single entity, any number of rows is accepted here; returns false when the
		/// query matched nothing.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
        {
			// The cast yields null for any query of another type, and InitQuery would then fail on
			// that null.
			this.InitQuery(query as esCableNoFormatMasterQuery);
        }
		#endregion
		
        #region Methods Override Attach/Detach

		/// <summary>
		/// Detaches the specified entity to the current collection.
		/// </summary>
		public virtual new CableNoFormatMaster DetachEntity(CableNoFormatMaster entity)
		{
			return base.DetachEntity(entity) as CableNoFormatMaster;
		}

		/// <summary>
		/// Attaches the specified entity to the current collection.
		/// </summary>
		public virtual new CableNoFormatMaster AttachEntity(CableNoFormatMaster entity)
		{
			return base.AttachEntity(entity) as CableNoFormatMaster;
		}

		/// <summary>
		/// Combines the specified collection to the current collection.
		/// </summary>
		public virtual void Combine(CableNoFormatMasterCollection collection)
		{
			base.Combine(collection);
		}

        /// <summary>
        /// Gets the <see cref="CableNoFormatMaster"/> at the specified index.
        /// </summary>
        public new CableNoFormatMaster this[int index]
        {
            get
            {
                return base[index] as CableNoFormatMaster;
            }
        }

		/// <summary>
		/// Returns the <see cref="Type"/> of the entity contained in the current collection.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(CableNoFormatMaster);
		}
		#endregion
	}
}
