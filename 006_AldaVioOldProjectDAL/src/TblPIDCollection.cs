using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblPIDCollection")]
	public partial class TblPIDCollection : esTblPIDCollection, IEnumerable<TblPID>
	{
		#region Convenience Methods
		/// <summary>
		/// Copies the items into a new List, which is a snapshot that isn't linked to the
		/// collection.
		/// </summary>
		public static implicit operator List<TblPID>(TblPIDCollection coll)
		{
			List<TblPID> list = new List<TblPID>();
			
			foreach (TblPID emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		#endregion		
	}
}
