/*
 * Declares part of an XtraForm-derived scripting window. The declarations cover a starter C#
 * script and its default file name, the DevExpress menu, toolbar, status, layout and list
 * controls, and the editor's per-instance state. No methods appear here, so these fields are state
 * shared by the members of the partial class's other parts.
 */
using System.Windows.Forms;
using System.IO;
using AldaVio.Interfaces;
using DevExpress.XtraBars;
using QWhale.Syntax;
using QWhale.Editor;

namespace AldaVio
{
	public partial class frmScripting : DevExpress.XtraEditors.XtraForm
	{
		#region Default Script Code
		/// <summary>
		/// Verbatim string used as starter source text. A line break follows the opening quote, so
		/// the text starts with an empty line. Its entry point is public static void Run(Workspace
		/// ws) inside public class Script, and the Workspace parameter has the same type as the
		/// workspace field.
		/// </summary>
		const string DefaultScriptCode = @"
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using AldaVio;
using AldaVio.Interfaces;

public class Script
{
	public static void Run(Workspace ws)
	{
		//do your stuff here

	}
}";
		#endregion

		#region Default Script File Name
		/// <summary>
		/// Default file name with a .cs extension, matching the C# text held in DefaultScriptCode.
		/// </summary>
		const string DefaultScriptFileName = "AldaVio Script.cs";
		#endregion

		#region Fields
		/// <summary>
		/// The bar manager owns the menu, toolbar and status items below. The sub fields are
		/// submenus, the btn fields are command buttons, and the si fields are static status-bar
		/// texts.
		/// </summary>
		private DevExpress.XtraBars.BarManager barManager1;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraBars.BarSubItem subFile;
		private DevExpress.XtraBars.BarSubItem subEdit;
		private DevExpress.XtraBars.BarSubItem subView;
		private DevExpress.XtraBars.BarButtonItem btnNew;
		private DevExpress.XtraBars.BarSubItem subHelp;
		private DevExpress.XtraBars.BarButtonItem btnOpen;
		private DevExpress.XtraBars.BarButtonItem btnSave;
		private DevExpress.XtraBars.BarButtonItem btnSaveAs;
		private DevExpress.XtraBars.BarButtonItem btnPrint;
		private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
		private DevExpress.XtraBars.BarButtonItem btnExit;
		private DevExpress.XtraBars.BarButtonItem btnUndo;
		private DevExpress.XtraBars.BarButtonItem btnRedo;
		private DevExpress.XtraBars.BarButtonItem btnCut;
		private DevExpress.XtraBars.BarButtonItem btnCopy;
		private DevExpress.XtraBars.BarButtonItem btnPaste;
		private DevExpress.XtraBars.BarButtonItem btnDelete;
		private DevExpress.XtraBars.BarButtonItem btnSelectAll;
		private DevExpress.XtraBars.BarButtonItem btnFind;
		private DevExpress.XtraBars.BarButtonItem btnReplace;
		private DevExpress.XtraBars.BarButtonItem btnGoTo;
		private DevExpress.XtraBars.BarButtonItem btnToggleBookmark;
		private DevExpress.XtraBars.BarButtonItem btnNextBookmark;
		private DevExpress.XtraBars.BarButtonItem btnPrevBookmark;
		private DevExpress.XtraBars.BarButtonItem btnClearBookmarks;
		private DevExpress.XtraBars.BarButtonItem btnOutlining;
		private DevExpress.XtraBars.BarButtonItem btnWordWrap;
		private DevExpress.XtraBars.BarButtonItem btnWhiteSpace;
		private DevExpress.XtraBars.BarButtonItem btnLineNumbers;
		private DevExpress.XtraBars.BarButtonItem btnSettings;
		private DevExpress.XtraBars.BarButtonItem btnAbout;
		private DevExpress.XtraBars.BarStaticItem siPosition;
		private DevExpress.XtraBars.BarStaticItem siModified;
		private DevExpress.XtraBars.BarStaticItem siStatus;
		
		private DevExpress.XtraBars.BarToolbarsListItem barToolbarsList;
		/// <summary>
		/// Main menu, standard toolbar and status bar; barScript and barScriptList are two more Bar
		/// fields declared further down.
		/// </summary>
		private DevExpress.XtraBars.Bar barMainMenu;
		private DevExpress.XtraBars.Bar barStandard;
		private DevExpress.XtraBars.Bar barStatus;
		private DevExpress.XtraBars.BarSubItem subScript;
		private DevExpress.XtraBars.BarButtonItem btnRun;
		private DevExpress.XtraBars.BarButtonItem btnCompile;
		private DevExpress.XtraBars.BarButtonItem btnStop;
		private DevExpress.XtraBars.BarButtonItem btnReferences;
		private DevExpress.XtraBars.BarButtonItem btnAddScript;
		private System.Windows.Forms.ImageList imageList2;
		private DevExpress.XtraBars.BarButtonItem btnIndent;
		private DevExpress.XtraBars.BarSubItem subTools;
		private DevExpress.XtraBars.BarButtonItem btnComment;
		private DevExpress.XtraBars.BarButtonItem btnUncomment;
		private DevExpress.XtraBars.BarButtonItem btnOutdent;
		private DevExpress.XtraBars.BarButtonItem btnFormat;
		private DevExpress.XtraBars.Bar barScript;
		private DevExpress.XtraBars.BarButtonItem btnDebug;
		/// <summary>
		/// Layout control with its root group, two layout items and a splitter item; lstScripts is
		/// a DevExpress list box control.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.ListBoxControl lstScripts;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		/// <summary>
		/// Windows Forms timer, which raises Tick on the UI thread, so its handler can touch
		/// controls without marshaling.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private DevExpress.XtraBars.Bar barScriptList;
		/// <summary>
		/// Script-list commands: new, open, remove, rename, refresh and run selected.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem btnScriptNew;
		private DevExpress.XtraBars.BarButtonItem btnScriptOpen;
		private DevExpress.XtraBars.BarButtonItem btnScriptRemove;
		private DevExpress.XtraBars.BarButtonItem btnScriptRename;
		private DevExpress.XtraBars.BarButtonItem btnScriptRefresh;
		private DevExpress.XtraBars.BarButtonItem btnScriptRunSelected;
		
		
		Workspace workspace;
		/// <summary>
		/// QWhale syntax settings object and its settings dialog, held as fields so they persist
		/// between calls on the form.
		/// </summary>
		QWhale.Editor.Dialogs.SyntaxSettings syntaxSettings;
		QWhale.Editor.Dialogs.DlgSyntaxSettings dlgSyntaxSettings;

		/// <summary>
		/// By C# field defaults, fileModified, isRunning and isLoading start as false, and fileName
		/// and oldCursor start as null until assigned.
		/// </summary>
		bool fileModified;
		bool isRunning;
		string fileName;
		Cursor oldCursor;
		bool isLoading;
		/// <summary>
		/// Backing value of Open: whether a script document is open in the editor.
		/// </summary>
		bool mOpen;
		#endregion
	}
}
