using System.Drawing;
using System.Xml.Serialization;

namespace AldaVio.Plugins
{
    /// <summary>
    /// Where a plug-in's button goes in the main window.
    /// </summary>
    public enum ButtonSites
    {
        StandardToolStrips,
        ExtraToolStrips,
        PlantLoopMgrToolStrips,
        CustomToolStrips,
        EntityToolStrips,
        MainMenu
    }

    /// <summary>
    /// The description of one plug-in, read from its *.plugin.dll XML file by PluginSerializer: the
    /// assembly to load, the command it registers and the button that runs it.
    /// </summary>
    public class PluginInfo
    {
        public string Name { get; set; }
        /// <summary>
        /// The plug-in assembly, relative to the application folder.
        /// </summary>
        public string AssemblyNameAndPath { get; set; }
        /// <summary>
        /// The assembly's display name (set for plug-ins found by enumeration).
        /// </summary>
        public string AssemblyName { get; set; }
        /// <summary>
        /// The assembly the registered command is invoked in.
        /// </summary>
        public string Assembly { get; set; }
        /// <summary>
        /// The namespace-qualified class that holds the command's static method.
        /// </summary>
        public string Type { get; set; }
        public string StaticMethodName { get; set; }
        public string CommandLineLongName { get; set; }
        public string CommandLineShortName { get; set; }
        public string CommandLineAlt { get; set; }
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        /// <summary>
        /// Backslash-separated: the bar, then nested submenus.
        /// </summary>
        public string ButtonPath { get; set; }
        public ButtonSites ButtonSite { get; set; }
        /// <summary>
        /// Not part of the XML file; a loader may set it at run time.
        /// </summary>
        [XmlIgnore]
        public Bitmap ButtonBitmap { get; set; }
        public string DllLocation { get; set; }
        public string SolutionPath { get; set; }

        /// <summary>
        /// Two descriptors are one plug-in when they name the same class and static method (the
        /// command they register, as CommandInfo compares it), so a descriptor read again is found
        /// among the loaded plug-ins.
        /// </summary>
        public override bool Equals(object obj)
        {
            PluginInfo other = obj as PluginInfo;
            return other != null && Type == other.Type && StaticMethodName == other.StaticMethodName;
        }

        public override int GetHashCode()
        {
            return (Type + "." + StaticMethodName).GetHashCode();
        }
    }
}
