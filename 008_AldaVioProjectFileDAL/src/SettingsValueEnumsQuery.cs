/*
 * Builds dynamic queries over the SettingsValueEnums table. The abstract base binds each query to
 * that table's metadata and hands out a new typed query item for a column on every property read,
 * with Guid keys, a string value and DateTime stamps. The concrete class supplies the
 * constructors, one of which sets a join alias for joins.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SettingsValueEnums' table
	/// </summary>

	[Serializable]
	abstract public class esSettingsValueEnumsQuery : esDynamicQuery
	{
		#region Default
		protected override IMetadata Meta
		{
			get { return SettingsValueEnumsMetadata.Meta(); }
		}

		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		public esQueryItem ValueEnum
		{
			get { return new esQueryItem(this, "ValueEnum", esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SettingsValueEnumsQuery : esSettingsValueEnumsQuery
	{
		public SettingsValueEnumsQuery()
		{

		}	
	
		/// <summary>
		/// The alias names this query's table when it is joined with other queries.
		/// </summary>
		public SettingsValueEnumsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	
	}

}
