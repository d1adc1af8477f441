/*
 * Defines the typed column handles used to build dynamic queries against ColorCodes. The abstract
 * query supplies metadata and one esQueryItem per column, and the concrete query adds a
 * constructor that takes a join alias.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esColorCodesQuery : esDynamicQuery
	{
		#region Private accessors

		override protected IMetadata Meta
		{
			get { return ColorCodesMetadata.Meta(); }
		}

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, naming the database column
		/// and its type.
		/// </summary>
		public esQueryItem ColorCodeGUID
		{
			get { return new esQueryItem(this, "ColorCodeGUID", esSystemType.Guid); }
		} 
        
		/// <summary>
		/// The property is spelled Ccid, but the column it targets is CCID.
		/// </summary>
		public esQueryItem Ccid
		{
			get { return new esQueryItem(this, "CCID", esSystemType.Int32); }
		} 
        
		public esQueryItem CCName
		{
			get { return new esQueryItem(this, "CCName", esSystemType.String); }
		} 
        
		public esQueryItem CCDescription
		{
			get { return new esQueryItem(this, "CCDescription", esSystemType.String); }
		} 
        
		public esQueryItem ConductorNumber
		{
			get { return new esQueryItem(this, "ConductorNumber", esSystemType.String); }
		} 
        
		public esQueryItem ColorCode
		{
			get { return new esQueryItem(this, "ColorCode", esSystemType.String); }
		} 
        
		public esQueryItem Notes
		{
			get { return new esQueryItem(this, "Notes", esSystemType.String); }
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
		
		#endregion
		
	}
	
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ColorCodesQuery : esColorCodesQuery
	{
		public ColorCodesQuery()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ColorCodesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	
}
