/*
 * Column handles for building TblRevisionNo queries. Each property returns a new esQueryItem that
 * names the database column and its type, for use in conditions such as the Where in
 * LoadByPrimaryKeyDynamic.
 */
using System;
using System.Data.SqlClient;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
    [Serializable]
	public abstract class esTblRevisionNoQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblRevisionNoMetadata.Meta();
			}
		}	

		public esQueryItem Key
        {
			// The property Key maps to the lowercase column key.
			get { return new esQueryItem(this, "key", esSystemType.Int32); }
		}
		
		public esQueryItem MajorRev
        {
			get { return new esQueryItem(this, "MajorRev", esSystemType.Int32); }
		}
		
		public esQueryItem MinorRev
        {
			get { return new esQueryItem(this, "MinorRev", esSystemType.Int32); }
		}
		
		public esQueryItem Comments
        {
			get { return new esQueryItem(this, "Comments", esSystemType.String); }
		}
		
		public esQueryItem SColLineage
        {
			// Column names keep the s_ prefix, so SColLineage maps to s_ColLineage.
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
