/*
 * Lets internal types receive a single true-or-false state-change notification.
 */
namespace EditorNotifications
{
	internal interface IStateChangeNotifiable
	{		void NotifStateChanged(bool flag);
	}
}
