namespace AldaVio
{
    /// <summary>
    /// Reads one field of a port tag value written as "name|conn|type", the form the other
    /// attribute readers of ports use (Utilities.DisplayedSystemPorts, Utilities).
    /// </summary>
    internal static class TagValueParser
    {
        internal enum TagField { Name = 0, Conn = 1, Type = 2 }

        /// <summary>
        /// The field of value, or an empty string when the value is null or has no such field.
        /// </summary>
        internal static string GetField(string value, TagField field)
        {
            if (value == null)
                return string.Empty;
            string[] fields = value.Split('|');
            return (int)field < fields.Length ? fields[(int)field] : string.Empty;
        }
    }
}
