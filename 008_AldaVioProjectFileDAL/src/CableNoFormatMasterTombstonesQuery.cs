/*
 * Concrete query over CableNoFormatMasterTombstones rows. The joinAlias constructor sets the alias
 * this query takes when it is joined into another query.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableNoFormatMasterTombstonesQuery : esCableNoFormatMasterTombstonesQuery
	{
		#region Constructors
		public CableNoFormatMasterTombstonesQuery() : base()
		{
		}
		
		public CableNoFormatMasterTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		#endregion
	}
}
