namespace AldaVio.Registration
{
    /// <summary>
    /// The key checks CheckKey and GetRemainingDays forward to. Their logic is not in the tree; they
    /// refuse: no key is valid and no days remain, so nothing here grants a licence.
    /// </summary>
    internal partial class RegistrationForm
    {
        internal static bool ValidateKey(object key) => false;

        internal static int ComputeRemainingDays() => 0;
    }
}
