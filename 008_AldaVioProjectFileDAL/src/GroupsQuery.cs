/*
 * A typed query for Groups. Each column property returns a query item bound to this query, the
 * column name and its system type. Meta supplies the shared Groups metadata. The second
 * constructor sets a join alias for when this query takes part in a join.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]	
	public class GroupsQuery : esGroupsQuery
	{
		public GroupsQuery()
		{

		}
	
		public GroupsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	
	[Serializable]
	abstract public class esGroupsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}	
	
		#region QueryItems
	
		public esQueryItem GroupGUID
		{
			// A new item is created on each access, and every item refers back to this query.
			get { return new esQueryItem(this, GroupsMetadata.ColumnNames.GroupGUID, esSystemType.Guid); }
		}
		
		public esQueryItem Name
		{
			get { return new esQueryItem(this, GroupsMetadata.ColumnNames.Name, esSystemType.String); }
		}
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, GroupsMetadata.ColumnNames.Description, esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, GroupsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, GroupsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, GroupsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		
		#endregion
		
	}
}
