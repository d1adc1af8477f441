/*
 * Concrete, serializable query over the three columns that esCableNoFormatDetailTombstonesQuery
 * defines; it can be built standalone or under an alias.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;   




using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableNoFormatDetailTombstonesQuery : esCableNoFormatDetailTombstonesQuery
	{
		
		public CableNoFormatDetailTombstonesQuery()
		{

		}		
		
		public CableNoFormatDetailTombstonesQuery(string joinAlias)
		{
			// Setting the alias lets this query be referenced by that name when it takes part in a
			// join.
			this.es.JoinAlias = joinAlias;
		}		

	}
}
