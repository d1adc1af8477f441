/*
 * Abstract query for the prefs table that exposes one query item per column, each naming the
 * column from TblProjectPrefsMetadata and its system type. Callers build conditions from these
 * items, such as query.PPrefID == pPrefID in esTblProjectPrefs. Meta points the query at the same
 * metadata the entity and collection use.
 */
using System;
using System.Xml.Serialization;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblProjectPrefsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}

		/// <summary>
		/// Each access builds a new esQueryItem tied to this query, so an item from one query
		/// instance refers to that instance only.
		/// </summary>
		public esQueryItem PPrefID
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.PPrefID, esSystemType.Int32);
			}
		}
		
		public esQueryItem UsePinouts
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.UsePinouts, esSystemType.Boolean);
			}
		}
		
		public esQueryItem PinoutConflictMode
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode, esSystemType.String);
			}
		}
		
		public esQueryItem NetlistOnOpen
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen, esSystemType.Boolean);
			}
		}
		
		public esQueryItem NetlistOnSave
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.NetlistOnSave, esSystemType.Boolean);
			}
		}
		
		/// <summary>
		/// Typed ByteArray to match the byte[] properties on the entity.
		/// </summary>
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SColLineage, esSystemType.ByteArray);
			}
		}
		
		public esQueryItem SysNameDelim
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SysNameDelim, esSystemType.String);
			}
		}
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SGeneration, esSystemType.Int32);
			}
		}
		
		public esQueryItem SysLocationDelim
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SysLocationDelim, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Typed Guid to match the entity's nullable Guid property, just as PPrefID and SGeneration
		/// are Int32 to match their nullable int properties.
		/// </summary>
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SGUID, esSystemType.Guid);
			}
		}
		
		public esQueryItem SysLocSlotDelim
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim, esSystemType.String);
			}
		}
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SLineage, esSystemType.ByteArray);
			}
		}
		
		public esQueryItem SysPinDelim
		{
			get
			{
				return new esQueryItem(this, TblProjectPrefsMetadata.ColumnNames.SysPinDelim, esSystemType.String);
			}
		}
	}
}
