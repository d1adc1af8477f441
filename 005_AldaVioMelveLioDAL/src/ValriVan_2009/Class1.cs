/*
 * Holds one empty public class whose constructor does nothing.
 */
namespace ValriVan_2009
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
