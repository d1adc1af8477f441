/*
 * Builds typed query columns for tblNamedPaths, using the same singleton metadata as the entity.
 * Each property returns a new esQueryItem on every access, naming the database column and its
 * system type for Where clauses and selects.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblNamedPathsQuery : esDynamicQuery
	{	
		
		override protected IMetadata Meta
		{
			get { return TblNamedPathsMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Each access creates a fresh item, so using query.NamedPathID twice in one expression
		/// yields two separate objects.
		/// </summary>
		public esQueryItem NamedPathID
		{
			get
			{
				return new esQueryItem(this, "NamedPathID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem NamedPath
		{
			get
			{
				return new esQueryItem(this, "NamedPath", esSystemType.String);
			}
		} 
		
		public esQueryItem PathLength
		{
			get
			{
				return new esQueryItem(this, "PathLength", esSystemType.Int32);
			}
		} 
		
		public esQueryItem PathLengthValue
		{
			get
			{
				return new esQueryItem(this, "PathLengthValue", esSystemType.String);
			}
		} 
		
		public esQueryItem SlopFactor
		{
			get
			{
				return new esQueryItem(this, "SlopFactor", esSystemType.Double);
			}
		} 
		
		public esQueryItem End1EntryPosition
		{
			get
			{
				return new esQueryItem(this, "End1EntryPosition", esSystemType.String);
			}
		} 
		
		public esQueryItem End2EntryPosition
		{
			get
			{
				return new esQueryItem(this, "End2EntryPosition", esSystemType.String);
			}
		} 
		
		public esQueryItem ServiceLoopLength
		{
			get
			{
				return new esQueryItem(this, "ServiceLoopLength", esSystemType.Int32);
			}
		} 
		
		public esQueryItem End1RackSpaces
		{
			get
			{
				return new esQueryItem(this, "End1RackSpaces", esSystemType.Int32);
			}
		} 
		
		public esQueryItem End2RackSpaces
		{
			get
			{
				return new esQueryItem(this, "End2RackSpaces", esSystemType.Int32);
			}
		} 
		
		/// <summary>
		/// The s_ properties pass the underscored database column names, not the property names.
		/// </summary>
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray);
			}
		} 
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, "s_Generation", esSystemType.Int32);
			}
		} 
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		} 
		
	}
}
