/*
 * Declares an empty factory class with no members.
 */
namespace AldaVio.GlobalDataAccess
{
    public class DALCollectionGroupFactory
    {
    }
}
