/*
 * Static helpers, each taking its inputs as object, casting them to one concrete type (tree-list
 * event arguments, EntitySpaces entities and collections, strings, file paths, WinForms and
 * DevExpress editors) and forwarding to a single member or library call. They hold no state and do
 * not depend on each other, so they can be called in any order. A wrong argument type makes the
 * cast throw InvalidCastException. A null reference cast succeeds, and the member access on it
 * then throws NullReferenceException, except where a static library method accepts null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraTreeList.Nodes;
using EntitySpaces.Core;
using AldaVio.ProjectFile;
using EntitySpaces.Interfaces;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// this is the user control for the Project Explorer docking window
    /// </summary>
    public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        internal static bool UsesFileBasedDatabase(object b) => ((ProjectFileFunctions.ProjectLocatorFile)b).UseFileBasedDatabase;
        internal static object GetNode(object b) => ((DevExpress.XtraTreeList.NodeEventArgs)b).Node;
        internal static object GetExtraInfo(object b) => ((CommandInfo)b).ExtraInfo;
        /// <summary>
        /// The second argument must be a string. A null still casts, and the lookup decides what
        /// happens with it.
        /// </summary>
        internal static object GetDrawingFromFilePath(object b, object c) => ((DrawingsCollection)b).GetFromFilePath((string)c);
        internal static object GetCellValue(object b) => ((DevExpress.XtraTreeList.CellValueChangedEventArgs)b).Value;
        /// <summary>
        /// Each occurrence is replaced in turn. For example, ("a_b_c", "_", "-") gives "a-b-c".
        /// Passing null or empty for the text to find makes string.Replace throw.
        /// </summary>
        internal static object ReplaceText(object b, object c, object e) => ((string)b).Replace((string)c, (string)e);
        internal static object GetCellColumn(object b) => ((DevExpress.XtraTreeList.CellEventArgs)b).Column;
        internal static object GetFieldName(object b) => ((TreeListColumn)b).FieldName;
        internal static void MoveFile(object b, object c) => System.IO.File.Move((string)b, (string)c);
        internal static void RejectEntityChanges(object b) => ((esEntity)b).RejectChanges();
        internal static object GetEntityCollection(object b) => ((esEntity)b).Collection;
        internal static void SaveCollection(object b) => ((esEntityCollection)b).Save();
        /// <summary>
        /// The owner is cast to IWin32Window, so a Form or Control works as the parent window. Only
        /// the message, caption and buttons are forwarded; no icon is set.
        /// </summary>
        internal static DialogResult ShowXtraMessage(object b, object c, object e, MessageBoxButtons f) => DevExpress.XtraEditors.XtraMessageBox.Show((System.Windows.Forms.IWin32Window)b, (string)c, (string)e, f);
        internal static object ReReferencePointers(object b, object c, object e) => ((Utilities)b).ReReferencePointersInAllDrawings((string)c, (string)e);
        /// <summary>
        /// Null casts to string without error, so both null and "" return true here rather than
        /// throwing.
        /// </summary>
        internal static bool IsNullOrEmpty(object b) => string.IsNullOrEmpty((string)b);
        internal static void SetStatusBarText(object b, object c) => ((Commands)b).SetStatusBarText((string)c);
        internal static object GetCurrentProjectConnection(object b) => ((Workspace)b).CurrentProjectConnection;
        internal static object GetCablesQuery(object b) => ((CablesCollection)b).Query;
        /// <summary>
        /// Returns -1 when the text is absent. For example, ("Plant\\A.vsd", "\\") gives 5.
        /// </summary>
        internal static int LastIndexOfText(object b, object c) => ((string)b).LastIndexOf((string)c);
        /// <summary>
        /// The two ints are a start index and a length, not an end index. For example,
        /// ("Plant\\A.vsd", 0, 5) gives "Plant". A range past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringOf(object b, int c, int e) => ((string)b).Substring(c, e);
        internal static object GetExceptionMessage(object b) => ((Exception)b).Message;
        internal static object GetGenericEventValue(object b) => ((AldaVio.Delegates.WCGenericEventArgs)b).Value;
        /// <summary>
        /// Takes the handle as a struct, so unlike the other helpers no cast is involved.
        /// </summary>
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle b) => System.Type.GetTypeFromHandle(b);
        internal static void SetDragEffect(object b, DragDropEffects c) => ((System.Windows.Forms.DragEventArgs)b).Effect = c;
        internal static object GetDragData(object b) => ((System.Windows.Forms.DragEventArgs)b).Data;
        /// <summary>
        /// DragEventArgs reports X and Y in screen coordinates. Convert them with the tree's
        /// PointToClient before hit-testing nodes.
        /// </summary>
        internal static int GetDragX(object b) => ((System.Windows.Forms.DragEventArgs)b).X;
        internal static int GetDragY(object b) => ((System.Windows.Forms.DragEventArgs)b).Y;
        internal static object FindDrawingByPrimaryKey(object b, System.Guid c) => ((DrawingsCollection)b).FindByPrimaryKey(c);
        internal static void EndEntityEdit(object b) => ((esEntity)b).EndEdit();
        internal static void SetNodeValue(object b, object c, object e) => ((TreeListNode)b).SetValue(c, e);
        internal static void RefreshControl(object b) => ((System.Windows.Forms.Control)b).Refresh();
        internal static DialogResult ShowMessage(object b) => System.Windows.Forms.MessageBox.Show((string)b);
        internal static object GetFocusedNode(object b) => ((DevExpress.XtraTreeList.TreeList)b).FocusedNode;
        internal static bool DirectoryExists(object b) => System.IO.Directory.Exists((string)b);
        /// <summary>
        /// Creates any missing parent folders and returns the DirectoryInfo. It raises no error
        /// when the folder already exists.
        /// </summary>
        internal static object CreateDirectory(object b) => System.IO.Directory.CreateDirectory((string)b);
        internal static void SetFocusedNode(object b, object c) => ((DevExpress.XtraTreeList.TreeList)b).FocusedNode = (TreeListNode)c;
        internal static bool ContainsText(object b, object c) => ((string)b).Contains((string)c);
        /// <summary>
        /// string.Concat treats null pieces as empty. For example, ("C:\\p", null, ".vsd") gives
        /// "C:\\p.vsd".
        /// </summary>
        internal static object ConcatStrings(object b, object c, object e) => string.Concat((string)b, (string)c, (string)e);
        /// <summary>
        /// Works for both FileInfo and DirectoryInfo. A DirectoryInfo that still has contents makes
        /// Delete throw IOException.
        /// </summary>
        internal static void DeleteFileSystemInfo(object b) => ((FileSystemInfo)b).Delete();
        internal static void RemoveNode(object b, object c) => ((DevExpress.XtraTreeList.Nodes.TreeListNodes)b).Remove((TreeListNode)c);
        internal static void SetItemEnabled(object b, bool c) => ((ToolStripItem)b).Enabled = c;
        internal static void SetCancel(object b, bool c) => ((CancelEventArgs)b).Cancel = c;
        internal static object GetMethodName(object b) => ((CommandInfo)b).MethodName;
        /// <summary>
        /// Uses the string == operator, an ordinal value comparison. It is case-sensitive, and two
        /// nulls count as equal.
        /// </summary>
        internal static bool StringsEqual(object b, object c) => (string) b == (string) c;
        internal static void ShowTreeEditor(object b) => ((DevExpress.XtraTreeList.TreeList)b).ShowEditor();
        internal static object GetComboItems(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)b).Items;
        internal static void ClearCollection(object b) => ((System.Collections.CollectionBase)b).Clear();
        internal static object GetMruPath(object b) => ((MRUItem)b).Path;
        /// <summary>
        /// Returns false rather than throwing for a null, empty or malformed path, and also when
        /// the path names a folder.
        /// </summary>
        internal static bool FileExists(object b) => System.IO.File.Exists((string)b);
        internal static object GetMruName(object b) => ((MRUItem)b).Name;
        /// <summary>
        /// Returns the position at which the item was added to the editor's item list.
        /// </summary>
        internal static int AddComboItem(object b, object c) => ((DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection)b).Add((DevExpress.XtraEditors.Controls.ImageComboBoxItem)c);
        internal static object GetEditValue(object b) => ((BaseEdit)b).EditValue;
        internal static void ExecuteCommand(object b, object c) => ((AldaVio.Commands)b).CommandExecute((string)c);
        internal static object GetPressedButton(object b) => ((DevExpress.XtraEditors.Controls.ButtonPressedEventArgs)b).Button;
        /// <summary>
        /// The second argument must be an MRUItem[] array. A List of items fails the cast.
        /// </summary>
        internal static void SetStartUpMruItems(object b, object c) => ((AldaVio.frmStartUp)b).DynamicRecentFiles((AldaVio.MRUItem[])c);
        /// <summary>
        /// Unlike ConcatStrings, each argument is turned into text with ToString, so numbers or
        /// Guids can be joined directly. Nulls become empty.
        /// </summary>
        internal static object ConcatObjects(object b, object c, object e) => string.Concat(b, c, e);
        internal static object GetConnectionName(object b) => ((esConnectionElement)b).Name;
        internal static void SetCheckedOutBy(object b, object c) => ((esDrawings)b).CheckedOutBy = (string)c;
        /// <summary>
        /// Shows the message with no owner window and no caption.
        /// </summary>
        internal static DialogResult ShowXtraMessageText(object b) => DevExpress.XtraEditors.XtraMessageBox.Show((string)b);
        internal static object GetComboItemValue(object b) => ((DevExpress.XtraEditors.Controls.ComboBoxItem)b).Value;
        /// <summary>
        /// Setting -1 clears the selection. A value outside the item range makes the editor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object b, int c) => ((ComboBoxEdit)b).SelectedIndex = c;
        internal static int GetCollectionCount(object b) => ((System.Collections.CollectionBase)b).Count;
        internal static void SetNodeExpanded(object b, bool c) => ((DevExpress.XtraTreeList.Nodes.TreeListNode)b).Expanded = c;
        /// <summary>
        /// Marks the spin event as handled so the editor does not also apply its own increment.
        /// </summary>
        internal static void SetSpinHandled(object b, bool c) => ((DevExpress.XtraEditors.Controls.SpinEventArgs)b).Handled = c;
    }
}
