/*
 * Defines the query type for the tombstone columns. Each convenience property builds a new
 * esQueryItem naming a column and its type. Callers combine these items into conditions such as
 * query.Id == id.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;	
	
	[Serializable]
	abstract public class esNamedPathsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return NamedPathsTombstonesMetadata.Meta();
			}
		}
		

		#region Convenience Properties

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
		
		#endregion

		protected esNamedPathsTombstonesQuery()
		{
		}
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]		
	public class NamedPathsTombstonesQuery : esNamedPathsTombstonesQuery
	{
		public NamedPathsTombstonesQuery()
		{

		}		
		
		/// <summary>
		/// Stores the alias on es.JoinAlias, for use when this query takes part in a join.
		/// </summary>
		public NamedPathsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
