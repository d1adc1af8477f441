/*
 * Declares the handler signature taking a sender and ProgressEventArgs.
 */
namespace AldaVio.BaseForms
{
	public delegate void ProgressHandler(object sender,
		ProgressEventArgs e);
}
