/*
 * Typed query for the SysnamesDrawingsSysnames table, which links a system name to a drawing
 * through DrawingID and SysNameID and also holds their names, a figure handle, an entity type and
 * a drawing path. Each column property returns an esQueryItem carrying the column name and its
 * EntitySpaces type. Metadata comes from SysnamesDrawingsSysnamesMetadata, and the concrete class
 * adds an optional join alias.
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
	/// Encapsulates the 'SysnamesDrawingsSysnames' table
	/// </summary>

	[Serializable]
	public abstract class esSysnamesDrawingsSysnamesQuery : esDynamicQuery
	{
		protected override IMetadata Meta { get { return SysnamesDrawingsSysnamesMetadata.Meta(); } }

		public esQueryItem SysDrawSysGUID
		{
			get { return new esQueryItem(this, "SysDrawSysGUID", esSystemType.Guid); }
		}

		public esQueryItem FigureHandle
		{
			get { return new esQueryItem(this, "FigureHandle", esSystemType.String); }
		}

		public esQueryItem DrawingID
		{
			get { return new esQueryItem(this, "DrawingID", esSystemType.Guid); }
		}

		public esQueryItem SysNameID
		{
			get { return new esQueryItem(this, "SysNameID", esSystemType.Guid); }
		}

		public esQueryItem SysName
		{
			get { return new esQueryItem(this, "SysName", esSystemType.String); }
		}

		public esQueryItem DrawingName
		{
			get { return new esQueryItem(this, "DrawingName", esSystemType.String); }
		}

		public esQueryItem EntityType
		{
			get { return new esQueryItem(this, "EntityType", esSystemType.String); }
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


		public esQueryItem SysNameDrawingGUID
		{
			// Unlike the other GUID-named columns here, this one is typed as a string, so
			// comparisons against it take string values rather than Guid values.
			get { return new esQueryItem(this, "SysNameDrawingGUID", esSystemType.String); }
		}

		public esQueryItem DrawingPath
		{
			get { return new esQueryItem(this, "DrawingPath", esSystemType.String); }
		}
	}


	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysnamesDrawingsSysnamesQuery : esSysnamesDrawingsSysnamesQuery
	{
		public SysnamesDrawingsSysnamesQuery()
			: base()
		{
		}

		public SysnamesDrawingsSysnamesQuery(string joinAlias)
		{
			// Sets the alias after the implicit base() call; the alias tells this table's columns
			// apart when the table appears in a join.
			this.es.JoinAlias = joinAlias;
		}

	}
}
