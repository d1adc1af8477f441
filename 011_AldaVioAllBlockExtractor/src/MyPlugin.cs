/*
 * Writes every eligible block of the active drawing to its own .dwg file in a folder the user
 * picks. Loading and unloading do nothing, and permission is always granted. ExtractAllInserts
 * checks for an active drawing and asks for a folder. It then walks the block collection, logging
 * progress to the command line, and writes each block with its bounding-box centre as the base
 * point.
 */
using System;
using AldaVio.Interfaces;


using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;



using DevExpress.XtraEditors;



namespace AldaVio.AllBlockExtractor
    {
    public class MyPlugin: IPluginCore
        {
        
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id) {return true;}
        public void Load(IWorkspace ws)
            {
            }
       


        public void Unload(IWorkspace ws)
            {
            }

        public static void ExtractAllInserts(Workspace ws)
            {

            // Nothing happens, not even the folder dialog, when the active-drawing check fails.
            if (!Commands.IsActiveDrawing(ws, true)) return;

            var FBD = new System.Windows.Forms.FolderBrowserDialog();
            if (FBD.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;//End if User cancelled
            string mSaveDir = FBD.SelectedPath;

            // Decremented before each message, so three blocks report 2, 1 and 0 left; skipped
            // blocks are counted too.
            int cnt=ws.ActiveDrawing.Blocks.Count;
            try
            {
                foreach (VectorDraw.Professional.vdPrimaries.vdBlock blk in ws.ActiveDrawing.Blocks)
                {
                    cnt--;
                    ws.MainForm.TheCommandLine.AppendHistory(string.Format("Writing Block: {0} - there are {1} blocks left to convert",blk.Name,cnt.ToString()));

                    if (blk.IsXref) continue;
                    if (blk.Deleted) continue;
                    // The name test is case-insensitive because the name is lowered first.
                    if (blk.Name.ToLower().StartsWith("vdclip")) continue;

                    var bbox=blk.Entities.GetBoundingBox(true, false);
                    // The base point is the box centre in X and Y, measured from the box's minimum
                    // corner; a box spanning 10..30 in X gives X = 20.
                    var bPt = new VectorDraw.Geometry.gPoint(bbox.Min.x + bbox.Width/2, bbox.Min.y + bbox.Height/2);
                    // Each file is named after its block and placed in the chosen folder.
                    ws.ActiveDrawing.CommandAction.CmdWriteBlock(blk.Name, bPt, System.IO.Path.Combine(mSaveDir, blk.Name+".dwg"));

                    }
                }
            catch (Exception ex)
                {
                // One failure ends the loop, so later blocks are not written.
                XtraMessageBox.Show("Error Writing All Blocks\n" + ex.Message);
                }
            }



        }//End AddinClass
    }
