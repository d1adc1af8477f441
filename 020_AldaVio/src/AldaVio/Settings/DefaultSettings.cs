/*
 * Builds default settings files, each as a DataTable of string columns written to XML together
 * with its schema. Application settings go to the application data directory and graphic settings
 * to the user data directory. The paper size, toolbar and plugin command tables go to a file name
 * the caller passes in, and those tables get columns but no rows. Graphic defaults are read from
 * the VectorDraw document held in a static component, so they match what a new document of that
 * component reports. Each method builds its own table, and the methods do not depend on one
 * another or on call order.
 */
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Components;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AldaVio.Translation;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace AldaVio.Settings
{
	internal static class DefaultSettings
	{
		/// <summary>
		/// A single component created when the class is first used; CreateGraphicSettings reads its
		/// palette and global render properties as the default values.
		/// </summary>
		private static vdDocumentComponent documentComponent = new vdDocumentComponent();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreateApplicationSettings()
		{
			string appPath=AldaVio.CommonPaths.Paths.GetAppDataDir();
			// The separator is joined between directory and file name by hand, so a path reads
			// directory, separator, file name, for example C:\Data plus Settings.xml giving
			// C:\Data\Settings.xml on Windows.
			string delim=System.IO.Path.DirectorySeparatorChar.ToString();
			// File names pass through xlate.TR with two null arguments, so the translated string
			// becomes part of each stored path.
			string generalSettingsFile=xlate.TR("Settings.xml",null,null);
			string globalSettingsFile=xlate.TR("GlobalSettings.xml",null,null);
			string groupsAndLayersFile=xlate.TR("Settings.xml",null,null);
			string mapDrawFile=xlate.TR("Settings.xml",null,null);
			string plotSettingsFile=xlate.TR("Settings.xml",null,null);
			string optionsFile=xlate.TR("Settings.xml",null,null);
			string drawingsFile=xlate.TR("Settings.xml",null,null);
			string valuesFile=xlate.TR("Settings.xml",null,null);
			DataTable dt;

			// Five columns: Group is the display label, Value and Default hold the setting text,
			// Description explains it, and Category sorts rows.
			dt=new DataTable("Settings");
			dt.Columns.Add("Group");
			dt.Columns.Add("Value");
			dt.Columns.Add("Default");
			dt.Columns.Add("Description");
			dt.Columns.Add("Category");

			// Value and Default get the same string, so a freshly written file holds the defaults
			// as its current values.
			dt.Rows.Add(new object[]{xlate.TR("General Settings"),appPath+delim+generalSettingsFile,appPath+delim+generalSettingsFile,xlate.TR("Applies to whole application."),xlate.TR("forms")});
			dt.Rows.Add(new object[]{xlate.TR("Global Settings"),appPath+delim+globalSettingsFile,appPath+delim+globalSettingsFile,xlate.TR("Applies to whole application."),xlate.TR("general")});

			//Groups And Layers
			dt.Rows.Add(new object[]{xlate.TR("Groups And Layers"),appPath+delim+groupsAndLayersFile,appPath+delim+groupsAndLayersFile,xlate.TR("Predefined Group And Layer names and types"),xlate.TR("user.")});

			//Plot Settings
			dt.Rows.Add(new object[]{xlate.TR("Plot Settings"),appPath+delim+plotSettingsFile,appPath+delim+plotSettingsFile,xlate.TR("Predefined plot parameters"),xlate.TR("user.")});

			//MapDraw Settings
			dt.Rows.Add(new object[]{xlate.TR("MapDraw Settings"),appPath+delim+mapDrawFile,appPath+delim+mapDrawFile,xlate.TR("Configuration of MapDraw plugin parameters for the whole application."),xlate.TR("plugins")});

			dt.Rows.Add(new object[]{xlate.TR("Options"),appPath+delim+optionsFile,appPath+delim+optionsFile,xlate.TR("Allow show all location property."),xlate.TR("general")});
			dt.Rows.Add(new object[]{xlate.TR("Options"),appPath+delim+drawingsFile,appPath+delim+drawingsFile,xlate.TR("Allow show all drawings."),xlate.TR("drawings")});
			// This row stores StringTable entry 46 in place of a path.
			dt.Rows.Add(new object[]{xlate.TR("Options"),StringProtection.StringTable.Get(46),StringProtection.StringTable.Get(46),xlate.TR("ColorTheme blue or color."),xlate.TR("general")});

			//Autocomplete project values
			dt.Rows.Add(new object[]{xlate.TR("Options"),appPath+delim+valuesFile,appPath+delim+valuesFile,xlate.TR("Enable project properties form to remember previous entered values."),xlate.TR("value")});

			// These two rows store the bare directory with no file name.
			dt.Rows.Add(new object[]{xlate.TR("Options"),appPath,appPath,xlate.TR("Enables mega project equipment import interface for EPlan."),xlate.TR("value")});
			dt.Rows.Add(new object[]{xlate.TR("Options"),appPath,appPath,xlate.TR("Application and project properties."),xlate.TR("general")});

			// WriteSchema puts the column definitions into the file, so reading it back restores
			// all five columns; the file name is the translated "Settings" plus ".xml".
			dt.WriteXml(appPath+delim+xlate.TR("Settings")+".xml",XmlWriteMode.WriteSchema);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreateGraphicSettings()
		{
			// The user data directory, not the application data directory used by
			// CreateApplicationSettings.
			string userPath=AldaVio.CommonPaths.Paths.GetUserDataDir();
			DataTable dt;
			StringBuilder sb;
			string delim=System.IO.Path.DirectorySeparatorChar.ToString();

			dt=new DataTable("Settings");
			dt.Columns.Add("Group");
			dt.Columns.Add("Value");
			dt.Columns.Add("Default");
			dt.Columns.Add("Description");
			dt.Columns.Add("Category");

			// Category holds fixed keys graphic_setting_1 to graphic_setting_10 that are not
			// translated, so they stay the same in every language while Group and Description
			// change.
			dt.Rows.Add(new object[]{xlate.TR("Graphic Settings"),"1","1",xlate.TR("Graphic option."),"graphic_setting_1"});
			// bool.ToString yields "True", so boolean settings are stored as that text.
			dt.Rows.Add(new object[]{xlate.TR("Use Osnap Grip as Cross Hair"),true.ToString(),true.ToString(),xlate.TR("Auto adjust the size of the cross hair on active Osnap (option NOT applicable when cross hair size is 100)."),"graphic_setting_2"});

			// BackgroundColor
			sb=new StringBuilder();
			// Colours are stored as decimal red, green and blue between # marks, with no alpha;
			// white 255,255,255 becomes "#255#255#255#".
			sb.Append("#");
			sb.Append(documentComponent.Document.Palette.Background.R.ToString());
			sb.Append("#");
			sb.Append(documentComponent.Document.Palette.Background.G.ToString());
			sb.Append("#");
			sb.Append(documentComponent.Document.Palette.Background.B.ToString());
			sb.Append("#");
			dt.Rows.Add(new object[]{xlate.TR("Background Color"),sb.ToString(),sb.ToString(),xlate.TR("Background color of the drawing views."),"graphic_setting_3"});

			// CrossSize
			dt.Rows.Add(new object[]{xlate.TR("Cross hair cursor size"),documentComponent.Document.GlobalRenderProperties.CrossSize.ToString(),documentComponent.Document.GlobalRenderProperties.CrossSize.ToString(),xlate.TR("Cross hair cursor size on all views."),"graphic_setting_4"});

			// GripSettings
			dt.Rows.Add(new object[]{xlate.TR("Grip Size"),documentComponent.Document.GlobalRenderProperties.GripSize.ToString(),documentComponent.Document.GlobalRenderProperties.GripSize.ToString(),xlate.TR("Grip size for active objects"),"graphic_setting_5"});

			// A new builder is needed here because appending to the previous one would put the
			// grip colour after the background colour text.
			sb=new StringBuilder();
			sb.Append("#");
			sb.Append(documentComponent.Document.GlobalRenderProperties.GripColor.R.ToString());
			sb.Append("#");
			sb.Append(documentComponent.Document.GlobalRenderProperties.GripColor.G.ToString());
			sb.Append("#");
			sb.Append(documentComponent.Document.GlobalRenderProperties.GripColor.B.ToString());
			sb.Append("#");
			dt.Rows.Add(new object[]{xlate.TR("Grip Color"),sb.ToString(),sb.ToString(),xlate.TR("Grip color for active objects"),"graphic_setting_6"});

			// PickSettings
			dt.Rows.Add(new object[]{xlate.TR("Pick Size"),documentComponent.Document.GlobalRenderProperties.PickSize.ToString(),documentComponent.Document.GlobalRenderProperties.PickSize.ToString(),xlate.TR("Automatic search pick size in pixels."),"graphic_setting_7"});

			// The flag is read from the document itself rather than from its render properties and
			// stored as "True" or "False".
			dt.Rows.Add(new object[]{xlate.TR("Disable Show Printer Paper"),documentComponent.Document.DisableShowPrinterPaper.ToString(),documentComponent.Document.DisableShowPrinterPaper.ToString(),xlate.TR("Hide the printer paper on the drawing views."),"graphic_setting_8"});
			dt.Rows.Add(new object[]{xlate.TR("Graphic Settings"),true.ToString(),true.ToString(),xlate.TR("Graphic option."),"graphic_setting_9"});

			// OsnapColor
			sb=new StringBuilder();
			sb.Append("#");
			sb.Append(documentComponent.Document.GlobalRenderProperties.OsnapColor.R.ToString());
			sb.Append("#");
			sb.Append(documentComponent.Document.GlobalRenderProperties.OsnapColor.G.ToString());
			sb.Append("#");
			sb.Append(documentComponent.Document.GlobalRenderProperties.OsnapColor.B.ToString());
			sb.Append("#");
			dt.Rows.Add(new object[]{xlate.TR("Osnap Color"),sb.ToString(),sb.ToString(),xlate.TR("Color of the object snap markers."),"graphic_setting_10"});

			// The file name is built the same way as the application file, but the file goes into
			// the user data directory.
			dt.WriteXml(userPath+delim+xlate.TR("Settings")+".xml",XmlWriteMode.WriteSchema);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreatePaperSizeSettings(string fileName)
		{
            // Paper size
			DataTable dt=new DataTable("Settings");
            // Only Group and Value columns and no rows, so the file holds the schema and an empty
            // table.
            dt.Columns.Add("Group");
            dt.Columns.Add("Value");
            dt.WriteXml(fileName, XmlWriteMode.WriteSchema);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreateMapDrawToolbarSettings(string fileName)
		{
            // MapDraw Toolbar
            DataTable dt = new DataTable("Settings");
            dt.Columns.Add("Group");
            dt.Columns.Add("Value");
            
			// fileName is used exactly as given, with no extension added.
			dt.WriteXml(fileName,XmlWriteMode.WriteSchema);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreatePluginsToolbarSettings(string fileName)
		{
            // Plugins Toolbar
			DataTable dt=new DataTable("Settings");
            dt.Columns.Add("Group");
            dt.Columns.Add("Value");

            // A null or empty name writes nothing and raises no error, leaving the table unused.
            if (!string.IsNullOrEmpty(fileName))
            {
                dt.WriteXml(fileName, XmlWriteMode.WriteSchema);
            }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreatePluginCommandSettings(string fileName)
		{
            // Plugins Toolbar
            DataTable dt = new DataTable("Settings");
            // Twelve columns describing plugin commands; the table has no rows, so only the schema
            // is written.
            dt.Columns.Add("Group");
            dt.Columns.Add("File");
            dt.Columns.Add("Name");
            dt.Columns.Add("Caption");
            dt.Columns.Add("String");
            dt.Columns.Add("Command");
            dt.Columns.Add("Image");
            dt.Columns.Add("Shortcut");
            dt.Columns.Add("Visible");
            dt.Columns.Add("Order");
            dt.Columns.Add("Value");
            dt.Columns.Add("Description");

            // ".xml" is appended here, unlike the other fileName methods, so a caller passing
            // "Plugins" gets "Plugins.xml", and one passing "Plugins.xml" gets "Plugins.xml.xml".
            dt.WriteXml(fileName + ".xml", XmlWriteMode.WriteSchema);
		}
	}
}
