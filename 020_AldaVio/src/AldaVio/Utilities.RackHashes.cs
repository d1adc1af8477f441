/*
 * Draws rack unit marks and slot points into a VectorDraw document, and zooms a drawing onto one
 * entity chosen by handle. RackHashes works up from InsertionPt, one row per DefaultTextScale step
 * of Height, in top-down or bottom-up numbering. Each row gets a tick on ChassisLayer, a label,
 * and SlotCount points on SlotsLayer. ZoomShowWCEntity hides every entity in the model layout and
 * shows only the one whose handle it is given. Both methods read shared members of the partial
 * class: DefaultTextScale, SlotCount, ChassisWidth and workspace.
 */
using System;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using AldaVio;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Filtering;
using VectorDraw.Actions;
using DevExpress.XtraReports.UI;
using AldaVio.Interfaces;

namespace AldaVio
{
	public partial class Utilities : IUtilities
	{
		public void RackHashes(vdDocument VD, gPoint InsertionPt, double Height, string LocationName, bool TopDown)
		{
			int i;
			int iUnits;
			vdLine objLine = null;
			vdText ObjText = null;

			vdPoint objSlot;
			int j;
			double iHt;

			// Convert.ToInt32 rounds to the nearest whole number, with ties going to even. For
			// example, Height 10 with DefaultTextScale 0.5 gives 20, and the loops then draw 21
			// ticks for rows 0 through 20.
			iUnits = Convert.ToInt32(Height / DefaultTextScale);
			objLine = new vdLine();
			ObjText = new vdText();
			objSlot = new vdPoint();
			var objLayer = new vdLayer();
			// Finds ChassisLayer or creates it, then unfreezes it, so the per-entity FindName
			// calls below resolve to a visible layer.
			objLayer = VD.Layers.FindName(WCLayers.ChassisLayer);
			if (objLayer == null)
			{
				objLayer = VD.Layers.Add(WCLayers.ChassisLayer);
			}
			objLayer.Frozen = false;

			if (TopDown)
			{
				// Top-down walks from the highest row to row 0, but the y position still grows
				// with i, so row 0 is always at InsertionPt.y.
				for (i = iUnits; i >= 0; i--)
				{
					objLine = new vdLine(new gPoint(InsertionPt.x - 0.5, InsertionPt.y + i * DefaultTextScale), new gPoint(InsertionPt.x, InsertionPt.y + i * DefaultTextScale));
					objLine.SetUnRegisterDocument(VD);
					// setDocumentDefaults runs before the colour and layer are set, so the
					// explicit values below replace the document defaults.
					objLine.setDocumentDefaults();
					objLine.PenColor.ColorIndex = 0;
					objLine.Layer = VD.Layers.FindName(WCLayers.ChassisLayer);
					VD.ActiveLayOut.Entities.AddItem(objLine);
					objLine.Update();

					if (i != 0)
					{
						ObjText = new vdText();
						ObjText.SetUnRegisterDocument(VD);
						ObjText.setDocumentDefaults();
						ObjText.VerJustify = VdConstVerJust.VdTextVerCen;
						ObjText.HorJustify = VdConstHorJust.VdTextHorRight;
						ObjText.PenColor.ColorIndex = 5;
						ObjText.InsertionPoint = new gPoint((objLine.StartPoint.x) - 0.1, (objLine.StartPoint.y));
						// Uses the unrounded ratio. With Height 10 and scale 0.5, i = 19 gives
						// "01" and i = 20 gives "00". A ratio that is not a whole number leaves a
						// fraction in the label.
						iHt = Height / DefaultTextScale - i;
						ObjText.TextString = iHt.ToString().PadLeft(2, '0');
						ObjText.Height = 0.25;
						ObjText.Layer = VD.Layers.FindName(WCLayers.ChassisLayer);

						VD.ActiveLayOut.Entities.AddItem(ObjText);
						ObjText.Update();
						ObjText.Invalidate();
					}
					else
					{
						ObjText = new vdText();
						ObjText.SetUnRegisterDocument(VD);
						ObjText.setDocumentDefaults();
						ObjText.VerJustify = VdConstVerJust.VdTextVerCen;
						ObjText.HorJustify = VdConstHorJust.VdTextHorRight;
						ObjText.PenColor.ColorIndex = 5;
						ObjText.InsertionPoint = new gPoint((objLine.StartPoint.x) - 0.1, (objLine.StartPoint.y));
						ObjText.TextString = LocationName;
						ObjText.Height = 0.25;
						ObjText.Layer = VD.Layers.FindName(WCLayers.ChassisLayer);

						VD.ActiveLayOut.Entities.AddItem(ObjText);
						// The base label, placed at row 0 with LocationName, is tagged WCBASE in
						// XData. It stores the row count, SlotCount and TopDown as strings, plus
						// workspace.AppVersion. Numbered labels in this branch get no XData.
						XDataFunctions.SetWCXD(ObjText, VDFigureHelper.WC_OBJECT_NAMES.WCBASE, iUnits.ToString(), SlotCount.ToString(), TopDown.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, workspace.AppVersion);
						ObjText.Invalidate();
					}
					ObjText = null;
					objLine = null;

					//Draw the module slots of this row
					for (j = 1; j <= SlotCount; j++)
					{
						objSlot = new vdPoint();
						objSlot.SetUnRegisterDocument(VD);
						objSlot.setDocumentDefaults();

						objSlot.InsertionPoint = new gPoint(InsertionPt.x + j * (ChassisWidth / SlotCount), InsertionPt.y + i * DefaultTextScale);

						objSlot.Layer = VD.Layers.FindName(WCLayers.SlotsLayer);
						objSlot.PenColor.ColorIndex = 0;
						objSlot.Update();
						objSlot.Update();
						VD.ActiveLayOut.Entities.AddItem(objSlot);
					}
				}
			}
			else
			{
				// Bottom-up numbering runs from row 0 upward. The bound is recomputed the same way
				// as iUnits.
				for (i = 0; i <= Convert.ToInt32(Height / DefaultTextScale); i++)
				{
					objLine = new vdLine(new gPoint(InsertionPt.x - 0.5, InsertionPt.y + i * DefaultTextScale), new gPoint(InsertionPt.x, InsertionPt.y + i * DefaultTextScale));
					objLine.SetUnRegisterDocument(VD);
					objLine.setDocumentDefaults();
					objLine.PenColor.ColorIndex = 0;
					objLine.Layer = VD.Layers.FindName(WCLayers.ChassisLayer);
					VD.ActiveLayOut.Entities.AddItem(objLine);
					objLine.Update();

					if (i == 0)
					{
						ObjText = new vdText();
						ObjText.SetUnRegisterDocument(VD);
						ObjText.setDocumentDefaults();
						ObjText.VerJustify = VdConstVerJust.VdTextVerCen;
						ObjText.HorJustify = VdConstHorJust.VdTextHorRight;
						ObjText.PenColor.ColorIndex = 5;
						ObjText.InsertionPoint = new gPoint((objLine.StartPoint.x) - 0.1, (objLine.StartPoint.y));
						ObjText.TextString = LocationName;
						ObjText.Height = 0.25;
						ObjText.Layer = VD.Layers.FindName(WCLayers.ChassisLayer);

						VD.ActiveLayOut.Entities.AddItem(ObjText);
						XDataFunctions.SetWCXD(ObjText, VDFigureHelper.WC_OBJECT_NAMES.WCBASE, iUnits.ToString(), SlotCount.ToString(), TopDown.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, workspace.AppVersion);
						ObjText.Update();
					}
					else
					{
						ObjText = new vdText();
						ObjText.SetUnRegisterDocument(VD);
						ObjText.setDocumentDefaults();
						ObjText.VerJustify = VdConstVerJust.VdTextVerCen;
						ObjText.HorJustify = VdConstHorJust.VdTextHorRight;
						ObjText.PenColor.ColorIndex = 5;
						ObjText.InsertionPoint = new gPoint((objLine.StartPoint.x) - 0.1, (objLine.StartPoint.y));
						// Labels match the row index. For example, i = 1 gives "1".
						ObjText.TextString = i.ToString();
						ObjText.Height = 0.25;
						ObjText.Layer = VD.Layers.FindName(WCLayers.ChassisLayer);

						VD.ActiveLayOut.Entities.AddItem(ObjText);
						// Numbered labels in this branch carry WCBASE XData with empty fields and
						// only AppVersion set.
						XDataFunctions.SetWCXD(ObjText, VDFigureHelper.WC_OBJECT_NAMES.WCBASE, "", "", "", "", "", "", "", workspace.AppVersion);
						ObjText.Update();
						ObjText.Update();
					}
					ObjText = null;
					objLine = null;

					//Draw the module slots of this row
					for (j = 1; j <= SlotCount; j++)
					{
						objSlot = new vdPoint();
						objSlot.SetUnRegisterDocument(VD);
						objSlot.setDocumentDefaults();

						objSlot.InsertionPoint = new gPoint(InsertionPt.x + j * (ChassisWidth / SlotCount), InsertionPt.y + i * DefaultTextScale);

						objSlot.Layer = VD.Layers.FindName(WCLayers.SlotsLayer);
						objSlot.PenColor.ColorIndex = 0;
						objSlot.Update();
						objSlot.Invalidate();
						VD.ActiveLayOut.Entities.AddItem(objSlot);
					}
				}
			}

			// PDMode and PDSize are document-wide point display settings. They affect every
			// vdPoint in VD, not only the slots added here.
			VD.PDMode = 3;
			VD.PDSize = 0.125;
			objLayer = VD.Layers.FindName(WCLayers.RackFrameLayer);
			objLayer = null;
		}

