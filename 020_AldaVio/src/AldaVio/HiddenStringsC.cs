namespace AldaVio
{
    /// <summary>
    /// The obfuscator's second hidden-string class (used by Commands.OpenDrawingDialog for the
    /// project's drawing folder names). Its strings are hidden like StringTable's but no id is
    /// known, so each method returns a marker naming the method and nothing more.
    /// </summary>
    internal static class ç
    {
        internal static string à() { return "str_c_a1"; }
        internal static string á() { return "str_c_a2"; }
    }
}
