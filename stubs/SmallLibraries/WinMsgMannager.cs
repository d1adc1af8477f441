// Stand-in for the WinMsgMannager library: the message and caption names the main window uses
// (the exit command's name, the caption of the object bar). Only what the main program calls.
namespace WinMsgMannager
{
    public static class WinMsg
    {
        /// <summary>The name of the command that ends the program (Commands.Exit).</summary>
        public const string APP_Exit_NAME = "Exit";
        /// <summary>The head of the object caption, followed by the object's type.</summary>
        public const string OBJECTNAME = "Object: ";
    }

    public static class ObjectTypeString
    {
        public const string CommandWindow = "Command window";
    }
}
