/*
 * Declares the handler signature for events that pass QueryPanelsEventArgs to subscribers.
 */
namespace AldaVio.SettingsForm
{
	public delegate void QueryPanelsDelegate(object sender, QueryPanelsEventArgs e);
}
