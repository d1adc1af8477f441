/*
 * Callback contract with one parameterless method and no return value.
 */
namespace AldaVio.Interfaces
{
    public interface IGlobalDrawingSettingsChanged
    {
        void SettingsChanged();
    }
}
