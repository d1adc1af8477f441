/*
 * Converts between full paths and paths holding a %...% support-path variable, using
 * Paths.GetSupportPath to resolve the variable.
 */
using System;
using AldaVio;
using AldaVio.CommonPaths;

namespace AldaVio.Equipment_Library
{
	public class EquipmentLibraryHelpers
    {
        Workspace m_Workspace = null;
        public EquipmentLibraryHelpers(Workspace ws) { m_Workspace = ws; }

        public string FullPathFromSupportPath(string pathWithSupportVar)
        {
            try
            {
                // The variable runs from the first '%' to the last; with no '%' Substring throws
                // and the path, a full one already, is returned unchanged.
                int pos = pathWithSupportVar.IndexOf('%');
                int lastPos = pathWithSupportVar.LastIndexOf('%');

                // For "%LIB%\a.oet", pos is 0 and lastPos is 4, so the variable is "%LIB%" (length
                // 5).
                string supportPathVar = pathWithSupportVar.Substring(pos, lastPos - pos + 1);
                string spath = Paths.GetSupportPath(supportPathVar);
                return pathWithSupportVar.Replace(supportPathVar, spath);
            }
            catch { }
            return pathWithSupportVar;			
		}

		public string ConvertFullPathToSupportPath(string fullPath, string supportPathVar)
		{
            string wcDir = Paths.GetSupportPath(supportPathVar);
            
			if(String.IsNullOrEmpty(wcDir) == true)
				return null;

			// Both sides are lowercased so the match ignores case, and the returned path is
			// therefore lowercase apart from the variable.
			string newPath = fullPath.ToLower().Replace(wcDir.ToLower(), supportPathVar);

            return newPath;
		}
    }
}
