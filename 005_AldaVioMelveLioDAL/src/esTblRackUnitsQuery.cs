/*
 * Names the queryable columns of tblRackUnits for dynamic queries, with metadata taken from the
 * shared TblRackUnitsMetadata instance. Each property builds a new esQueryItem tied to this query.
 * That item carries the database column name, the same string as in the metadata's ColumnNames,
 * along with its system type.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblRackUnitsQuery : esDynamicQuery
	{	
		override protected IMetadata Meta
		{
			get { return TblRackUnitsMetadata.Meta(); }
		}

		#region QueryItem Properties

		public esQueryItem RackUnits
		{
			get { return new esQueryItem(this, "Rack Units", esSystemType.String); }
		}
		
		public esQueryItem Auto
		{
			get { return new esQueryItem(this, "auto", esSystemType.Int32); }
		}
		
		public esQueryItem SColLineage
		{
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
		
		#endregion
		
	}
}
