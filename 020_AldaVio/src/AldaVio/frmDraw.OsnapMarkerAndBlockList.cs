/*
 * Event handlers for the drawing form. OnDrawOsnap looks up a wire tag at the snap point, shows it
 * on the status bar and draws its own marker in place of the built-in one. OnDrawFigure passes
 * polylines with a matching XProperty to ifx. OnDrawingMouseUp runs grip processing on left clicks
 * and routes a command on a middle double-click in page layout. OnFormLoad binds the active
 * document to the command line, sets END and MID snapping, fills and refreshes the block list and
 * panels, and then starts the caption timer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using AldaVio.Interfaces;

namespace AldaVio
{
	public partial class frmDraw : Form, AldaVio.Interfaces.IGlobalDrawingSettingsChanged, KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.GODOLMFBGLMIBGBJLPLANHPFMNDNHDPIGBNO, AldaVio.Interfaces.IIsDirtySaveAndClose
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDrawFigure(object sender, vdRender render, ref bool cancel)
		{
			// Non-polylines return without touching cancel. A polyline with no XProperties sets
			// cancel to false so its default drawing goes ahead.
			if (!(sender is vdPolyline))
			{
				return;
			}
			vdPolyline polyline = (vdPolyline)sender;
			if (polyline.XProperties.Count <= 0)
			{
				cancel = false;
				return;
			}
			vdXProperty property = (vdXProperty)FindXProperty(polyline.XProperties, StringProtection.StringTable.Get(364610));
			// A missing property or a null value returns and leaves cancel as the caller passed
			// it.
			if (property == null || property.PropValue == null)
			{
				return;
			}
			// On a match, ifx runs before cancel is cleared, so the default drawing still follows.
			if (property.PropValue.ToString() == StringProtection.StringTable.Get(364636))
			{
				ifx(polyline, render, vdScrollableControl1.BaseControl.ActiveDocument);
			}
			cancel = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDrawOsnap(object sender, OsnapMode mode, vdRender render, ref bool cancel)
		{
			if (!StringProtection.StringTable.IsIntact(1540))
			{
				return;
			}
			vdDocument document = vdScrollableControl1.BaseControl.ActiveDocument;
			frmMain mainForm = MdiParent as frmMain;
			Matrix matrix = (Matrix)hpo(render);
			// The snap origin is built from the three hpp, hpq and hpr values of the render
			// matrix.
			gPoint origin = new gPoint(hpp(matrix), hpq(matrix), hpr(matrix));
			string info = AldaVio.Common.API.WireTagHelper.GetWireTag(document, origin, true);
			if (!drawOsnapWireTag)
			{
				return;
			}
			// An empty tag sets cancel and draws nothing, so points without a wire tag get no
			// marker at all.
			if (string.IsNullOrEmpty(info))
			{
				cancel = true;
				return;
			}
			if (info.Contains(StringProtection.StringTable.Get(364650)))
			{
				// The fields go to the format in the order 0, 2, 1. The tag needs at least three
				// pipe-separated fields, or the indexing throws IndexOutOfRangeException.
				string[] parts = info.Split(new char[] { '|' });
				if (mainForm != null)
				{
					ShowStatusMessage(mainForm, FormatMessage(StringProtection.StringTable.Get(364656), parts[0], parts[2], parts[1]), 10000);
				}
			}
			// size is half the marker width: the circle radius, half the square side, the arm
			// length of each cross line and the text height. For example, size 2 at center (10,5)
			// gives a square from (8,3) with width 4, and cross lines (8,5)-(12,5) and
			// (10,3)-(10,7).
			double size = hmx(render) * hpt(hps(render));

			vdCircle circle = new vdCircle();
			circle.SetUnRegisterDocument(document);
			circle.setDocumentDefaults();
			// Every shape is placed on this converted center rather than on origin.
			gPoint center = (gPoint)hzp(hpu(matrix), origin);
			circle.Center = center;
			circle.PenColor = new vdColor(Color.Red);
			circle.Radius = size;
			circle.PenWidth = render.PixelSize;
			circle.Draw(render);
			UpdatePrimary(circle);

			// Each shape gets the document defaults and is drawn straight onto render. None is
			// added to the document's entities here.
			vdRect rect = new vdRect();
			rect.SetUnRegisterDocument(document);
			rect.setDocumentDefaults();
			rect.InsertionPoint = new gPoint(center.x - size, center.y - size);
			rect.Width = size * 2d;
			rect.Height = size * 2d;
			rect.PenColor = new vdColor(iff());
			rect.PenWidth = render.PixelSize;
			rect.Draw(render);
			UpdatePrimary(rect);

			vdLine line = new vdLine();
			line.SetUnRegisterDocument(document);
			line.setDocumentDefaults();
			line.StartPoint = new gPoint(center.x - size, center.y);
			line.EndPoint = new gPoint(center.x + size, center.y);
			line.PenColor = new vdColor(iff());
			line.PenWidth = render.PixelSize;
			line.Draw(render);
			line.Update();

			line = new vdLine();
			line.SetUnRegisterDocument(document);
			line.setDocumentDefaults();
			line.StartPoint = new gPoint(center.x, center.y - size);
			line.EndPoint = new gPoint(center.x, center.y + size);
			line.PenColor = new vdColor(iff());
			// This vertical line takes its width from hmx(render), while the other shapes use
			// render.PixelSize.
			line.PenWidth = hmx(render);
			line.Draw(render);
			line.Update();

			vdText text = new vdText();
			text.SetUnRegisterDocument(document);
			text.setDocumentDefaults();
			// With top justification at center.y + size, the text hangs down from the top edge of
			// the square.
			text.InsertionPoint = new gPoint(center.x, center.y + size);
			text.TextString = StringProtection.StringTable.Get(364722);
			text.Height = size;
			text.VerJustify = VdConstVerJust.VdTextVerJustTop;
			text.PenColor = new vdColor(iff());
			text.PenWidth = render.PixelSize;
			text.Draw(render);
			UpdatePrimary(text);
			// Setting cancel stops the built-in osnap marker from being drawn over the custom one.
			cancel = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDrawOverAll(object sender, vdRender render, ref bool cancel)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDrawingMouseUp(object sender, MouseEventArgs e)
		{
			if (!StringProtection.StringTable.IsIntact(1544))
			{
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				gPoint point = vdScrollableControl1.BaseControl.ActiveDocument.CCS_CursorPos();
				// Auto-grip is turned on before ProcessGripsEx and turned off again only when
				// grips were handled.
				vdScrollableControl1.BaseControl.EnableAutoGripOn = true;
				if (dynamicDrawHelper.ProcessGripsEx(point))
				{
					vdScrollableControl1.BaseControl.EnableAutoGripOn = false;
					hoy(GetGripSelection(true));
				}
				else
				{
					dynamicDrawHelper.ResetProcs();
				}
			}
			// A left click never passes this check, so only middle clicks go on.
			if (e.Button != MouseButtons.Middle)
			{
				return;
			}
			if (e.Clicks != 2 || !showPageLayoutState)
			{
				return;
			}
			// The command runs only on a middle-button double-click while the page layout is
			// shown.
			application.Commands.CommandRouter(StringProtection.StringTable.Get(364730));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCommandPrompt(string prompt)
		{
			hyw(application.MainForm.CommandLine, prompt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSettingChanged(bool value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnActionEvent(object sender, object action, bool value, ref bool cancel)
		{
			// The direct cast throws InvalidCastException if action is not a BaseAction.
			BaseAction baseAction = (BaseAction)action;
			if (!(baseAction is ActionGetRefPoint))
			{
				return;
			}
			// cancel is cleared only when dynamicDrawHelper.Draw reports true. Every other case
			// leaves it unchanged.
			if (!dynamicDrawHelper.Draw(sender, baseAction))
			{
				return;
			}
			cancel = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEditCommand(ref string command)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GetDefaultCommand(ref string command)
		{
			// Whatever command came in is always replaced by this fixed table string.
			command = StringProtection.StringTable.Get(364750);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormLoad(object sender, EventArgs e)
		{
			if (!StringProtection.StringTable.IsIntact(1548))
			{
				return;
			}
			frmMain mainForm = MdiParent as frmMain;
			// Without a frmMain MDI parent, none of the setup runs.
			if (mainForm == null)
			{
				return;
			}
			vdDocument document = vdScrollableControl1.BaseControl.ActiveDocument;
			application.MainForm.CommandLine.SelectDocument(document);
			hyg(hlo(application), document);
			FillBlockList();
			SetOsnapMode(document, OsnapMode.END | OsnapMode.MID);
			_MainForm = MdiParent as frmMain;
			RefreshBlockList();
			RefreshCableDrawPanel();
			RedrawDocument(drawingDocument, true);
			this.ResumeLayout();
			// The caption timer starts last, so its updates begin only after the document and
			// lists are set up.
			tmrUpdateCaption.Enabled = true;
			hpy(vdScrollableControl1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FillBlockList()
		{
			if (StringProtection.StringTable.IsIntact(1552))
			{
				return;
			}
			repBlockList.BeginUpdate();
			repBlockList.Items.Clear();
			// The enumerator is walked by hand and disposed in finally, just as a foreach loop
			// would do.
			IEnumerator blocks = vdScrollableControl1.BaseControl.ActiveDocument.Blocks.GetEnumerator();
			try
			{
				while (blocks.MoveNext())
				{
					vdBlock block = (vdBlock)blocks.Current;
					repBlockList.Items.Add(block.ToString());
				}
			}
			finally
			{
				IDisposable disposable = blocks as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// The first block is preselected in the picker. With no blocks, the picker keeps its
			// previous value.
			if (repBlockList.Items.Count > 0)
			{
				this.barBlockPicker.EditValue = repBlockList.Items[0].ToString();
			}
			repBlockList.EndUpdate();
		}
	}
}