		/// <summary>
		/// Opens the drawing file, then relies on that drawing being workspace.ActiveDrawing when
		/// it delegates to the overload below.
		/// </summary>
		public void ZoomShowWCEntity(string Handle, AldaVio.ProjectFile.DAL.Drawings drawing)
		{
			Commands.OpenDrawing(workspace, drawing.DrawingPath, false);
			ZoomShowWCEntity(Handle, workspace.ActiveDrawing);

		}
		public void ZoomShowWCEntity(string Handle, vdDocument VD)
		{
			Box B = null;
			vdFigure ent = null;
			vdFigure E = null;
			// Forces the Model layout, so the handle search and the hiding both act on model-space
			// entities.
			if (!ReferenceEquals(VD.ActiveLayOut, VD.Model))
			{
				VD.ActiveLayOut = VD.Model;
			}
			// Hides every entity and its grips. Nothing here makes them visible again, so only the
			// found entity stays shown.
			foreach (vdFigure ent_loopVariable in VD.ActiveLayOut.Entities)
			{
				ent = ent_loopVariable;
				ent.Visible = false;
				ent.ShowGrips = false;
				ent.Update();
			}

			// If the handle does not resolve to a figure, E is null and the user is sent the
			// cancel prompt instead.
			E = (vdFigure)VD.FindFromHandle(new vdHandle(Handle), typeof(vdFigure));
			if (E != null)
			{
				E.Visible = true;
				E.ShowGrips = true;
				B = E.BoundingBox;
				// Widens the bounding box before zooming, so the entity is not drawn edge to edge
				// in the window.
				B.AddWidth(B.Width * 0.99);
				VD.CommandAction.ZoomWindow(B.Left, B.Bottom, B.RightTop.x, B.RightTop.y);
				E.Update();
			}
			else
			{
				workspace.ActiveDrawing.Prompt(LanguageStrRepo.Strings.sCancelOperation);
			}
			VD.Redraw(false);
			VD.CommandAction.RegenAll();
			E = null;
			// Clears the shared cancel flag after every call, whether or not the entity was found.
			bCancelCurrentOperation = false;
		}
	}
}
