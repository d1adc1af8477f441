namespace KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF
{
    using System;

    /// <summary>
    /// Type lookup by metadata token, used by the proxy methods of the obfuscated classes.
    /// </summary>
    internal static class DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD
    {
        /// <summary>
        /// The handle of the type with this metadata token in this program's module.
        /// </summary>
        internal static RuntimeTypeHandle e53w34m968awCm9P85taUZe(int token)
        {
            return typeof(DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD).Module.ResolveType(token).TypeHandle;
        }
    }
}
