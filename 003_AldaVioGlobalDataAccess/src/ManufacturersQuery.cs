/*
 * Provides a typed query over the Manufacturers table. Each property returns a query item bound to
 * this query that names one Manufacturers column and gives its system type. The concrete
 * ManufacturersQuery adds an optional join alias.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
    [Serializable]
	abstract public class esManufacturersQuery : esDynamicQuery
	{
		/// <summary>
		/// Supplies the shared ManufacturersMetadata instance as this query's metadata.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ManufacturersMetadata.Meta(); }
		}

        /// <summary>
        /// Each getter creates a new esQueryItem on every access. The column name comes from
        /// ManufacturersMetadata.ColumnNames and is passed together with a system type.
        /// </summary>
        public esQueryItem ManuGUID
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ManuGUID, esSystemType.Guid); }
        }

        public esQueryItem ManufacturerID
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ManufacturerID, esSystemType.String); }
        }

        public esQueryItem ManufacturerName
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ManufacturerName, esSystemType.String); }
        }

        public esQueryItem DisplayInEquipment
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.DisplayInEquipment, esSystemType.Boolean); }
        }

        public esQueryItem DisplayInCableTypes
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.DisplayInCableTypes, esSystemType.Boolean); }
        }

        public esQueryItem ManfacturerWebSite
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ManfacturerWebSite, esSystemType.String); }
        }

        public esQueryItem ManufacturerImage
        {
            // ManufacturerImage is the only column exposed as a byte array.
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ManufacturerImage, esSystemType.ByteArray); }
        }

        public esQueryItem UserAdded
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.UserAdded, esSystemType.String); }
        }

        public esQueryItem ModifiedBy
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ModifiedBy, esSystemType.Int32); }
        }

        public esQueryItem ModifiedOn
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
        }

        public esQueryItem CreatedOn
        {
            get { return new esQueryItem(this, ManufacturersMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
        }
	}



    [Serializable]
    [System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
    public class ManufacturersQuery : esManufacturersQuery
	{
		public ManufacturersQuery()
		{
		}
		
	
		/// <summary>
		/// Stores joinAlias in es.JoinAlias; the parameterless constructor leaves it unset.
		/// </summary>
		public ManufacturersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
