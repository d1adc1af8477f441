// Application settings the drawing code reads (layer and attribute names of cables). Their
// settings file is not in the repository: each value is empty.
namespace AldaVio.Properties
{
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default => defaultInstance;

        public string SysNamesLayer => string.Empty;
        public string CableLayerName => string.Empty;
        public string CableInfoAuxTextLayerName => string.Empty;
        public string cab1atr => string.Empty;
        public string cab2atr => string.Empty;
        public string cab3atr => string.Empty;
        public string cab4atr => string.Empty;
        public string cab5atr => string.Empty;
        public string CableAtrDefText => string.Empty;
        public string ProjectCopyFileExt => string.Empty;
    }
}
