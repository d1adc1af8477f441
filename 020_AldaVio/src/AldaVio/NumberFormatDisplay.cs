namespace AldaVio
{
    /// <summary>
    /// How numbers are shown; stored by name under AppSetting.NumberFormatDisplay.
    /// </summary>
    public enum NumberFormatDisplay
    {
        DashZero,
        Dashes,
        UserDefined
    }
}
