// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo): the served
// package (Microsoft.SqlServer.SqlManagementObjects) does not load under Mono. Plain: a SQL Server
// database here is the SQLite file <name>.db of the EntitySpaces stand-in, in the folder named by
// the appSettings key esSqlServerFolder or ES_SQLSERVER_FOLDER (default: SqlServer beside the
// program), so attaching a database file copies it there under that name (an existing one stays
// and the attach fails). Only what the main program calls.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void AttachDatabase(string name, StringCollection files)
        {
            string folder = ConfigurationManager.AppSettings["esSqlServerFolder"] ?? Environment.GetEnvironmentVariable("ES_SQLSERVER_FOLDER")
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer");
            Directory.CreateDirectory(folder);
            File.Copy(files[0], Path.Combine(folder, name + ".db"));
        }
    }
}
