/*
 * Describes the drawing table's columns for building dynamic queries. Each property returns a
 * fresh esQueryItem bound to this query that names a column and its type. LoadByPrimaryKeyDynamic
 * compares the DrawingID item with == to build its Where filter. Metadata comes from the same
 * TblDrawingsMetadata source that the entity and the collection use.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion
				
namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblDrawingsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblDrawingsMetadata.Meta();
			}
		}	

		/// <summary>
		/// The constructor is protected and the class is abstract, so instances come only from
		/// subclasses such as TblDrawingsQuery.
		/// </summary>
		protected esTblDrawingsQuery()
		{
		}
		
		/// <summary>
		/// A new item is built on every read, so two reads give separate objects describing the
		/// same column.
		/// </summary>
		public esQueryItem DrawingID
		{
			get
			{
				return new esQueryItem(this, "DrawingID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem ProjectsID
		{
			get
			{
				return new esQueryItem(this, "ProjectsID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem DrawingName
		{
			get
			{
				return new esQueryItem(this, "DrawingName", esSystemType.String);
			}
		} 
		
		public esQueryItem DrawingShort
		{
			get
			{
				return new esQueryItem(this, "DrawingShort", esSystemType.String);
			}
		} 
		
		public esQueryItem DrawingLong
		{
			get
			{
				return new esQueryItem(this, "DrawingLong", esSystemType.String);
			}
		} 
		
		public esQueryItem CurrentRevision
		{
			get
			{
				return new esQueryItem(this, "CurrentRevision", esSystemType.Int32);
			}
		} 
		
		public esQueryItem DrawingType
		{
			get
			{
				return new esQueryItem(this, "DrawingType", esSystemType.Int32);
			}
		} 
		
		public esQueryItem DrawingNumber
		{
			get
			{
				return new esQueryItem(this, "DrawingNumber", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// The column name is FSCM, not the property name; the items for SGUID, SColLineage,
		/// SGeneration and SLineage likewise use the column names with the s_ prefix.
		/// </summary>
		public esQueryItem Fscm
		{
			get
			{
				return new esQueryItem(this, "FSCM", esSystemType.String);
			}
		} 
		
		public esQueryItem SheetPrefix
		{
			get
			{
				return new esQueryItem(this, "SheetPrefix", esSystemType.String);
			}
		} 
		
		public esQueryItem DrawingPath
		{
			get
			{
				return new esQueryItem(this, "DrawingPath", esSystemType.String);
			}
		} 
		
		public esQueryItem Locked
		{
			get
			{
				return new esQueryItem(this, "Locked", esSystemType.Boolean);
			}
		}

		public esQueryItem LockedBy
		{
			get
			{
				return new esQueryItem(this, "LockedBy", esSystemType.String);
			}
		} 
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		} 
		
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
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		} 
		
	}
}
