/*
 * Defines a typed query over cable-type records. esCableTypesQuery exposes one property per
 * column, and each builds an esQueryItem bound to this query with the column's name and
 * esSystemType. Its Meta property supplies the metadata returned by CableTypesMetadata.Meta().
 * CableTypesQuery is the concrete class callers create, with or without a join alias, and its
 * items are then used to build conditions.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Abstract base that holds the column items; every getter below returns a new esQueryItem on
	/// each access, so no item is cached or shared between calls.
	/// </summary>
	[Serializable]
	abstract public class esCableTypesQuery : esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return CableTypesMetadata.Meta(); }
		}
			
		public esQueryItem CableTypeGUID
		{
			get { return new esQueryItem(this, "CableTypeGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// The Int32 CableTypeID sits beside CableTypeGUID, which is typed Guid; the esSystemType
		/// passed here decides how each item is typed.
		/// </summary>
		public esQueryItem CableTypeID
		{
			get { return new esQueryItem(this, "CableTypeID", esSystemType.Int32); }
		} 
		
		public esQueryItem ManufacturerID
		{
			get { return new esQueryItem(this, "ManufacturerID", esSystemType.String); }
		} 
		
		public esQueryItem CableType
		{
			get { return new esQueryItem(this, "CableType", esSystemType.String); }
		} 
		
		public esQueryItem CableDescription
		{
			get { return new esQueryItem(this, "CableDescription", esSystemType.String); }
		} 
		
		public esQueryItem CableMultiCore
		{
			get { return new esQueryItem(this, "CableMultiCore", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Typed as String, as are all the other Cable columns from here down except CableCost1 and
		/// CableCost2, which use Double.
		/// </summary>
		public esQueryItem CableCoreNumber
		{
			get { return new esQueryItem(this, "CableCoreNumber", esSystemType.String); }
		} 
		
		public esQueryItem CableCoreScheme
		{
			get { return new esQueryItem(this, "CableCoreScheme", esSystemType.String); }
		} 
		
		public esQueryItem CableRating
		{
			get { return new esQueryItem(this, "CableRating", esSystemType.String); }
		} 
		
		public esQueryItem CableConductors
		{
			get { return new esQueryItem(this, "CableConductors", esSystemType.String); }
		} 
		
		public esQueryItem CableStandardLen
		{
			get { return new esQueryItem(this, "CableStandardLen", esSystemType.String); }
		} 
		
		public esQueryItem CableWeight
		{
			get { return new esQueryItem(this, "CableWeight", esSystemType.String); }
		} 
		
		public esQueryItem CableOD
		{
			get { return new esQueryItem(this, "CableOD", esSystemType.String); }
		} 
		
		public esQueryItem CableCharZ
		{
			get { return new esQueryItem(this, "CableCharZ", esSystemType.String); }
		} 
		
		public esQueryItem CableGuage
		{
			get { return new esQueryItem(this, "CableGuage", esSystemType.String); }
		} 
		
		public esQueryItem CableVendor1
		{
			get { return new esQueryItem(this, "CableVendor1", esSystemType.String); }
		} 
		
		public esQueryItem CableVendor2
		{
			get { return new esQueryItem(this, "CableVendor2", esSystemType.String); }
		} 
		
		public esQueryItem CableCost1
		{
			get { return new esQueryItem(this, "CableCost1", esSystemType.Double); }
		} 
		
		public esQueryItem CableCost2
		{
			get { return new esQueryItem(this, "CableCost2", esSystemType.Double); }
		} 
		
		public esQueryItem CableShielding
		{
			get { return new esQueryItem(this, "CableShielding", esSystemType.String); }
		} 
		
		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.Int32); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
	}
	
	
	/// <summary>
	/// Concrete query type; a debugger displays it as LastQuery followed by the value of
	/// es.LastQuery.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableTypesQuery : esCableTypesQuery
	{
		public CableTypesQuery() {}
		/// <summary>
		/// Stores joinAlias in es.JoinAlias; the parameterless constructor leaves that setting as
		/// the base class has it.
		/// </summary>
		public CableTypesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
