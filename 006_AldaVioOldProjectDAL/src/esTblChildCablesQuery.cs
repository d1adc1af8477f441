/*
 * A query builder for the cable table. Its Meta returns the same TblChildCablesMetadata that the
 * entity uses, and each property yields a column reference for building conditions, as in
 * query.Where(query.CableID == cableID) in esTblChildCables. Each column pairs its metadata name
 * with a system type that matches the entity property's type: Int32, Boolean, Guid and ByteArray
 * where the entity uses those types, and String for all the other columns.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblChildCablesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				// Sharing the entity's metadata keeps column names and types the same between a
				// query and the entity it fills.
				return TblChildCablesMetadata.Meta();
			}
		}
		
		
		
		public esQueryItem CableTypeManu
		{
			get
			{
				// A new esQueryItem is built on every access and nothing is cached, so two reads
				// give separate objects tied to this same query.
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.CableTypeManu, esSystemType.String);
			}
		} 
		
		public esQueryItem CableType
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.CableType, esSystemType.String);
			}
		} 
		
		public esQueryItem CableID
		{
			get
			{
				// Typed Int32 to match the entity's int? CableID, which the key load compares
				// against an int.
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.CableID, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ParentNO
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.ParentNO, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CableNo
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.CableNo, esSystemType.String);
			}
		} 
		
		public esQueryItem SRCSys
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SRCSys, esSystemType.String);
			}
		} 
		
		public esQueryItem DestSys
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.DestSys, esSystemType.String);
			}
		} 
		
		public esQueryItem SRCPin
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SRCPin, esSystemType.String);
			}
		} 
		
		public esQueryItem DestPin
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.DestPin, esSystemType.String);
			}
		} 
		
		public esQueryItem SRCLoc
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SRCLoc, esSystemType.String);
			}
		} 
		
		public esQueryItem DestLoc
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.DestLoc, esSystemType.String);
			}
		} 
		
		public esQueryItem SRCConn
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SRCConn, esSystemType.String);
			}
		} 
		
		public esQueryItem DestConn
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.DestConn, esSystemType.String);
			}
		} 
		
		public esQueryItem INTEGRATOR
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.INTEGRATOR, esSystemType.String);
			}
		} 
		
		public esQueryItem Sheet
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.Sheet, esSystemType.String);
			}
		} 
		
		public esQueryItem SRCAlias
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SRCAlias, esSystemType.String);
			}
		} 
		
		public esQueryItem DSTAlias
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.DSTAlias, esSystemType.String);
			}
		} 
		
		public esQueryItem Available
		{
			get
			{
				// Boolean, matching the entity's bool? Available.
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.Available, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem SignalType
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SignalType, esSystemType.String);
			}
		} 
		
		public esQueryItem Length
		{
			get
			{
				// Length is a String column here as on the entity, so comparisons on it are
				// textual.
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.Length, esSystemType.String);
			}
		} 
		
		public esQueryItem ReplacedBY
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.ReplacedBY, esSystemType.String);
			}
		} 
		
		public esQueryItem SColLineage
		{
			get
			{
				// SColLineage and SLineage are the only ByteArray columns, and neither has a text
				// counterpart in esStrings.
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SColLineage, esSystemType.ByteArray);
			}
		} 
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SGeneration, esSystemType.Int32);
			}
		} 
		
		public esQueryItem SGUID
		{
			get
			{
				// Guid, matching the entity's Guid? SGUID, which the text view parses with new
				// Guid.
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SGUID, esSystemType.Guid);
			}
		} 
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, TblChildCablesMetadata.ColumnNames.SLineage, esSystemType.ByteArray);
			}
		} 

    }
}
