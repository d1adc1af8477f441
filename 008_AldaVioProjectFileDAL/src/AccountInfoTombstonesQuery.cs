/*
 * Builds typed column references for dynamic queries against the account tombstone table, with the
 * table layout taken from AccountInfoTombstonesMetadata. Each property returns a new esQueryItem
 * that pairs a column name with its type, and callers combine these into Where conditions.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esAccountInfoTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return AccountInfoTombstonesMetadata.Meta(); }
		}	
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		}
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		}
		
	}
}





namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class AccountInfoTombstonesQuery : esAccountInfoTombstonesQuery
	{
		public AccountInfoTombstonesQuery()
		{

		}	
		
		/// <summary>
		/// The alias names this query when it is joined with another query.
		/// </summary>
		public AccountInfoTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}		
		
	}
}
