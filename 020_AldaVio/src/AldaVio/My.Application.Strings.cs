// The "My.Application.Strings" helper that XDataFunctions calls and that stands nowhere in the tree:
// SYSVAR resolves a system variable to the extended-property name stored on drawing figures. The
// names are the variable names themselves.
namespace My
{
    internal static class Application
    {
        internal static class Strings
        {
            internal static string SYSVAR(string name, ref uint errStatus)
            {
                errStatus = 0;
                return name;
            }
        }
    }
}
