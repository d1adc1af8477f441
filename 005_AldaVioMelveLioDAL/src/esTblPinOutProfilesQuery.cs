/*
 * Exposes each TblPinOutProfiles column as an esQueryItem so that callers can build EntitySpaces
 * dynamic queries against the table, as in query.Where(query.PtoPKey == ptoPKey) in the entity's
 * primary-key load. Each property creates a new item bound to this query, carrying the column name
 * from TblPinOutProfilesMetadata and the column's esSystemType. Metadata comes from the same
 * TblPinOutProfilesMetadata.Meta() call the entity uses.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Abstract; the entity code creates the concrete TblPinOutProfilesQuery and passes it to
	/// InitQuery before loading.
	/// </summary>
	[Serializable]
	abstract public class esTblPinOutProfilesQuery : esDynamicQuery
	{
		/// <summary>
		/// Tells the dynamic query which table and columns to build SQL for, using the same
		/// metadata call as TblPinOutProfiles.Meta.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return TblPinOutProfilesMetadata.Meta(); }
		}	
		
		#region QueryItem
		
		/// <summary>
		/// A new item is built on each access and holds no state of its own beyond this query, the
		/// column name and the type, so reading the property repeatedly is harmless.
		/// </summary>
		public esQueryItem PtoPKey
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.PtoPKey, esSystemType.Int32); }
		}

		public esQueryItem PinoutProfileName
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.PinoutProfileName, esSystemType.String); }
		}

		public esQueryItem Conn1
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Conn1, esSystemType.String); }
		}

		public esQueryItem Pin1
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Pin1, esSystemType.String); }
		}

		public esQueryItem Function1
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Function1, esSystemType.String); }
		}

		public esQueryItem Conn2
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Conn2, esSystemType.String); }
		}

		public esQueryItem Pin2
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Pin2, esSystemType.String); }
		}

		public esQueryItem Function2
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Function2, esSystemType.String); }
		}

		public esQueryItem CableManu
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.CableManu, esSystemType.String); }
		}

		public esQueryItem CablePN
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.CablePN, esSystemType.String); }
		}

		public esQueryItem Conductor
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Conductor, esSystemType.String); }
		}

		public esQueryItem ColorCode
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.ColorCode, esSystemType.String); }
		}

		public esQueryItem PairNumber
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.PairNumber, esSystemType.String); }
		}

		public esQueryItem PairColorCode
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.PairColorCode, esSystemType.String); }
		}

		public esQueryItem Notes
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Notes, esSystemType.String); }
		}

		public esQueryItem Gauge
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Gauge, esSystemType.String); }
		}

		public esQueryItem Conn1JumperedTo
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Conn1JumperedTo, esSystemType.String); }
		}

		public esQueryItem Conn2JumperedTo
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.Conn2JumperedTo, esSystemType.String); }
		}

		public esQueryItem TerminationMethod1
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.TerminationMethod1, esSystemType.String); }
		}

		public esQueryItem TerminationMethod2
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.TerminationMethod2, esSystemType.String); }
		}

		public esQueryItem DetailSheet
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.DetailSheet, esSystemType.String); }
		}

		/// <summary>
		/// The byte-array columns use esSystemType.ByteArray, which matches the Byte[] entity
		/// properties.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.SColLineage, esSystemType.ByteArray); }
		}

		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.SGeneration, esSystemType.Int32); }
		}

		/// <summary>
		/// Typed as Guid, so filters on this column compare against Guid values, the same type the
		/// entity property SGUID uses.
		/// </summary>
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.SGUID, esSystemType.Guid); }
		}

		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, TblPinOutProfilesMetadata.ColumnNames.SLineage, esSystemType.ByteArray); }
		}
		
		#endregion
		
	}
}
