namespace AldaVio.SettingsForm
{
	public interface ISettingsControlPanel
	{		/// <summary>
		/// Save the settings on the form to the xml file.
		/// </summary>
		void SaveSettings(Workspace ws);
		/// <summary>
		/// Get settings from the xml file
		/// </summary>
		void GetSettings(Workspace ws);
		/// <summary>
		/// Each panel receives the workspace whose settings it reads, writes or resets.
		/// </summary>
		void RestoreDefaults(Workspace ws);
	}
}
