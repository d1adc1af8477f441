using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Column names are passed as literals and must match the table's columns exactly; a property
	/// name may differ from its column, as SColLineage maps to s_ColLineage. Each access builds a
	/// new item.
	/// </summary>
	[Serializable]
	abstract public class esTblCableConductorsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblCableConductorsMetadata.Meta(); }
		}

		/// <summary>
		/// PtoPID and CableID are Int32, so conditions on them compare as numbers; the descriptive
		/// columns that follow are strings.
		/// </summary>
		public esQueryItem PtoPID
		{
			get { return new esQueryItem(this, "PtoPID", esSystemType.Int32); }
		}

		public esQueryItem CableID
		{
			get { return new esQueryItem(this, "CableID", esSystemType.Int32); }
		}

		/// <summary>
		/// Conn, Pin, Function, JumperedTo and TerminationMethod each exist once for side 1 and
		/// once for side 2.
		/// </summary>
		public esQueryItem Conn1
		{
			get { return new esQueryItem(this, "Conn1", esSystemType.String); }
		}

		public esQueryItem Pin1
		{
			get { return new esQueryItem(this, "Pin1", esSystemType.String); }
		}

		public esQueryItem Function1
		{
			get { return new esQueryItem(this, "Function1", esSystemType.String); }
		}

		public esQueryItem Conn2
		{
			get { return new esQueryItem(this, "Conn2", esSystemType.String); }
		}

		public esQueryItem Pin2
		{
			get { return new esQueryItem(this, "Pin2", esSystemType.String); }
		}

		public esQueryItem Function2
		{
			get { return new esQueryItem(this, "Function2", esSystemType.String); }
		}

		public esQueryItem CableManu
		{
			get { return new esQueryItem(this, "CableManu", esSystemType.String); }
		}

		public esQueryItem CablePN
		{
			get { return new esQueryItem(this, "CablePN", esSystemType.String); }
		}

		public esQueryItem Conductor
		{
			get { return new esQueryItem(this, "Conductor", esSystemType.String); }
		}

		public esQueryItem ColorCode
		{
			get { return new esQueryItem(this, "ColorCode", esSystemType.String); }
		}

		/// <summary>
		/// PairNumber and Gauge are strings, so comparisons and ordering on them are textual: "10"
		/// sorts before "9".
		/// </summary>
		public esQueryItem PairNumber
		{
			get { return new esQueryItem(this, "PairNumber", esSystemType.String); }
		}

		public esQueryItem PairColorCode
		{
			get { return new esQueryItem(this, "PairColorCode", esSystemType.String); }
		}

		public esQueryItem Gauge
		{
			get { return new esQueryItem(this, "Gauge", esSystemType.String); }
		}

		public esQueryItem Notes
		{
			get { return new esQueryItem(this, "Notes", esSystemType.String); }
		}

		public esQueryItem Conn1JumperedTo
		{
			get { return new esQueryItem(this, "Conn1JumperedTo", esSystemType.String); }
		}

		public esQueryItem Conn2JumperedTo
		{
			get { return new esQueryItem(this, "Conn2JumperedTo", esSystemType.String); }
		}

		public esQueryItem TerminationMethod1
		{
			get { return new esQueryItem(this, "TerminationMethod1", esSystemType.String); }
		}

		public esQueryItem TerminationMethod2
		{
			get { return new esQueryItem(this, "TerminationMethod2", esSystemType.String); }
		}

		public esQueryItem DetailSheet
		{
			get { return new esQueryItem(this, "DetailSheet", esSystemType.String); }
		}

		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, "CreatedBy", esSystemType.String); }
		}

		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String); }
		}

		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		}

		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		}

		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		}

		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		}

		/// <summary>
		/// The s_ columns keep their underscore in the column name while the property drops it;
		/// s_ColLineage and s_Lineage are byte arrays, s_Generation is Int32 and s_GUID is a Guid.
		/// </summary>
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
	}
}
