using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCableConductorsQuery : esTblCableConductorsQuery
	{
		public TblCableConductorsQuery()
		{
		}

		/// <summary>
		/// Set an alias when this query takes part in a join, so its columns are qualified by that
		/// alias.
		/// </summary>
		public TblCableConductorsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
