namespace AldaVio
{
    /// <summary>
    /// One item placed on a chassis; Utilities keeps a list of them (XOnChassisItems).
    /// </summary>
    public class XInformation
    {
    }
}
