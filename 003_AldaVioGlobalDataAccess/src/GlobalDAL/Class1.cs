/*
 * Declares an empty public class whose constructor does nothing.
 */
namespace GlobalDAL
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
