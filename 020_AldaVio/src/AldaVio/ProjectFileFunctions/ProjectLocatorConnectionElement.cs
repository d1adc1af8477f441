/*
 * Bundles a project locator file with an EntitySpaces connection element so the two travel as one
 * value.
 */
using EntitySpaces.Loader;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFileFunctions
{
    public class ProjectLocatorConnectionElement
    {

        public ProjectLocatorFile Plf;
        public esConnectionElement ConnectionElement;

        /// <summary>
        /// Stores both arguments as given, without copying them or checking either for null.
        /// </summary>
        public ProjectLocatorConnectionElement(ProjectLocatorFile plf, esConnectionElement conn)
        {
            Plf = plf;
            ConnectionElement = conn;
        }
    }
}
