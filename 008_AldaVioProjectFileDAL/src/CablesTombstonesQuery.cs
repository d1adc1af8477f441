/*
 * Builds queries over the CablesTombstones table: each property returns a new esQueryItem that
 * pairs one column name with its type, for use in conditions such as DeletedPK == key, and Meta
 * supplies the table metadata the query runs against.
 */
#region Using directives

using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	public abstract class esCablesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return CablesTombstonesMetadata.Meta(); }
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



	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CablesTombstonesQuery : esCablesTombstonesQuery
	{
		public CablesTombstonesQuery() {}
		/// <summary>
		/// The alias keeps this query's columns apart from another query's when the two are joined.
		/// </summary>
		public CablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
