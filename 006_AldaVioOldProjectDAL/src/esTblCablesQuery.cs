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
	/// Each property builds a new item on every access. The literal is the column name and may
	/// differ in case or spelling from the property, so keep it exactly as written.
	/// </summary>
	[Serializable]
	abstract public class esTblCablesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblCablesMetadata.Meta(); }
		}

		public esQueryItem CableTypeManu
		{
			get { return new esQueryItem(this, "CableTypeManu", esSystemType.String); }
		}

		public esQueryItem CableType
		{
			get { return new esQueryItem(this, "CableType", esSystemType.String); }
		}

		/// <summary>
		/// CableID is Int32, so conditions on it compare as numbers, unlike the cable number parts
		/// around it, which are strings.
		/// </summary>
		public esQueryItem CableID
		{
			get { return new esQueryItem(this, "CableID", esSystemType.Int32); }
		}

		public esQueryItem CableNoPrefix
		{
			get { return new esQueryItem(this, "CableNoPrefix", esSystemType.String); }
		}

		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, "CableNo", esSystemType.String); }
		}

		public esQueryItem CableNoSuffix
		{
			get { return new esQueryItem(this, "CableNoSuffix", esSystemType.String); }
		}

		public esQueryItem SRCSys
		{
			get { return new esQueryItem(this, "SRCSys", esSystemType.String); }
		}

		public esQueryItem DestSys
		{
			get { return new esQueryItem(this, "DestSys", esSystemType.String); }
		}

		public esQueryItem SRCPin
		{
			get { return new esQueryItem(this, "SRCPin", esSystemType.String); }
		}

		public esQueryItem DestPin
		{
			get { return new esQueryItem(this, "DestPin", esSystemType.String); }
		}

		public esQueryItem SRCLoc
		{
			get { return new esQueryItem(this, "SRCLoc", esSystemType.String); }
		}

		public esQueryItem DestLoc
		{
			get { return new esQueryItem(this, "DestLoc", esSystemType.String); }
		}

		public esQueryItem SRCConn
		{
			get { return new esQueryItem(this, "SRCConn", esSystemType.String); }
		}

		public esQueryItem DestConn
		{
			get { return new esQueryItem(this, "DestConn", esSystemType.String); }
		}

		/// <summary>
		/// Property and column differ in case here: INTEGRATOR maps to iNTEGRATOR and Sheet to
		/// SHEET.
		/// </summary>
		public esQueryItem INTEGRATOR
		{
			get { return new esQueryItem(this, "iNTEGRATOR", esSystemType.String); }
		}

		public esQueryItem Sheet
		{
			get { return new esQueryItem(this, "SHEET", esSystemType.String); }
		}

		public esQueryItem SRCAlias
		{
			get { return new esQueryItem(this, "SRCAlias", esSystemType.String); }
		}

		public esQueryItem DSTAlias
		{
			get { return new esQueryItem(this, "DSTAlias", esSystemType.String); }
		}

		/// <summary>
		/// Available, MultiCore and AvailableCores are Boolean, so conditions compare them with
		/// true or false, not with text.
		/// </summary>
		public esQueryItem Available
		{
			get { return new esQueryItem(this, "Available", esSystemType.Boolean); }
		}

		public esQueryItem SignalType
		{
			get { return new esQueryItem(this, "SignalType", esSystemType.String); }
		}

		/// <summary>
		/// Length is Int32 and compares numerically, unlike the string-typed pin and location
		/// columns.
		/// </summary>
		public esQueryItem Length
		{
			get { return new esQueryItem(this, "Length", esSystemType.Int32); }
		}

		public esQueryItem ReplacedBY
		{
			get { return new esQueryItem(this, "ReplacedBY", esSystemType.String); }
		}

		public esQueryItem MultiCore
		{
			get { return new esQueryItem(this, "MultiCore", esSystemType.Boolean); }
		}

		public esQueryItem AvailableCores
		{
			get { return new esQueryItem(this, "AvailableCores", esSystemType.Boolean); }
		}

		/// <summary>
		/// DateOriginated and DateModified are DateTime, so conditions on them take DateTime
		/// values.
		/// </summary>
		public esQueryItem DateOriginated
		{
			get { return new esQueryItem(this, "DateOriginated", esSystemType.DateTime); }
		}

		public esQueryItem DateModified
		{
			get { return new esQueryItem(this, "DateModified", esSystemType.DateTime); }
		}

		public esQueryItem ProjectRevision
		{
			get { return new esQueryItem(this, "ProjectRevision", esSystemType.String); }
		}

		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, "CreatedBy", esSystemType.String); }
		}

		/// <summary>
		/// The s_ columns keep their underscore in the column name while the property drops it;
		/// s_ColLineage and s_Lineage are byte arrays, s_Generation is Int32 and s_GUID is a Guid.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		}

		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		}

		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		}

		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		}

		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		}

		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		}

		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		}

		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		}

		public esQueryItem NamedPath
		{
			get { return new esQueryItem(this, "NamedPath", esSystemType.String); }
		}

		/// <summary>
		/// The Ckt columns, CktID included, are strings, so their ordering is textual: "10" sorts
		/// before "9".
		/// </summary>
		public esQueryItem CktNo
		{
			get { return new esQueryItem(this, "CktNo", esSystemType.String); }
		}

		public esQueryItem CktSrc
		{
			get { return new esQueryItem(this, "CktSrc", esSystemType.String); }
		}

		public esQueryItem CktDst
		{
			get { return new esQueryItem(this, "CktDst", esSystemType.String); }
		}

		public esQueryItem CktID
		{
			get { return new esQueryItem(this, "CktID", esSystemType.String); }
		}
	}
}
