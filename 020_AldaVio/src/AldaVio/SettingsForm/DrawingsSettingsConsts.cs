using System.Drawing;

namespace AldaVio.SettingsForm
{
    // Setting keys and helpers of the drawings settings panel (ucDrawingsSettings), declared nowhere in the
    // tree: written from their callers. Each key is stored under its own name.

    internal static class UserSettingsConsts
    {
        internal const string Z_SPACING = "Z_SPACING";
        internal const string ARROW_LEN = "ARROW_LEN";
        internal const string ARROW_COLOR = "ARROW_COLOR";
        internal const string RACE_WAY_TEXT = "RACE_WAY_TEXT";
        internal const string TEXT_COLOR = "TEXT_COLOR";
        internal const string TEXT_ROTATION = "TEXT_ROTATION";
        internal const string ARROW_ROTATION = "ARROW_ROTATION";
        internal const string AUTO_TEXT_ROTATION = "AUTO_TEXT_ROTATION";
        internal const string EQUAL_TEXT_ROTATION_ANGLE = "EQUAL_TEXT_ROTATION_ANGLE";
        internal const string ARROW_SIZE = "ARROW_SIZE";
        internal const string ARROW_SIZE_UNIT = "ARROW_SIZE_UNIT";
        internal const string ARROW_BLOCK_COUNTER = "ARROW_BLOCK_COUNTER";
        internal const string AUTO_JUMP_ALTERNATIVE_VALUES_INNER = "AUTO_JUMP_ALTERNATIVE_VALUES_INNER";
        internal const string MCAD_VERSION_NO = "MCAD_VERSION_NO";
        internal const string BIND_WIRE_INFO = "BIND_WIRE_INFO";
    }

    internal static class ApplicationSettingsConsts
    {
        internal const string DELETION_UNDO_BUFFER_SIZE = "DELETION_UNDO_BUFFER_SIZE";
    }

    /// <summary>Editor options stored as user drawing settings under their names.</summary>
    public enum EditorProperties
    {
        SelectionTransparencyEnabled,
        PickboxColor,
        ShowDesignNodeNames,
        MouseWheelZoomScale
    }

    /// <summary>Design-node options stored as project settings under their names.</summary>
    public enum LONodeTypeSetting
    {
        IsDesignNodeAutoInsertionEnabled,
        DesignNodeBlock,
        DesignNodeMaxAutoInsertionCount
    }

    /// <summary>Typed reads of the stored application settings the panel shows.</summary>
    internal static class SettingUtil
    {
        internal static string Application_LONodeDesignNodeAutoInsertionRotation
        {
            get { return SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "LONodeDesignNodeAutoInsertionRotation", "0"); }
        }
    }

    /// <summary>Colour as hex RRGGBB (the callers put "#" in front).</summary>
    internal static class ColorConverter
    {
        internal static string GetColor(Color color)
        {
            return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }

    /// <summary>Colour as its HTML text (name or #RRGGBB), read back with ColorTranslator.FromHtml.</summary>
    internal static class AldaVioColors
    {
        internal static string ConvertColorToString(Color color)
        {
            return ColorTranslator.ToHtml(color);
        }
    }
}
