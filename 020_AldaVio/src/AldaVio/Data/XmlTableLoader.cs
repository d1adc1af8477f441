using System.Data;
using System.Runtime.CompilerServices;
using System.Xml;

namespace AldaVio.Data
{
	internal class XmlTableLoader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable LoadTable(string path)
		{
			// Each call reads into a new DataSet, so no tables carry over between loads.
			DataSet dataSet = new DataSet();
			ReadXml(dataSet, path);
			// The table at index 5 (the sixth) is returned; a file yielding fewer than six tables
			// makes the indexer throw.
			return (DataTable)GetTable(GetTables(dataSet), 5);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlTableLoader()
		{
			// Only constructing an instance runs the startup step; the static LoadTable never
			// does.
			RunStartup();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static XmlReadMode ReadXml(object dataSet, object path)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			// Any DOCTYPE in the input makes reading throw an XmlException, and the null resolver
			// keeps external resources from being fetched.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			// Disposing the reader closes the file once ReadXml returns.
			using (XmlReader reader = XmlReader.Create((string)path, settings))
			{
				return ((DataSet)dataSet).ReadXml(reader);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTables(object dataSet)
		{
			return ((DataSet)dataSet).Tables;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable(object tables, int index)
		{
			return ((DataTableCollection)tables)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			RuntimeProtection.Bootstrap.Initialize();
		}
	}
}
