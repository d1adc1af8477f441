using AldaVio.Interfaces;


namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
    }
}
