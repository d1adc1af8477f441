/*
 * Holds one command's display names, shortcut and the assembly, class and method that run it, and
 * reports per-field errors through IDataErrorInfo. Errors live in a table keyed by three field
 * names, which every constructor but the parameterless one creates; SetColumnError writes it, and
 * the indexer reads it through GetColumnError. Equality uses only the class and method names,
 * ignoring case.
 */
using System;
using System.Collections;
using System.ComponentModel;
//-----
namespace AldaVio
{
	public class CommandInfo : IDataErrorInfo
	{
		#region Constructors
		/// <summary>
		/// Fields come in a fixed order: long name, alternate name, shortcut, assembly,
		/// namespace-and-class, method. The string needs at least six comma-separated parts or
		/// indexing throws, and extra parts are ignored, so no field may contain a comma.
		/// </summary>
		public CommandInfo(string CommaDelimetedStringToParse)
		{
			//----
			string[] ResultsArray = CommaDelimetedStringToParse.Split(',');
			//----
			CommandLongName = ResultsArray[ 0 ];
			CommandAlt      = ResultsArray[ 1 ];
			ShortCut        = ResultsArray[ 2 ];
			Assembly        = ResultsArray[ 3 ];
			NameSpaceAndClass = ResultsArray[ 4 ];
			MethodName      = ResultsArray[ 5 ];
			//----
			CreateErrorHashtable();
		}

		/// <summary>
		/// Leaves the assembly, class, alternate name and shortcut null; Equals treats a null class
		/// name as empty.
		/// </summary>
		public CommandInfo(string methodName, string commandLongName)
		{
			//----
			MethodName = methodName;
			CommandLongName = commandLongName;
			//----
			CreateErrorHashtable();
		}

		//This constructor is used when you want to invoke a method with an argument, without method overloading
		public CommandInfo(string methodName, string commandLongName, object[] args)
		{
			//----
			MethodName = methodName;
			CommandLongName = commandLongName;
			Args = args;
			//----
			CreateErrorHashtable();
		}

		/// <summary>
		/// Creates no error table, so SetColumnError ignores every call and GetColumnError returns
		/// an empty string.
		/// </summary>
		public CommandInfo()
		{
		}
		#endregion
		//------------------------------------------------------------------------
		#region Handling error strings
		//----
		Hashtable ColumnNamesAndErrorsTable;
		//----
		void CreateErrorHashtable()
		{
			// Only these three keys can hold errors; SetColumnError ignores any other column name.
			ColumnNamesAndErrorsTable = new Hashtable();
			ColumnNamesAndErrorsTable.Add("CommandLongName", "");
			ColumnNamesAndErrorsTable.Add("CommandAlt", "");
			ColumnNamesAndErrorsTable.Add("ShortCut", "");
		}

		public override bool Equals(object obj)
		{
			//----
			CommandInfo CompareToCommandInfo = null;
			//----
			if (obj == null)
				return false;
			else
				CompareToCommandInfo = (CommandInfo)obj;
			//----
			string compareToString;
			// Joins class name and method name on each side, with null as empty, and compares them
			// lowercased, so "Ns.Cls" plus "Run" equals "ns.cls" plus "RUN".
			if (CompareToCommandInfo.NameSpaceAndClass == null)
				compareToString = "";
			else
				compareToString = CompareToCommandInfo.NameSpaceAndClass;
			//----
			string parseString = (NameSpaceAndClass == null ? "" : NameSpaceAndClass) + (MethodName == null ? "" : MethodName);
			//----
			string useThisString = compareToString + (CompareToCommandInfo.MethodName == null ? "" : CompareToCommandInfo.MethodName);
			//----
			if (parseString.ToLower() == useThisString.ToLower())
				return true;
			//----
			return false;
		}

		/// <summary>
		/// Returns the long name, which is null after the parameterless constructor.
		/// </summary>
		public override string ToString()
		{
			//----
			return CommandLongName;
		}
		//------------------------------------------------------------------------
		public void SetColumnError (string columnName, string error)
		{
			//----
			if (ColumnNamesAndErrorsTable == null) return;
			//----
			if (ColumnNamesAndErrorsTable.ContainsKey(columnName) == false) return;
			//----
			if (((string)ColumnNamesAndErrorsTable[columnName]) == error) return;
			//----
			ColumnNamesAndErrorsTable[columnName] = error;
		}
		//------------------------------------------------------------------------
		public string GetColumnError(string columnName)
		{
			//----
			if (ColumnNamesAndErrorsTable == null) return ("");
			//----
			if (ColumnNamesAndErrorsTable.ContainsKey(columnName)) return ((string)ColumnNamesAndErrorsTable[columnName]);
			//----
			return (""); //no error
		}
		//------------------------------------------------------------------------
		internal string ErrorString { get; set; }
		//------------------------------------------------------------------------
		public string Error { get { return ErrorString; } }

		/// <summary>
		/// Returns an empty string for any column with no stored error, which IDataErrorInfo treats
		/// as valid.
		/// </summary>
		public string this[string columnName] { get { return GetColumnError(columnName); } }
		//------------------------------------------------------------------------
		public void ClearErrors()
		{
			//----
			SetColumnError("CommandLongName", ""); //Clear error
			//----
			SetColumnError("CommandAlt", ""); //Clear error
			//----
			SetColumnError("ShortCut", ""); //Clear error
			//----
			ErrorString = "";
		}
		#endregion
		//------------------------------------------------------------------------
		#region Properties
		public string CommandLongName { get; set; }

		public string CommandAlt { get; set; }

		public string ShortCut { get; set; }

		/// <summary>
		/// Arguments for the invoked method; only the three-argument constructor sets them,
		/// otherwise they stay null.
		/// </summary>
		public object[] Args { get; set; }

		public string Assembly { get; set; }

		/// <summary>
		/// Together with MethodName, the only input to Equals.
		/// </summary>
		public string NameSpaceAndClass { get; set; }

		public string MethodName { get; set; }

		public object ExtraInfo { get; set; }

		public string Category { get; set; }

		public string Help { get; set; }
		#endregion
	}
}
