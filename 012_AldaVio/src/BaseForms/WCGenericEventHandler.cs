/*
 * Declares the handler signature taking a sender and WCGenericEventArgs.
 */
using AldaVio.Delegates;

namespace AldaVio.BaseForms
{
	public delegate void WCGenericEventHandler(object sender,
		WCGenericEventArgs e);
}
