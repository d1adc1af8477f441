namespace RuntimeProtection
{
    /// <summary>
    /// Start-up hook of the string-hiding mechanism, called from Program's static constructor
    /// before anything else. The mechanism's heap is not in the repository and its table
    /// (StringProtection.StringTable) needs no set-up, so there is nothing to prepare.
    /// </summary>
    public static class Bootstrap
    {
        public static void Initialize()
        {
        }
    }
}
