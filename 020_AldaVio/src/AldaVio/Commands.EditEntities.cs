/*
 * Edit-menu command handlers for the active VectorDraw document. Each handler returns early unless
 * IsActiveDrawing reports an active drawing, then reads the document's selection set. Most
 * handlers then branch the same way: with entities selected, they run the CommandAction operation
 * on that selection and redraw; with none, they start the interactive overload with localized
 * prompts so the user picks entities first. Erase and Move set FreezePropertyGridUpdate on the
 * drawing form before the operation and clear it afterwards. ClipPaste writes a translated message
 * to the main form's command line.
 */
using System;
using AldaVio.Properties;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using VectorDraw.Render;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;			
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;


namespace AldaVio
{
	public partial class Commands
	{
		#region Edit menu
		/// <summary>
		/// Erase freezes property grid updates, erases the selected entities or prompts for a
		/// selection when there are none, then releases the freeze.
		/// </summary>
		public static void Erase(Workspace ws)
		{
			VectorDraw.Professional.vdObjects.vdDocument doc;
			AldaVio.frmDraw  frm;
			VectorDraw.Professional.vdCollections.vdSelection sel=null;

			if (IsActiveDrawing(ws, true))
			{
				doc = (vdDocument)ws.ActiveDrawing;
				// The owning form is found from the document's action control and cast to frmDraw,
				// so the control must sit on a frmDraw.
				frm = (frmDraw)(doc.ActionControl as Control).FindForm();
				
				sel = doc.GetSelectionSet(true); 
				frm.FreezePropertyGridUpdate = true;

				// For example, with three figures selected CmdErase(sel) runs without a prompt;
				// with zero, the localized selection prompt is shown instead.
				if (sel.Count > 0)
				{
					doc.CommandAction.CmdErase(sel);
					doc.Redraw(true);
				}
				else
					doc.CommandAction.CmdErase(Resources.LocalizationHelper.GetString("CommandsHE_SELECTION"));

				frm.IgnoreGripSelModified = false;
				frm.FreezePropertyGridUpdate = false;
			}
		}

		/// <summary>
		/// Select empties the current selection and redraws, so no entity stays highlighted.
		/// </summary>
		public static void Select(Workspace ws)
		{
			if (IsActiveDrawing(ws, true))
			{
				vdDocument doc = (vdDocument)ws.ActiveDrawing;
				frmDraw frm = (frmDraw)(doc.ActionControl as Control).FindForm();

				vdSelection sel = doc.GetSelectionSet(true);

				sel.Clear();
				doc.Redraw(true);

				frm.IgnoreGripSelModified = false; 
			}
		}

		/// <summary>
		/// SelectAll selects every entity and turns on its grips, holding IgnoreGripSelModified
		/// true while the grips change.
		/// </summary>
		public static void SelectAll(Workspace ws)
		{
			if (!IsActiveDrawing(ws, true))
			{
				return;
			}

			vdDocument doc = (vdDocument)ws.ActiveDrawing;
			frmDraw frm = (frmDraw)(doc.ActionControl as Control).FindForm();
			
			vdSelection sel = doc.GetSelectionSet(true);

			frm.IgnoreGripSelModified = true;

			sel.Select(VectorDraw.Render.RenderSelect.SelectingMode.All, null);

			// The enumerator is walked by hand and disposed in the finally block when it
			// implements IDisposable, as a foreach loop would do.
			IEnumerator enumFigures = sel.GetEnumerator();
			try
			{
				while (enumFigures.MoveNext())
				{
					vdFigure fig = (vdFigure)enumFigures.Current;
					fig.ShowGrips = true;
				}
			}
			finally
			{
				IDisposable disposable = enumFigures as IDisposable;
				if (disposable != null) disposable.Dispose();
			}

			frm.IgnoreGripSelModified = false;

			doc.Redraw(true);

			frm.IgnoreGripSelModified = false;
		}

		/// <summary>
		/// Move asks for a base point and a new point when a selection exists; otherwise it asks
		/// for a selection, a base point and a distance.
		/// </summary>
		public static void Move(Workspace ws)
		{
			vdDocument doc;
			vdSelection sel;
			
			if (!IsActiveDrawing(ws, true)) return;
			doc = (vdDocument)ws.ActiveDrawing;
			
			sel = doc.GetSelectionSet(true);

			frmDraw frm = (frmDraw)(doc.ActionControl as Control).FindForm();
			// Property grid updates stay frozen while the move command runs and are released at
			// the end of the method.
			frm.FreezePropertyGridUpdate = true;

			if (sel.Count > 0) 
			{
				doc.CommandAction.CmdMove(sel,Resources.LocalizationHelper.GetString("CommandsPOS_BASE_POINT"),Resources.LocalizationHelper.GetString("CommandsPOS_NEW_POINT"));
				doc.Redraw(true);
			}
			else
				doc.CommandAction.CmdMove(Resources.LocalizationHelper.GetString("CommandsPOS_SELECTION"),Resources.LocalizationHelper.GetString("CommandsPOS_BASE_POINT"),Resources.LocalizationHelper.GetString("CommandsPOS_DISTANCE"));

			frm.FreezePropertyGridUpdate = false;
		}

