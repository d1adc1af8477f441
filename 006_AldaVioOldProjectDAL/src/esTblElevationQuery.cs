/*
 * Exposes each tblElevation column as a query item for building filters and selections against
 * TblElevationMetadata. Each property returns a new esQueryItem carrying this query, the database
 * column name and its system type. The s_ items therefore pass the underscored column names, while
 * the property names drop the underscore.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblElevationQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get
			{
				return TblElevationMetadata.Meta();
			}
		}

		public esQueryItem ElID
        {
            // A new item is created on each access, so reading a property twice gives two separate
            // items bound to the same query.
            get { return new esQueryItem(this, "ElID", esSystemType.Int32); }
        }

		public esQueryItem RackID
        {
            get { return new esQueryItem(this, "RackID", esSystemType.Int32); }
        }

		public esQueryItem Elevation
        {
            get { return new esQueryItem(this, "Elevation", esSystemType.String); }
        }

		public esQueryItem SysName
        {
            get { return new esQueryItem(this, "SysName", esSystemType.String); }
        }

		public esQueryItem Height
        {
            get { return new esQueryItem(this, "Height", esSystemType.String); }
        }

		public esQueryItem Width
        {
            get { return new esQueryItem(this, "Width", esSystemType.String); }
        }

		public esQueryItem Depth
        {
            get { return new esQueryItem(this, "Depth", esSystemType.String); }
        }

		public esQueryItem EquipmentID
        {
            get { return new esQueryItem(this, "EquipmentID", esSystemType.Int32); }
        }

		public esQueryItem SColLineage
        {
            // Passes the underscored ColumnNames spelling, matching the metadata column name,
            // while the property itself uses the PropertyNames spelling.
            get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
        }

		public esQueryItem SGeneration
        {
            get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
        }

		public esQueryItem SGUID
        {
            get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
        }

		public esQueryItem SLineage
        {
            get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
        }

	}
}
