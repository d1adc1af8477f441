/*
 * Dynamic query base that takes its metadata from TblSectorsMetadata and exposes each column as a
 * query item.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{

	[Serializable]
	abstract public class esTblSectorsQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get
			{
				return TblSectorsMetadata.Meta();
			}
		}
		
		#region QueryItem Properties
				
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, naming the database column and
		/// its type; Key names column key, so property and column names can differ.
		/// </summary>
		public esQueryItem Key
		{
			get { return new esQueryItem(this, "key", esSystemType.Int32); }
		}
		
		public esQueryItem Sector
		{
			get { return new esQueryItem(this, "Sector", esSystemType.String); }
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
