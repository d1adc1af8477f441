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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveJumps(vdPolyline pline)
		{
			Vertexes OriginaVertexes;
			string cableInfoText;
			DrawCableInfo aDrCableInf;
			int VerticesAdded;
			string[] VertexSegmentArray;
			int VertexSegmetCOunt;
			
			// The clone is taken before any removal, so comparing its count with the live list
			// afterwards gives how many vertices were dropped.
			OriginaVertexes = (Vertexes)(pline.VertexList.Clone());
			
			ReIndexableVertexList.ReIndexForPline(pline);
			
			cableInfoText = XDataFunctions.GetWCDB_REF_4(pline);
			if(String.IsNullOrEmpty(cableInfoText))
			{
				return;
			}
			
			aDrCableInf = new DrawCableInfo(cableInfoText);
			
			DrawCableFunctions aDrwCablFunc = 
				new DrawCableFunctions(application);
			aDrwCablFunc.RemoveInlinePoints(pline,aDrCableInf);
			
			// Despite the name, this counts removed vertices: 10 before and 6 after gives 4.
			VerticesAdded = (OriginaVertexes.Count - pline.VertexList.Count);
			
			// When nothing was removed, the stored id and vertex metadata are left unchanged.
			if(VerticesAdded == 0)
			{
				return;
			}
			
			// The id moves down by the number removed, mirroring the increase made when jumps are
			// added.
			aDrCableInf.SetId(aDrCableInf.Id - VerticesAdded);
			
			XDataFunctions.SetWCDB_REF_4(pline, aDrCableInf.ToString());
			
			foreach(vdXProperty item in pline.XProperties)
			{
				// Only an exact name match is adjusted here, while the insert path matches any
				// name that contains the vertices key.
				if(item.Name == wdblConstantes.WCDB_VERTICES)
				{
					VertexSegmentArray = item.PropValue.ToString().Split('|');
					// Values are expected as two parts split on '|'; any other shape is skipped,
					// and a second part that is not numeric throws.
					if(VertexSegmentArray.Length == 2)
					{
						// A value such as "A|12" with 4 vertices removed becomes "A" plus the
						// delimiter plus "8".
						VertexSegmetCOunt = Convert.ToInt32(VertexSegmentArray[1]);
						VertexSegmetCOunt = VertexSegmetCOunt - VerticesAdded;
						
						VertexSegmentArray[1] = VertexSegmetCOunt.ToString();
						item.PropValue = VertexSegmentArray[0] + wdblConstantes.WCDB_PROP_DELIMITER + VertexSegmentArray[1];
					}
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vdPolyline AddVertex()
		{
			vdPolyline pline = null;
			int index =-1;
			vdSelection aSel;
			gPoint pt;
			
			DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(xlate.TR("Select a polyline to add a vertex to"));
			aSel = GetGripSelection(true);
			if(aSel.Count <= 0)
			{
				DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(xlate.TR("Select a polyline to add vertex"));
				var action = DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.CommandAction as vdCommandAction;
				if(!action.CmdSelect("Select Entity"))
				{
					DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(null);
					return pline;
				}
				
				aSel = DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Selections.FindName("PREVIOUS_SELECTION");
				if(aSel == null)
				{
					return null;
				}
				if(aSel.Count <= 0)
				{
					DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(null);
					return pline;
				}
			}
			
			if(!(aSel[0] is vdPolyline))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show
					(this, xlate.TR("Select a polyline"));
				DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(null);
				return pline;
			}
			pline = (vdPolyline)aSel[0];
			
			DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(xlate.TR("Select a point, or a vertex. OR (Esc) to cancel ..."));
			pt = (gPoint)DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.ActionUtilityObj.getUserPoint();
			if(pt == null)
			{
				DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(null);
				return pline;
			}
			
			index = pline.VertexList.FindVertexPoint(pt);
			if(index == -1)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show
					(this, xlate.TR("No vertex found at that point"));
				DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(null);
				return pline;
			}
			
			DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(xlate.TR("Specify a location to insert the vertex ..."));
			pt = (gPoint)DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.ActionUtilityObj.getUserPoint();
			if(pt == null)
			{
				DKAJBIPBJFGHAGBMFIHPDHDNGIBPIDNKPPGO.Prompt(null);
				return pline;
			}

			// The chosen vertex index and the second picked point are passed on; the point becomes
			// the doubled jump vertex.
			return AddVertex(pline, index, new Vertex(pt));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public vdPolyline AddVertex(vdPolyline pline, int index, Vertex vertToInsert)
		{
			string cableInfoText = null;
			DrawCableInfo aDrCableInf = null;
			string[] VertexSegmentArray;
			int VertexSegmetCOunt;
			int VerticesAdded;
			
			// The same vertex is inserted twice at consecutive positions, so the jump is two
			// coincident points and the count rises by exactly 2.
			pline.VertexList.InsertAt(index,vertToInsert);
			pline.VertexList.InsertAt(index + 1, vertToInsert);
			VerticesAdded = 2;
			
			cableInfoText = XDataFunctions.GetWCDB_REF_4(pline);
			
			if(!String.IsNullOrEmpty(cableInfoText))
			{
				aDrCableInf = new DrawCableInfo(cableInfoText);
				// The id rises by 2 to keep it in step with the added vertices.
				aDrCableInf.SetId(aDrCableInf.Id + VerticesAdded);
				XDataFunctions.SetWCDB_REF_4(pline, aDrCableInf.ToString());
				
				foreach(vdXProperty item in pline.XProperties)
				{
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
			
			// Update recalculates the figure after the vertex list changes, and Invalidate redraws
			// it.
			pline.Update();
			pline.Invalidate();
			
			return pline;
		}
	}
}
