/*
 * Edits the vertices of cable polylines and runs a few drawing-level commands. The interactive
 * commands prompt through drawingDocument and take a grip selection or a fresh pick. They then
 * pass the polyline and a matched vertex index to the worker overloads. When vertices are inserted
 * or removed, the cable record in the WCDB_REF_4 xdata and the count after the '|' in each
 * vertices XProperty are shifted by the same amount, so they keep matching the vertex list. The
 * remaining members round or straighten corners, toggle a project setting and set read-only state
 * from the drawing record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdFigures;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
	public partial class frmDraw
	{
		/// <summary>
		/// Strips wire jumpers and, for a cable, inline points. It then lowers the stored id and
		/// vertex segment count by however many vertices those steps took out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveJumps(vdPolyline pline)
		{
			Vertexes OriginaVertexes;
			string cableInfoText;
			DrawCableInfo aDrCableInf;
			int VerticesAdded;
			string[] VertexSegmentArray;
			int VertexSegmetCOunt;
			
			// The clone is taken before any change so the count afterwards can be compared; e.g.
			// 12 vertices before and 9 after gives VerticesAdded = 3.
			OriginaVertexes = (Vertexes)(pline.VertexList.Clone());
			
			ReIndexableVertexList.ReIndexForPline(pline);
			VdxHelpers.WireJumpers.RemoveJumps(pline);
			
			cableInfoText = XDataFunctions.GetWCDB_REF_4(pline);
			// A polyline without cable xdata keeps the jumper removal but has no counters to
			// adjust.
			if(String.IsNullOrEmpty(cableInfoText))
			{
				return;
			}
			
			aDrCableInf = new DrawCableInfo(cableInfoText);
			
			DrawCableFunctions aDrwCablFunc = 
				new DrawCableFunctions(application);
			aDrwCablFunc.RemoveInlinePoints(pline,aDrCableInf);
			
			VerticesAdded = (OriginaVertexes.Count - pline.VertexList.Count);
			
			// When nothing was removed, the xdata is not rewritten.
			if(VerticesAdded == 0)
			{
				return;
			}
			
			// With id 20 and VerticesAdded 3, the id becomes 17.
			aDrCableInf.SetId(aDrCableInf.Id - VerticesAdded);
			
			XDataFunctions.SetWCDB_REF_4(pline, aDrCableInf.ToString());
			
			foreach(vdXProperty item in pline.XProperties)
			{
				// The name must match exactly here, while the insert overload matches by Contains.
				if(item.Name == wdblConstantes.WCDB_VERTICES)
				{
					VertexSegmentArray = item.PropValue.ToString().Split('|');
					// Values that do not split into exactly two parts are left alone; the second
					// part must parse as an integer or Convert.ToInt32 throws.
					if(VertexSegmentArray.Length == 2)
					{
						VertexSegmetCOunt = Convert.ToInt32(VertexSegmentArray[1]);
						VertexSegmetCOunt = VertexSegmetCOunt - VerticesAdded;
						
						VertexSegmentArray[1] = VertexSegmetCOunt.ToString();
						item.PropValue = VertexSegmentArray[0] + wdblConstantes.WCDB_PROP_DELIMITER + VertexSegmentArray[1];
					}
				}
			}
		}
		
		/// <summary>
		/// Takes the grip selection if there is one, otherwise asks for a pick. Each cancel or
		/// wrong pick ends the command and returns the polyline found so far, which is null before
		/// one is chosen.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vdPolyline AddVertex()
		{
			vdPolyline pline = null;
			int index =-1;
			vdSelection aSel;
			gPoint pt;
			
			drawingDocument.Prompt(xlate.TR("Select a polyline to add a vertex to"));
			aSel = GetGripSelection(true);
			if(aSel.Count <= 0)
			{
				drawingDocument.Prompt(xlate.TR("Select a polyline to add vertex"));
				var action = drawingDocument.CommandAction as vdCommandAction;
				if(!action.CmdSelect("Select Entity"))
				{
					drawingDocument.Prompt(null);
					return pline;
				}
				
				// The pick is read back from the selection named PREVIOUS_SELECTION.
				aSel = drawingDocument.Selections.FindName("PREVIOUS_SELECTION");
				if(aSel == null)
				{
					return null;
				}
				if(aSel.Count <= 0)
				{
					drawingDocument.Prompt(null);
					return pline;
				}
			}
			
			// Only the first selected entity is examined.
			if(!(aSel[0] is vdPolyline))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show
					(this, xlate.TR("Select a polyline"));
				drawingDocument.Prompt(null);
				return pline;
			}
			pline = (vdPolyline)aSel[0];
			
			drawingDocument.Prompt(xlate.TR("Select a point, or a vertex. OR (Esc) to cancel ..."));
			pt = (gPoint)drawingDocument.ActionUtilityObj.getUserPoint();
			if(pt == null)
			{
				drawingDocument.Prompt(null);
				return pline;
			}
			
			// The first pick has to land on an existing vertex; -1 means none matched.
			index = pline.VertexList.FindVertexPoint(pt);
			if(index == -1)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show
					(this, xlate.TR("No vertex found at that point"));
				drawingDocument.Prompt(null);
				return pline;
			}
			
			drawingDocument.Prompt(xlate.TR("Specify a location to insert the vertex ..."));
			pt = (gPoint)drawingDocument.ActionUtilityObj.getUserPoint();
			if(pt == null)
			{
				drawingDocument.Prompt(null);
				return pline;
			}

			// The chosen vertex index and the second picked point are passed on; the point becomes
			// the new vertex before the chosen one.
			return AddVertex(pline, index, new Vertex(pt));
		}
		
		/// <summary>
		/// InsertAt puts the new vertex at index, so the vertex that was there moves one place
		/// later. The index is used as given, without a range check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vdPolyline AddVertex(vdPolyline pline, int index, Vertex vertToInsert)
		{
			string cableInfoText = null;
			DrawCableInfo aDrCableInf = null;
			string[] VertexSegmentArray;
			int VertexSegmetCOunt;
			int VerticesAdded;
			
			pline.VertexList.InsertAt(index,vertToInsert);
			VerticesAdded = 1;
			
			cableInfoText = XDataFunctions.GetWCDB_REF_4(pline);
			
			if(!String.IsNullOrEmpty(cableInfoText))
			{
				aDrCableInf = new DrawCableInfo(cableInfoText);
				// The id rises by the added vertex to keep it in step.
				aDrCableInf.SetId(aDrCableInf.Id + VerticesAdded);
				XDataFunctions.SetWCDB_REF_4(pline, aDrCableInf.ToString());
				
				foreach(vdXProperty item in pline.XProperties)
				{
					// For a value such as "3|10", the count goes to 11 and the parts are rejoined
					// with WCDB_PROP_DELIMITER.
					if(item.Name.Contains(wdblConstantes.WCDB_VERTICES))
					{
						VertexSegmentArray = item.PropValue.ToString().Split('|');
						if(VertexSegmentArray.Length == 2)
						{
							VertexSegmetCOunt = Convert.ToInt32(VertexSegmentArray[1]);
							VertexSegmetCOunt = VertexSegmetCOunt + VerticesAdded;
							
							VertexSegmentArray[1] = VertexSegmetCOunt.ToString();
							item.PropValue = VertexSegmentArray[0] + wdblConstantes.WCDB_PROP_DELIMITER + VertexSegmentArray[1];
						}
					}
				}
			}
			
			// The list was changed directly, so the figure is updated and then redrawn.
			pline.Update();
			pline.Invalidate();
			
			return pline;
		}
	
		// Commands.FilletCable: every corner of the cable is rounded with the radius the user gives.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FilletCable(vdPolyline pline)
		{
			drawingDocument.Prompt(xlate.TR("Fillet radius ..."));
			object radius = drawingDocument.ActionUtilityObj.getUserDist();
			drawingDocument.Prompt(null);
			// If no distance is given, the polyline is left unchanged.
			if (radius == null)
				return;
			pline.FilletRadius((double)radius);
			pline.Invalidate();
		}

		// Commands.RemoveCableFillets: each arc (a bulged segment between two straight ones) is
		// replaced by the corner where the straight segments meet.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveFillets(vdPolyline pline)
		{
			// This is the polyline's own vertex list, so every edit applies directly to it.
			Vertexes list = pline.VertexList;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].Bulge == 0)
					continue;
				list[i].Bulge = 0;
				// An arc on the first vertex, or one with fewer than two vertices after it, only
				// loses its bulge.
				if (i == 0 || i + 2 >= list.Count)
					continue;
				Vertex prev = list[i - 1], p1 = list[i], p2 = list[i + 1], next = list[i + 2];
				double d1x = p1.x - prev.x, d1y = p1.y - prev.y, d2x = next.x - p2.x, d2y = next.y - p2.y;
				// Cross product of the two straight directions; near zero means they are parallel
				// and have no corner, so only the bulge is cleared.
				double den = d1x * d2y - d1y * d2x;
				if (Math.Abs(den) < 1e-12)
					continue;
				// Example: prev (0,0), p1 (1,0), p2 (2,1), next (2,2) give d1 (1,0), d2 (0,1), den
				// 1 and t 2, so the corner is (2,0).
				double t = ((p2.x - prev.x) * d2y - (p2.y - prev.y) * d2x) / den;
				// The corner keeps p1's z and takes p2's bulge. p2 is then removed, so the next
				// pass looks at what was next.
				list[i] = new Vertex(prev.x + t * d1x, prev.y + t * d1y, p1.z, p2.Bulge);
				list.RemoveAt(i + 1);
			}
			pline.Update();
			pline.Invalidate();
		}

		// Commands.RemoveVertex: the picked vertex of the selected polyline is taken out (two stay).
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveVertex()
		{
			vdSelection aSel = GetGripSelection(true);
			if (aSel.Count <= 0 || !(aSel[0] is vdPolyline))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("Select a polyline"));
				return;
			}
			vdPolyline pline = (vdPolyline)aSel[0];
			drawingDocument.Prompt(xlate.TR("Select the vertex to remove. OR (Esc) to cancel ..."));
			gPoint pt = (gPoint)drawingDocument.ActionUtilityObj.getUserPoint();
			drawingDocument.Prompt(null);
			if (pt == null)
				return;
			int index = pline.VertexList.FindVertexPoint(pt);
			// Also refuses when only two vertices remain, showing the same message.
			if (index == -1 || pline.VertexList.Count <= 2)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("No vertex found at that point"));
				return;
			}
			pline.VertexList.RemoveAt(index);
			pline.Update();
			pline.Invalidate();
		}

		// Commands.ResetCableNumbers / ResetSysNames: the drawing's cables and systems go back to
		// unassigned through Utilities.
		public DrawingNumbering Numbering
		{
			// Each get builds a fresh wrapper over drawingUtilities, which holds no state of its
			// own.
			get { return new DrawingNumbering(drawingUtilities); }
		}

		public class DrawingNumbering
		{
			private readonly Utilities utilities;

			public DrawingNumbering(Utilities utilities)
			{
				this.utilities = utilities;
			}

			public bool ResetCableNumbers(vdDocument VD)
			{
				return utilities.ResetDrawingCables(VD);
			}

			public bool ResetSysNames(vdDocument VD)
			{
				return utilities.ResetDrawingSystems(VD);
			}
		}

		// Commands.NewDrawing: a new drawing gets the set-up of an opened one (defaults, layout).
		public void InitializeDrawing()
		{
			OnOpenDrawing(vdScrollableControl1.BaseControl.ActiveDocument);
		}

		// Opening a project drawing: it is read-only while its record is locked or checked out by
		// another user.
		public void LoadDrawingAttributes(Workspace ws)
		{
			if (DrawingsItem == null)
				return;
			// A drawing checked out to the current user stays editable even if locked. If
			// DrawingsItem is null, IsReadOnly is not touched.
			IsReadOnly = (DrawingsItem.Locked == true || DrawingsItem.CheckedOut == true)
				&& DrawingsItem.CheckedOutBy != ws.Identity.MyUser;
		}

		// F3: the paper layout's lock (the project's "Secure" drawing setting) is switched.
		public void ToggleModelPaperLock()
		{
			bool secure;
			// A missing or unparsable setting counts as true, so the first toggle stores "False".
			if (!bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Drawing, "Secure", true.ToString()), out secure))
				secure = true;
			SettingsUtilities.SetProjectSetting(SettingsPaths.Drawing, "Secure", (!secure).ToString());
		}
	}
}
