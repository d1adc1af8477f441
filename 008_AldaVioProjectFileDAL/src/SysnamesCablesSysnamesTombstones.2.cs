using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'sysnames_cables_sysnames_tombstones' table
	/// </summary>

	[Serializable]
	public class SysnamesCablesSysnamesTombstones : esSysnamesCablesSysnamesTombstones
	{
		public SysnamesCablesSysnamesTombstones()
		{

		}	
		
		/// <summary>
		/// Wraps an existing row, so the entity reads and writes that row's values rather than
		/// starting empty.
		/// </summary>
		public SysnamesCablesSysnamesTombstones(DataRow row) : base(row)
		{
		
		}
	}
}
