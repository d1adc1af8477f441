/*
 * Concrete LockSys query; the joinAlias constructor sets the alias this query uses when it takes
 * part in a join.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class LockSysQuery : esLockSysQuery
	{
		public LockSysQuery()
		{
		}

		public LockSysQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
