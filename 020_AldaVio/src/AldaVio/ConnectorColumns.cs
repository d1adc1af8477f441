namespace AldaVio
{
    /// <summary>
    /// Field names of the predefined connectors grid (frmConnectorsGrid): the key columns it hides
    /// and the pin-out column whose edits reload the pin choices.
    /// </summary>
    internal static class ConnectorColumns
    {
        internal static class FN
        {
            internal const string Conn = GlobalDataAccess.ConnectorsMetadata.PropertyNames.ConnectorGUID;
            internal const string OnlyPins = GlobalDataAccess.ConnectorsMetadata.PropertyNames.PrimaryKey;
            internal const string PinConfig = GlobalDataAccess.ConnectorsMetadata.PropertyNames.DefaultPinOut;
        }
    }
}
