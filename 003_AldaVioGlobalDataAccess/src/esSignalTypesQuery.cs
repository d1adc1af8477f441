/*
 * Base query for the SignalTypes table, with seventeen column accessors. Meta returns
 * SignalTypesMetadata.Meta(). Each property creates a new query item on every read, bound to this
 * query, a database column name and a system type, so no item is shared between uses.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esSignalTypesQuery : esDynamicQuery
	{		
		protected override IMetadata Meta
		{
			get { return SignalTypesMetadata.Meta(); }
		}

		#region QueryItem Properties
		public esQueryItem	SigGUID
		{
			get { return new esQueryItem(this, "SigGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// The property is Pk but the column is PK; the names differ only in case.
		/// </summary>
		public esQueryItem	Pk
		{
			get { return new esQueryItem(this, "PK", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Inside this class the name Type refers to this property, so the System.Type class has to
		/// be written with its full name here.
		/// </summary>
		public esQueryItem	Type
		{
			get { return new esQueryItem(this, "Type", esSystemType.String); }
		} 
		
		public esQueryItem	Color
		{
			get { return new esQueryItem(this, "Color", esSystemType.String); }
		} 
		
		public esQueryItem	LineType
		{
			get { return new esQueryItem(this, "LineType", esSystemType.String); }
		} 
		
		public esQueryItem	SignalType
		{
			get { return new esQueryItem(this, "SignalType", esSystemType.String); }
		} 
		
		public esQueryItem	OnLayer
		{
			get { return new esQueryItem(this, "OnLayer", esSystemType.String); }
		} 
		
		public esQueryItem	CableManu
		{
			get { return new esQueryItem(this, "CableManu", esSystemType.String); }
		} 
		
		public esQueryItem	CableType
		{
			get { return new esQueryItem(this, "CableType", esSystemType.String); }
		} 
		
		public esQueryItem	CableNoPrefix
		{
			get { return new esQueryItem(this, "CableNoPrefix", esSystemType.String); }
		} 
		
		/// <summary>
		/// CableNoRange is declared with the String system type, not a numeric one.
		/// </summary>
		public esQueryItem	CableNoRange
		{
			get { return new esQueryItem(this, "CableNoRange", esSystemType.String); }
		} 
		
		public esQueryItem	ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.Int32); }
		} 
		
		public esQueryItem	ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem	CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// MaxLength and MinLength are Int32 columns of the table.
		/// </summary>
		public esQueryItem	MaxLength
		{
			get { return new esQueryItem(this, "MaxLength", esSystemType.Int32); }
		} 
		
		public esQueryItem	MinLength
		{
			get { return new esQueryItem(this, "MinLength", esSystemType.Int32); }
		} 
		
		public esQueryItem	ConnectionName
		{
			get { return new esQueryItem(this, "ConnectionName", esSystemType.String); }
		} 
		
		#endregion

	}
}
