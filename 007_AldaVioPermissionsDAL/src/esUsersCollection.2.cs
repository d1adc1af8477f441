using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esUsersCollection : esEntityCollection
	{
		#region Query Logic
		protected void InitQuery(esUsersQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// The query takes the collection's connection, so a load uses the same database as the
			// collection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		#region QueryLoaded

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Always reports success; an empty table just leaves the collection empty.
			bool retVal = true;
			this.PopulateCollection(table);
			return retVal;
		}
		#endregion
		#endregion
	}
}
