/*
 * Typed query for the RelatedProjectsSettingsTombstones table, with column handles for an id, the
 * deleted row's key and the deletion date, and metadata from
 * RelatedProjectsSettingsTombstonesMetadata; the concrete subclass can take a join alias.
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
	/// Encapsulates the 'RelatedProjectsSettingsTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esRelatedProjectsSettingsTombstonesQuery : esDynamicQuery
	{
		protected override IMetadata Meta { get { return RelatedProjectsSettingsTombstonesMetadata.Meta(); } }

		public esQueryItem Id
		{
			// The property is named Id but the column string is "ID"; the query refers to this
			// string, not to the property name.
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
	public class RelatedProjectsSettingsTombstonesQuery : esRelatedProjectsSettingsTombstonesQuery
	{
		public RelatedProjectsSettingsTombstonesQuery()
			: base()
		{
		}

		public RelatedProjectsSettingsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	}
}
