/*
 * Builds dynamic queries over the PermissionValueEnumsTombstones table. The abstract base ties
 * each query to that table's metadata and returns a new typed query item for a column on every
 * property read, the key and deleted-key columns as Guid and the date as DateTime. The concrete
 * class adds the constructors.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'PermissionValueEnumsTombstones' table
	/// </summary>

	[Serializable]
	abstract public class esPermissionValueEnumsTombstonesQuery : esDynamicQuery
	{
		#region Default
		protected override IMetadata Meta
		{
			get { return PermissionValueEnumsTombstonesMetadata.Meta(); }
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
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PermissionValueEnumsTombstonesQuery : esPermissionValueEnumsTombstonesQuery
	{
		public PermissionValueEnumsTombstonesQuery()
		{

		}	
	
		/// <summary>
		/// The alias names this query's table when the query takes part in a join with other
		/// queries.
		/// </summary>
		public PermissionValueEnumsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	
	}

}
