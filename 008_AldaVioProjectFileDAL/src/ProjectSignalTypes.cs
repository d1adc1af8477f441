using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.ProjectFile.DAL
{
	public partial class ProjectSignalTypes : esProjectSignalTypes
	{
		/// <summary>
		/// Both constructors defer to the base entity; the row form wraps a loaded data row so the
		/// collection can build entities from query results.
		/// </summary>
		public ProjectSignalTypes() : base() {}
		public ProjectSignalTypes(DataRow row) : base(row) {}
	}
	
}
