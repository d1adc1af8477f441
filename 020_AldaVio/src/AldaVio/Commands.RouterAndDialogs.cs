/*
 * Routes commands to static methods run through CommandInvoker, and opens the drawing and data
 * dialogs those commands use. The string overloads look up a CommandInfo in the workspace's
 * command collection and raise commandRouterError when none is found. The CommandInfo-only
 * overload either runs the command on the active drawing directly or picks arguments for the main
 * overload. The main overload checks permission, raises the cancelable before-execute event,
 * handles three commands itself, reports the route, records LastCommand and invokes. The dialog
 * helpers first require an active drawing, while the three grid helpers open MDI children without
 * that check.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraBars;

using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Geometry;

using QWhale.Editor;
using QWhale.Syntax;
using QWhale.Common;

using AldaVio.Delegates;
using OfflineInstaller;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;

namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// Main router: the result comes from CommandInvoker, except for permission denial (false)
        /// and the cancelled or built-in cases (true), which return before anything is invoked.
        /// </summary>
        public bool CommandRouter(
            CommandInfo ci,
            params object[] xtraParams)
        {
            string routeText = null;
            PermissionsValues permValue;
            string cmdName;

            // Only AllowNone blocks the command; any other permission value lets it go on to the
            // before-execute event.
            permValue = GetPermission(ci, this.activeWorkspace.DataAccess.PermsCollection, true, this.activeWorkspace);
            if (permValue == PermissionsValues.AllowNone)
                return false;

            // The event can be cancelled and the command text goes in Value; a handler that sets
            // Cancel stops execution, yet the router still returns true, so callers see a
            // cancelled command as handled.
            WCGenericEventArgs eaBefore = new WCGenericEventArgs();
            eaBefore.Cancelable = true;
            eaBefore.Tag = ci;
            eaBefore.Value = ci.ToString();
            OnBeforeCommandExecute(eaBefore);
            if (eaBefore.Cancel) return true;

            // Only the command side is lowercased before being compared with the table strings, so
            // a command matches whatever the case of its long name.
            cmdName = ci.CommandLongName.ToLower();
            if (cmdName == StringProtection.StringTable.Get(137100))
            {
                this.activeWorkspace.OpenProject();
                return true;
            }
            else if (cmdName == StringProtection.StringTable.Get(137118))
            {
                ((frmMain)this.activeWorkspace.MainForm).TheProjectExplorer.CloseProject(true);
                return true;
            }
            else if (cmdName == StringProtection.StringTable.Get(137146))
            {
                // This command is reported as handled without doing anything; like the two above
                // it skips the route message and does not update LastCommand.
                return true;
            }

            if (this.message != null)
            {
                // With two or more arguments the second one is named in the route text.
                if (ci.Args == null || ci.Args.Length < 2)
                {
                    routeText = ci.CommandLongName;
                }
                else
                {
                    // Only Args[1] appears in the text; for Args {a, b, c} the route text is built
                    // from the long name and b alone.
                    routeText = string.Format(StringProtection.StringTable.Get(137156), ci.CommandLongName, ci.Args[1].ToString());
                }
                this.message.Invoke(this,
                    new WCGenericEventArgs("Route", routeText));
            }

            // LastCommand is set before invocation, so it is recorded even when the invoked method
            // fails or returns false.
            this.activeWorkspace.LastCommand = ci;
            return CommandInvoker.InvokeCommand(
                ci.Assembly, ci.NameSpaceAndClass, ci.MethodName,
                InvokeMode.Static,
                xtraParams);
        }

        /// <summary>
        /// Exact lookup through the collection indexer; a found command goes through the
        /// CommandInfo-only overload, so its arguments come from ci.Args or the workspace.
        /// </summary>
        public bool CommandRouter(string CommandName)
        {
            CommandInfo ci = this.activeWorkspace.Commands[CommandName];
            if (ci != null) return CommandRouter(ci);
            if (this.commandRouterError != null)
            {
                commandRouterError.Invoke(this, new WCGenericEventArgs("ActionName", CommandName));
            }
            return false;
        }

        /// <summary>
        /// Lookup also accepts shortcuts, and xtraParams go straight to the main router, so neither
        /// ci.Args nor the assembly-substring branch applies here.
        /// </summary>
        public bool CommandRouter(string CommandName, params object[] xtraParams)
        {
            CommandInfo ci = this.activeWorkspace.Commands.GetCommandInfoByNameOrShortCut(CommandName);
            if (ci != null) return CommandRouter(ci, xtraParams);
            if (commandRouterError != null)
            {
                commandRouterError(this, new WCGenericEventArgs("ActionName", CommandName));
            }
            return false;
        }

        /// <summary>
        /// Entry point for a bare CommandInfo. A null command returns false. Commands whose
        /// assembly name contains the resource substring get the active drawing as their only
        /// argument; all others go through the main router with either the workspace or the
        /// command's own Args.
        /// </summary>
        public bool CommandRouter(CommandInfo ci)
        {
            PermissionsValues permValue;

            if (ci == null) return false;

            // This path never reaches the main router, so it repeats the permission check but
            // raises no before-execute event and does no built-in command matching.
            if (!string.IsNullOrEmpty(ci.Assembly)
                && ci.Assembly.ToLower().Contains(StringProtection.StringTable.Get(137316)))
            {
                permValue = GetPermission(ci, this.activeWorkspace.DataAccess.PermsCollection, true, this.activeWorkspace);

                if (permValue == PermissionsValues.AllowNone)
                    return false;

                if (message != null)
                {
                    message.Invoke(this,
                        new WCGenericEventArgs("Route", ci.CommandLongName));
                }

                // LastCommand is recorded before the drawing check, so it changes even when the
                // command is refused for lack of an active drawing.
                this.activeWorkspace.LastCommand = ci;
                if (!IsActiveDrawing(this.activeWorkspace, true)) return false;
                return CommandInvoker.InvokeCommand(
                    ci.Assembly, ci.NameSpaceAndClass, ci.MethodName,
                    InvokeMode.Static,
                    new object[] { this.activeWorkspace.ActiveDrawing });
            }

            // With no Args the workspace becomes the sole argument of the invoked method.
            if (ci.Args == null)
            {
                return CommandRouter(ci, new object[] { this.activeWorkspace });
            }
            else
            {
                return CommandRouter(ci, ci.Args);
            }
        }

        /// <summary>
        /// A drawing counts as active only if one is set and the form found from its action control
        /// is not disposed.
        /// </summary>
        public static bool IsActiveDrawing(Workspace ws, bool showWarning)
        {
            if (ws.ActiveDrawing == null)
            {
                if (showWarning)
                {
                    ws.MainForm.Alert(AldaVio.Translation.xlate.TR("No Active Drawing!"));
                }
                return false;
            }
            frmDraw frm = (frmDraw)ws.ActiveDrawing.ActionControl.FindForm();
            // The alert for a disposed form is shown whatever showWarning says; only the
            // null-drawing alert depends on it.
            if (frm.IsDisposed)
            {
                ws.MainForm.Alert(AldaVio.Translation.xlate.TR("No Active Drawing!"));
                return false;
            }
            return true;
        }

        public static bool IsActiveProject(Workspace ws, bool showWarning)
        {
            // A project counts as loaded whenever CurrentProjectLocation is non-null; its contents
            // are not checked.
            if (ws.CurrentProjectLocation != null)
                return true;
            if (showWarning)
            {
                ws.MainForm.Alert(AldaVio.Translation.xlate.TR("No Project loaded!"));
            }
            return false;
        }

        public static void ShowLayersDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            workSpace.ActiveDrawing.CommandAction.LayerControl();
        }

        public static void ShowLayOutsDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            // The using block disposes the layouts form once the modal dialog closes.
            using (AldaVio.Forms.frmLayouts LayoutsFrm = new AldaVio.Forms.frmLayouts(workSpace))
            {
                LayoutsFrm.ShowDialog();
            }
        }

        public static void ShowTextStylesDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            VectorDraw.Professional.Dialogs.frmTextStyle.Show(workSpace.ActiveDrawing);
        }

        public static void ShowDimStylesDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            workSpace.ActiveDrawing.DimStyles.Show();
        }

        public static void ShowPointStylesDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            workSpace.ActiveDrawing.CommandAction.CmdPointStyleDlg();
        }

        /// <summary>
        /// Reads the insert options from the modal form and passes them to vdInsertBlock; unchecked
        /// option boxes supply explicit values.
        /// </summary>
        public static void ShowInsertsDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true))
                return;
            frmInsertBlocks frm = new frmInsertBlocks(workSpace);
            // Only Cancel aborts; any other dialog result goes on to the insertion.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            object scaleX = null, scaleY = null;
            gPoint vdPnt = null;

            // A checked ceInsertion leaves the point null, and the point is passed to
            // vdInsertBlock as null.
            if (frm.ceInsertion.Checked)
                vdPnt = null;
            else
                vdPnt = new gPoint((double)(frm.spinXIns.Value),
                    (double)frm.spinYins.Value,
                    (double)frm.spinZIns.Value);

            // With ceScale unchecked and spins of 2 and 3, scaleX and scaleY become boxed 2.0 and
            // 3.0; otherwise both stay null.
            if (!frm.ceScale.Checked)
            {
                scaleX = (double)frm.spinXScale.Value;
                scaleY = (double)frm.spinYScale.Value;
            }

            // Rotation defaults to a boxed 0.0 rather than null, so an unchecked ceRotation is the
            // only way to pass a different angle.
            object _rot = 0d;
            if (!frm.ceRotation.Checked)
                _rot = (double)frm.spinRot.Value;

            // The block is chosen by the combo box text; a false return is written to the
            // command-line history instead of raising an alert.
            if (!workSpace.ActiveDrawing.CommandAction.vdInsertBlock(frm.cboBlock.Text, vdPnt, scaleX,
                    scaleY, _rot))
            {
                workSpace.MainForm.CommandLine.AppendHistory(
                    "Insert Block : No Block Selected!Insert Aborted!");
            }
        }

        public static void ShowPrintDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            workSpace.Print();
        }

        public static void ShowXRefDialog(Workspace workSpace)
        {
            if (!IsActiveDrawing(workSpace, true)) return;
            workSpace.ActiveDrawing.CommandAction.CmdXREF();
        }

        /// <summary>
        /// Grid forms need no active drawing; each call creates a new non-modal MDI child of the
        /// main form, cast to Form.
        /// </summary>
        public static void ShowManufacturersGrid(Workspace workSpace)
        {
            AldaVio.frmManuGrid frmGrid = new AldaVio.frmManuGrid(workSpace);
            frmGrid.MdiParent = (Form)workSpace.MainForm;
            frmGrid.Show();
        }

        public static void ShowSignalTypesGrid(Workspace workSpace)
        {
            frmSignalTypes frmSignalTypes = new frmSignalTypes(workSpace);
            frmSignalTypes.MdiParent = (Form)workSpace.MainForm;
            frmSignalTypes.Show();
        }

        public static void ShowConnectorsGrid(Workspace workSpace)
        {
            frmConnectorsGrid frm = new frmConnectorsGrid(workSpace);
            frm.MdiParent = (Form)workSpace.MainForm;
            frm.Show();
        }
    }
}
