namespace AldaVio.GridFormBase
{
    /// <summary>
    /// The grid forms' named message texts. The message table they were read from is not in the
    /// repository, so, like the other missing resources, every text is blank.
    /// </summary>
    internal static class XmlManager
    {
        internal static string GetByName(string name)
        {
            return string.Empty;
        }
    }
}
