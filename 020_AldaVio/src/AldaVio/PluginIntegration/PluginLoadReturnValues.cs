namespace AldaVio.PluginIntegration
{
	using System.Windows.Forms;

	
	public enum PluginLoadReturnValues
	{		
		/// <summary>
		/// Everything went fine. Plugin menus and tool bars will appear.
		/// </summary>
		Loaded,
		/// <summary>
		/// Something went wrong
		/// </summary>
		Failed,
		/// <summary>
		/// The user doesn't have permissions to run this particular interface
		/// </summary>
		NotPermittedToRun,
		/// <summary>
		/// Separate from Failed, so callers can tell the load-failure cases apart.
		/// </summary>
		NoMethod
	}
	//PluginLoadReturnValues

}
