/*
 * Holds two process-wide static connection strings, both set to empty in the static constructor
 * until assigned elsewhere.
 */
namespace AldaVio.DAL
{
    class GBaseDAL
    {
        public static string ServerConnectionString;
        public static string ConnectionString;

        static GBaseDAL()
        {
            ServerConnectionString = string.Empty;
            ConnectionString = string.Empty;
        }
    }
}
