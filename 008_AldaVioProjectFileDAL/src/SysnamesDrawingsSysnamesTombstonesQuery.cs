/*
 * Concrete query for the SysnamesDrawingsSysnamesTombstones table that adds only constructors to
 * esSysnamesDrawingsSysnamesTombstonesQuery; the second constructor sets a join alias for use when
 * the table takes part in a join.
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
	/// Encapsulates the 'SysnamesDrawingsSysnamesTombstones' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysnamesDrawingsSysnamesTombstonesQuery : esSysnamesDrawingsSysnamesTombstonesQuery
	{
		#region Constructors (2) 

		public SysnamesDrawingsSysnamesTombstonesQuery()
			: base()
		{
		}

		public SysnamesDrawingsSysnamesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		#endregion 
	}
}
