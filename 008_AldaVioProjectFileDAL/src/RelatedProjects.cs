/*
 * Defines the typed query for the RelatedProjects table as an abstract base with one column handle
 * per field and the table's metadata, plus a concrete class that callers create. Each column
 * property builds a new esQueryItem tied to this query, carrying the column name and its
 * EntitySpaces type, which the framework uses to build WHERE, SELECT or ORDER BY clauses. The
 * concrete class adds a constructor that sets a join alias, so the table can appear under its own
 * name in a joined query.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'RelatedProjects' table
	/// </summary>

	[Serializable]
	public abstract class esRelatedProjectsQuery : esDynamicQuery
	{
		/// <summary>
		/// Supplies table and column metadata from RelatedProjectsMetadata, which the query engine
		/// reads to map the column names used below.
		/// </summary>
		protected override IMetadata Meta { get { return RelatedProjectsMetadata.Meta(); } }

		public esQueryItem RelatedProjGUID
		{
			// A new item is created on every get, so two reads return separate objects bound to
			// the same column.
			get { return new esQueryItem(this, "RelatedProjGUID", esSystemType.Guid); }
		}

		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, "ProjectName", esSystemType.String); }
		}

		public esQueryItem ProjectDescription
		{
			get { return new esQueryItem(this, "ProjectDescription", esSystemType.String); }
		}

		public esQueryItem ProjectConnectionMode
		{
			get { return new esQueryItem(this, "ProjectConnectionMode", esSystemType.Boolean); }
		}

		public esQueryItem Path
		{
			get { return new esQueryItem(this, "Path", esSystemType.String); }
		}

		public esQueryItem ConnectionString
		{
			get { return new esQueryItem(this, "ConnectionString", esSystemType.String); }
		}

		public esQueryItem Host
		{
			get { return new esQueryItem(this, "Host", esSystemType.String); }
		}

		public esQueryItem User
		{
			get { return new esQueryItem(this, "User", esSystemType.String); }
		}

		public esQueryItem Password
		{
			get { return new esQueryItem(this, "Password", esSystemType.String); }
		}

		public esQueryItem ProjectLocatorFileXML
		{
			get { return new esQueryItem(this, "ProjectLocatorFileXML", esSystemType.String); }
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
	}


	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class RelatedProjectsQuery : esRelatedProjectsQuery
	{
		public RelatedProjectsQuery()
			: base()
		{
		}

		public RelatedProjectsQuery(string joinAlias)
		{
			// Sets the alias after the implicit parameterless base constructor has run; use this
			// overload when the table is joined so its columns are qualified by the alias.
			this.es.JoinAlias = joinAlias;
		}

	}
}
