using System;
using System.Windows.Forms;

namespace DataBuilder
{
	static class Program
	{
		/// <summary>
		/// The main entry point. A file named on the command line is opened at once: a .vsql3 script in
		/// the SQL window, anything else as a database.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(args.Length > 0 ? new MainForm(args[0]) : new MainForm());
		}
	}
}
