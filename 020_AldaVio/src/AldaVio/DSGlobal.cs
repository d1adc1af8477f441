namespace AldaVio
{
    /// <summary>
    /// Design-time data source of the global library lists bound by frmIncomingSignalTypes
    /// (dSGlobalBindingSource, data member "SignalTypes").
    /// </summary>
    public class DSGlobal
    {
        public AldaVio.GlobalDataAccess.SignalTypesCollection SignalTypes { get; set; }
    }
}
