/*
 * Declares an empty public class with no members.
 */
namespace GlobalEquipmentImporter
{
    public class EquipmentImporterPlaceholder
    {
    }
}
