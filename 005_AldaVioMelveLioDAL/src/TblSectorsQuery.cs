/*
 * Query over the TblSectorsMetadata columns; the second constructor stores the given alias in
 * es.JoinAlias.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblSectorsQuery : esTblSectorsQuery
	{
		public TblSectorsQuery()
		{
		
		}
		
		public TblSectorsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
}