		/// <summary>
		/// Scale follows the same pattern, but the overload used for an empty selection takes the
		/// selection prompt last, after the base point and scale factor prompts.
		/// </summary>
		public static void Scale(Workspace ws)
		{
			vdDocument doc;
			vdSelection sel;

			if (IsActiveDrawing(ws, true)) doc = ws.ActiveDrawing;
			else return;
			
			sel = doc.GetSelectionSet(true);
			if (sel.Count > 0) 
			{
				doc.CommandAction.CmdScale(sel,Resources.LocalizationHelper.GetString("CommandsSCB_BASE_POINT"),Resources.LocalizationHelper.GetString("CommandsSCB_SCALE_FACTOR"));
				doc.Redraw(true);
			}
			else
				doc.CommandAction.CmdScale(Resources.LocalizationHelper.GetString("CommandsSCB_BASE_POINT"),Resources.LocalizationHelper.GetString("CommandsSCB_SCALE_FACTOR"),Resources.LocalizationHelper.GetString("CommandsSCB_SELECTION"));
		}

		/// <summary>
		/// Rotate returns straight after the interactive call on an empty selection, so the redraw
		/// below runs only for an existing selection.
		/// </summary>
		public static void Rotate(Workspace ws)
		{
			vdDocument doc;
			vdSelection sel;

			if (IsActiveDrawing(ws, true)) doc =ws.ActiveDrawing;
			else return;

			sel = doc.GetSelectionSet(true);
			if (sel.Count<=0)
			{
				doc.CommandAction.CmdRotate(Resources.LocalizationHelper.GetString("CommandsRE_BASE_POINT"),Resources.LocalizationHelper.GetString("CommandsRE_ROTATION_ANGLE"),Resources.LocalizationHelper.GetString("CommandsRE_SELECTION"));
				return;
			}
			
			doc.CommandAction.CmdRotate(sel,Resources.LocalizationHelper.GetString("CommandsRE_BASE_POINT"),Resources.LocalizationHelper.GetString("CommandsRE_ROTATION_ANGLE"));
			doc.Redraw(true);
		}

		/// <summary>
		/// Mirror passes four prompts on the interactive path: the selection, two axis points and
		/// whether to delete the source.
		/// </summary>
		public static void Mirror(Workspace ws)
		{
			vdDocument doc;
			vdSelection sel;

			if (IsActiveDrawing(ws, true)) doc = (vdDocument)ws.ActiveDrawing;
			else return;
			
			sel = doc.GetSelectionSet(true);
			if (sel.Count > 0) 
			{
				doc.CommandAction.CmdMirror(sel,Resources.LocalizationHelper.GetString("CommandsMT_AXIS1"),Resources.LocalizationHelper.GetString("CommandsMT_AXIS2"),Resources.LocalizationHelper.GetString("CommandsMT_DELETE_SOURCE"));
				doc.Redraw(true);
			}
			else
				doc.CommandAction.CmdMirror(Resources.LocalizationHelper.GetString("CommandsMT_SELECTION"),Resources.LocalizationHelper.GetString("CommandsMT_AXIS1"),Resources.LocalizationHelper.GetString("CommandsMT_AXIS2"),Resources.LocalizationHelper.GetString("CommandsMT_DELETE_SOURCE"));

		}


		/// <summary>
		/// ClipCopy passes null to CmdClipCopy when nothing is selected, and in that case skips the
		/// redraw.
		/// </summary>
		public static void ClipCopy(Workspace ws)
		{
			vdDocument doc;
			vdSelection sel;

			if (IsActiveDrawing(ws, true)) doc = (vdDocument)ws.ActiveDrawing;
			else return;
			

			sel = doc.GetSelectionSet(true);
			if (sel.Count > 0) 
			{
				doc.CommandAction.CmdClipCopy(sel);
				doc.Redraw(true);
			}
			else
				doc.CommandAction.CmdClipCopy(null);
		}
		
		public static void ClipCut(Workspace ws)
		{
			vdDocument doc;
			vdSelection sel;

			if (IsActiveDrawing(ws, true)) doc = ws.ActiveDrawing;
			else return;
			
			sel = doc.GetSelectionSet(true);
			if (sel.Count<=0)
			{
				doc.CommandAction.CmdClipCut(null);
				return;
			}

			doc.CommandAction.CmdClipCut(sel);
			doc.Redraw(true);
		}

		public static void ClipPaste(Workspace ws)
		{
			vdDocument doc;
		
			if (IsActiveDrawing(ws, true)) doc = (vdDocument)ws.ActiveDrawing;
			else return;

			// The boolean result of CmdClipPaste decides which translated message is written to
			// the command line; the drawing is redrawn either way.
			if (!doc.CommandAction.CmdClipPaste(null))
			{
				// The workspace's main form is cast to frmMain to reach its command line control.
				frmMain FrmMain = (frmMain) ws.MainForm;
				ucCommandLine txt = FrmMain.CommandLine;
				txt.WriteLine(AldaVio.Translation.xlate.TR(ConstantParameters.CMD_CLIPOARD));
			}
			else
			{
				frmMain FrmMain = (frmMain) ws.MainForm;
				ucCommandLine txt = FrmMain.CommandLine;
				txt.WriteLine(AldaVio.Translation.xlate.TR(""));
			}

			doc.Redraw(true);
		}
		#endregion
	}
}
