/*
 * Abstract query base that exposes each signal-type column as an esQueryItem typed by
 * esSystemType, for building filters and selections. Its column metadata comes from
 * TblSignalTypeMetadata.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblSignalTypeQuery : esDynamicQuery
	{
		override protected IMetadata Meta { get { return TblSignalTypeMetadata.Meta();	} }
			
		#region Default Low-Level Methods
		#endregion
	
		#region esQueryItem Members

		public new esQueryItem Key
		{
			// Each getter builds a new item bound to this query on every read. The column string
			// here is lowercase "key" although the property is Key.
			get { return new esQueryItem(this, "key", esSystemType.Int32); }
		} 

		public new esQueryItem Type
		{
			get { return new esQueryItem(this, "Type", esSystemType.String); }
		} 

		public new esQueryItem Color
		{
			get { return new esQueryItem(this, "Color", esSystemType.String); }
		} 

		public new esQueryItem SignalType
		{
			get { return new esQueryItem(this, "SignalType", esSystemType.String); }
		} 

		public new esQueryItem CableManu
		{
			get { return new esQueryItem(this, "CableManu", esSystemType.String); }
		} 

		public new esQueryItem CableType
		{
			get { return new esQueryItem(this, "CableType", esSystemType.String); }
		} 

		public new esQueryItem CableNoPrefix
		{
			get { return new esQueryItem(this, "CableNoPrefix", esSystemType.String); }
		} 

		public new esQueryItem SGUID
		{
			// Properties prefixed with S map to columns prefixed with s_, for example SGUID to
			// s_GUID.
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 

		public new esQueryItem SColLineage
		{
			// Lineage columns are raw byte arrays, unlike the string columns above.
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 

		public new esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 

		public new esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		} 

		#endregion
		
	}
}
