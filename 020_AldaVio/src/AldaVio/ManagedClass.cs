using System.Reflection;

namespace AldaVio
{
    /// <summary>
    /// The name the program's folders are kept under: the company of the program's assembly
    /// (empty when the assembly names none).
    /// </summary>
    public static class ManagedClass
    {
        public static string ManagedName()
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            return attributes.Length == 0 ? "" : ((AssemblyCompanyAttribute)attributes[0]).Company;
        }
    }
}
