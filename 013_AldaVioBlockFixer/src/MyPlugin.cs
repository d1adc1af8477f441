/*
 * Batch-processes DWG drawings. A dialog collects the options. Each chosen file (one file, or
 * every .dwg in a folder in bulk mode) is opened into a single shared document, optionally
 * rescaled and moved to the origin, exploded, given an optional bounding rectangle and a set of
 * attribute definitions, then saved back over itself with a rendered preview and optionally copied
 * into a blocks support folder. BlockFixer shows the dialog and loops over files. DoIt runs the
 * per-file steps in a fixed order, and AddAttributes with CreateAttrib builds the attribute
 * definitions. Success and most failures are written to the workspace command-line history.
 */
using System;
using System.Text;
using AldaVio.Interfaces;
using System.Windows.Forms;
using System.Drawing;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Render;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Components;
using vdxFcnv;
using System.IO;
using VectorDraw.Serialize;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdPrimaries;
using AldaVio;
using VectorDraw.Professional.Utilities;

namespace AldaVio.BlockFixer
{
    /// <summary>
    /// Host plugin entry class; the host calls HasPermissionToRun, Load and Unload, while the work
    /// is done by the static BlockFixer method.
    /// </summary>
    public class MyPlugin:IPluginCore
    {
        /// <summary>
        /// Set by BlockFixer before any file is opened, so the static progress handler
        /// Document_OnProgress can reach the workspace's progress reporting.
        /// </summary>
        private static Workspace workSpace;

        /// <summary>
        /// Grants permission unconditionally, whatever workspace or identity is passed.
        /// </summary>
        public bool  HasPermissionToRun(IWorkspace ws, Identity id)
        {
 	        return true;
        }
        public void Load(IWorkspace ws)
        {
        }
        public void Unload(IWorkspace ws)
        {
        }

        /// <summary>
        /// Inserted into the "Error saving" message in DoIt; it stays null unless doc_GenericError
        /// runs.
        /// </summary>
        private static string lastErr = null;
        /// <summary>
        /// Shows the options dialog and then processes either every .dwg in the chosen folder or
        /// the single chosen file, reusing one document for all of them.
        /// </summary>
        public static void BlockFixer(Workspace ws)
        {
            workSpace = ws;
            Form1 myDlg = new Form1(ws);

            // Only a Cancel result stops the run; any other dialog result goes on to processing.
            if (myDlg.ShowDialog() == DialogResult.Cancel) return;
            StringBuilder sb = new StringBuilder();

            // A component is created here instead of using the workspace's open drawing, so files
            // are converted without touching what the user has on screen.
            vdDocumentComponent doc_comp = new vdDocumentComponent();

            // The handler is attached once to the shared document, so progress from every file
            // opened into it is forwarded to the workspace.
            doc_comp.Document.OnProgress += new VectorDraw.Professional.Utilities.ProgressEventHandler(Document_OnProgress);

            vdDocument doc = doc_comp.Document;
            doc.EnsureDefaults();

            if (myDlg.ceBulk.Checked == true)
            {
               
                // Only the folder's top level is searched; subfolders are not included. Files are
                // handled one after another in the same document.
                string[] fpaths = Directory.GetFiles(myDlg.bePath.Text,"*.dwg");
                 foreach(string fpath in fpaths )
                    DoIt(ws,myDlg,doc, fpath);
            }
            else
                DoIt(ws, myDlg, doc, myDlg.beFile.Text);
        }

        /// <summary>
        /// Runs the per-file pipeline in order: open, scale, move, explode, bounding box,
        /// attributes, preview, save, copy. Any failed open, save or copy writes a history line and
        /// returns early, so that file gets no "Converted" message.
        /// </summary>
        static void DoIt(Workspace ws,Form1 f, vdDocument doc, string fileName)
        {
            
            bool retVal = ConversionUtilities.OpenDwg(doc, fileName);
            if (retVal == false)
            {
                // A file that fails to open is skipped and only logged, so a bulk run continues
                // with the next path.
                ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error opening {0}", fileName));
                return;
            }

            vdSelection sel = new vdSelection("fixerSel");
            // The selection is bound to the document without registering it in the document's
            // named selections.
            sel.SetUnRegisterDocument(doc);
            
            // All later selecting, moving and adding of entities works on the Model layout, so the
            // layout is activated before the selection is built.
            doc.ActiveLayOut  = doc.LayOuts.FindName("Model");

            sel.RemoveAll();
            // Selects every entity in the active layout; this selection is used for scaling and,
            // after reselecting, for moving and exploding.
            sel.Select(RenderSelect.SelectingMode.SelectingAll, null);

            // Only the first checked unit option is applied, and all scaling is about the origin.
            // For example, with ceMtoI a 254-unit width becomes 254 / 25.4 = 10, and with ceItoM
            // 10 becomes 254.
            if (f.ceDontScale.Checked == false)
            {
                if (f.ceMtoI.Checked == true)
                    doc.CommandAction.CmdScale(sel, new gPoint(0, 0), 1 / 25.4);
                else if (f.ceItoM.Checked == true)
                    doc.CommandAction.CmdScale(sel, new gPoint(0, 0), 25.4);
                else if (f.ceMMtoCM.Checked == true)
                    doc.CommandAction.CmdScale(sel, new gPoint(0, 0), 1 / 10.0);
                else if (f.ceItoCM.Checked == true)
                    doc.CommandAction.CmdScale(sel, new gPoint(0, 0), 2.54);
                else if (f.ceCMtoI.Checked == true)
                doc.CommandAction.CmdScale(sel, new gPoint(0, 0), 1 / 2.54);


            }

            Box bb = null;
            // The bounding box is taken after scaling, so the offset matches the new size. With
            // Left=10, Bottom=20, Width=40 and Height=60, the centre is (30,50); that point, or
            // (10,20) when ceLL is checked, is moved onto (0,0).
            if (f.ceDontMove.Checked == false)
            {
                sel.Select(RenderSelect.SelectingMode.SelectingAll, null);
                bb = sel.GetBoundingBox();
                gPoint ip  = new gPoint(bb.Left + (bb.Width / 2), bb.Bottom + (bb.Height / 2));
                gPoint ipll = new gPoint(bb.Left, bb.Bottom);
                if (f.ceLL.Checked == true)
                    doc.CommandAction.CmdMove(sel, ipll, new gPoint(0, 0));
                else
                    doc.CommandAction.CmdMove(sel, ip, new gPoint(0, 0));

            }

            // Each selected figure gets Explode and then Update, so that the reselect below
            // reflects the result.
            foreach (vdFigure e in sel)
            {
                e.Explode();
                e.Update();
            }
            
            // The selection is rebuilt after exploding, so the bounding box below is measured from
            // the entities as they are now.
            sel.RemoveAll();
            sel.Select(RenderSelect.SelectingMode.SelectingAll, null);

            bb = sel.GetBoundingBox();
            // hwperc is one percent of the width, and AddWidth receives ten of them. For example,
            // a width of 200 gives hwperc 2, and 20 is passed to AddWidth. The widened box sets
            // both the rectangle and the attribute base point.
            double hwperc = (bb.Width / 100);
            bb.AddWidth(hwperc * 10);

            if (f.ceShowBoundingBox.Checked == true)
            {

                // The optional outline rectangle takes its corner and size from the widened box
                // and its colour from the dialog's colour editor.
                vdRect _bbr = new vdRect();
                _bbr.SetUnRegisterDocument(doc);
                _bbr.setDocumentDefaults();
                _bbr.PenColor.FromSystemColor((System.Drawing.Color)f.colorEditBB.EditValue);
                _bbr.InsertionPoint = new gPoint(bb.Left, bb.Bottom);
                _bbr.Height = bb.Height;
                _bbr.Width = bb.Width;   
                _bbr.PenWidth = 0.1;

          
                doc.ActiveLayOut.Entities.AddItem(_bbr);
            }

            //  Add attributes
            if (f.ceAddWCAtts.Checked == true)
            {
                // Attributes are anchored at the midpoint of the widened bounding box, with text
                // height 0.25.
                AddAttributes(doc, ws, bb.MidPoint, 0.25);
            } 
            // Save the document

            sel.RemoveAll();

            // File properties, including the preview flag, are set before saving, so they are
            // written with the file.
            doc.FileProperties.SaveImagePreview = true;
            doc.FileProperties.Title ="AldaVio Document";
            doc.FileProperties.Subject = "Cool Stuff";

            // Zooming to extents and regenerating before rendering makes the 250×250 preview show
            // the whole drawing at its current state.
            doc.ActiveLayOut.ZoomExtents();

            doc.CommandAction.RegenAll();
            Bitmap bm = new Bitmap(250, 250);
            Graphics gr = Graphics.FromImage(bm);
            doc.ActiveLayOut.RenderToGraphics(gr, null, bm.Width, bm.Height);
            // The Graphics object is released before the bitmap is handed to SetPreviewImage, and
            // the bitmap is disposed after that call.
            gr.Dispose();   
            doc.FileProperties.SetPreviewImage(bm);
            bm.Dispose();
            // The drawing is saved under the same path it was opened from, replacing the source
            // file.
            retVal = ConversionUtilities.SaveDwg(doc,fileName);
            if (retVal == false)
            {
                ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error saving {0} - {1}", fileName,lastErr ));
                return;
            }

            // The copy is made from the just-saved file. The destination is a fixed subfolder of
            // the %BLOCKS% support path, plus the optional folder from txtFolder, and the name can
            // carry a txtPrepend prefix.
            if (f.ceDontCopy.Checked == false)
            {
                string localBlockPath = null;
                string nfileName = Path.GetFileName(fileName);
                if ( f.ceCopyEls.Checked == true){

                    try
                    {
                        // Elevation blocks go under "2D_Elevations". The folder is created if
                        // missing, and File.Copy overwrites an existing file of the same name.
                        localBlockPath = Path.Combine(CommonPaths.Paths.GetSupportPath("%BLOCKS%"), "2D_Elevations");
                        if (string.IsNullOrEmpty(f.txtFolder.Text) == false)
                            localBlockPath = Path.Combine(localBlockPath, f.txtFolder.Text);
                        if (Directory.Exists(localBlockPath) == false)
                            Directory.CreateDirectory(localBlockPath);
                        if (string.IsNullOrEmpty(f.txtPrepend.Text) == false)
                            nfileName = f.txtPrepend.Text + nfileName;

                        System.IO.File.Copy(fileName, Path.Combine(localBlockPath, nfileName), true);
                    }
                    catch (Exception e)
                    {
                        // Any exception while building the path, creating the folder or copying
                        // ends this file's processing; the converted drawing stays saved at its
                        // source path.
                        ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error copying {0} - the file has been converted by not copied", fileName));
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // Without ceCopyEls the same steps target the "Shape Files" folder
                        // instead.
                        localBlockPath = Path.Combine(CommonPaths.Paths.GetSupportPath("%BLOCKS%"), "Shape Files");
                        if (string.IsNullOrEmpty(f.txtFolder.Text) == false)
                            localBlockPath = Path.Combine(localBlockPath, f.txtFolder.Text);
                        if (Directory.Exists(localBlockPath) == false)
                            Directory.CreateDirectory(localBlockPath);
                        if (string.IsNullOrEmpty(f.txtPrepend.Text) == false)
                            nfileName = f.txtPrepend.Text + nfileName;
                        System.IO.File.Copy(fileName, Path.Combine(localBlockPath, nfileName), true);
                    }
                    catch (Exception e)
                    {
                        ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error copying {0} - the file has been converted by not copied", fileName));
                        return;
                    }
                }
            }
                // Reached only when open, save and the optional copy all succeeded.
                ws.MainForm.TheCommandLine.AppendHistory(string.Format("Converted: {0}", fileName));
                // Lets the UI process pending messages between files, so history and progress
                // update during a bulk run.
                Application.DoEvents();
           
        }

        /// <summary>
        /// Records the last member name and message in lastErr, joined by a dash, for use in the
        /// save-error history line.
        /// </summary>
        static void doc_GenericError(object sender, string Membername, string errormessage)
        {

            lastErr = string.Format("{0}-{1}", Membername, errormessage);
        }
        /// <summary>
        /// Forwards document progress to the workspace. The checked cast throws OverflowException
        /// if percent does not fit in an int.
        /// </summary>
        static void Document_OnProgress(object sender, long percent, string jobDescription)
        {
            workSpace.Commands.SetProgress(checked((int) percent));
        }

        /// <summary>
        /// Add all the standard attributes to the bock.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ws"></param>
        /// <param name="basepoint"></param>
        /// <param name="textHeight"></param>
        static void AddAttributes(vdDocument doc, Workspace ws, gPoint basepoint, double textHeight)
        {
            vdAttribDef ta = new vdAttribDef();
            vdAttribDef tb = new vdAttribDef();
            vdAttribDef tc = new vdAttribDef();
            vdAttribDef td = new vdAttribDef();
            vdAttribDef te = new vdAttribDef();
            vdAttribDef tf = new vdAttribDef();
            vdAttribDef tg = new vdAttribDef();
            vdAttribDef th = new vdAttribDef();

            double dAngle = 0.0;
            VdConstHorJust horJust = VdConstHorJust.VdTextHorClient;
            VdConstVerJust vertJust = VdConstVerJust.VdTextvClient;

            vertJust = VdConstVerJust.VdTextVerBottom;
            bool firstAtt = true;
            gPoint Ip;

            bool fnd_sysname = false;
            bool fnd_location = false;
            bool fnd_manufacturer = false;
            bool fnd_equipmentname = false;
            bool fnd_alias = false;
            bool fnd_desc = false;
            bool fnd_user1 = false;
            bool fnd_user2 = false;
            bool fnd_user3 = false;
            bool fnd_user4 = false;

            vdAttribDef aff;
            // Only entities of the active layout are scanned, which is Model as set in DoIt.
            foreach (vdFigure fig in doc.ActiveLayOut.Entities)
            {
                if (fig is vdAttribDef)
                {
                    aff = (vdAttribDef)fig;
                    // Tags are uppercased, so "SysName", "sysname" and "SYSNAME" all match the
                    // same case.
                    if (aff.TagString.ToUpper() == "SYSNAME")
                    {
                        fnd_sysname = true;
                        aff.ValueString = "SYSNAME";
                    }
                    else if (aff.TagString.ToUpper() == "MANUFACTURER" || aff.TagString.ToUpper() == "MANUFACTURERNAME")
                    {
                        fnd_manufacturer = true;
                        aff.ValueString = "MANUFACTURER";
                    }
                    else if (aff.TagString.ToUpper() == "EQUIPMENTNAME")
                    {
                        fnd_equipmentname = true;
                        aff.ValueString = "EQUIPMENTNAME";
                    }
                    else if (aff.TagString.ToUpper() == "LOCATION")
                    {
                        fnd_location = true;
                        aff.ValueString = "LOCATION";
                    }
                    else if (aff.TagString.ToUpper() == "ALIAS")
                    {
                        fnd_alias = true;
                        aff.ValueString = "ALIAS";
                    }
                    else if (aff.TagString.ToUpper() == "DESCRIPTION")
                    {
                        fnd_desc = true;
                        aff.ValueString = "DESCRIPTION";
                    }
                    else if (aff.TagString.ToUpper() == "USER1")
                    {
                        fnd_user1 = true;
                        aff.ValueString = "USER1";
                    }
                    else if (aff.TagString.ToUpper() == "USER2")
                    {
                        fnd_user2 = true;
                        aff.ValueString = "USER2";
                    }
                    else if (aff.TagString.ToUpper() == "USER3")
                    {
                        fnd_user3 = true;
                        aff.ValueString = "USER3";
                    }
                    else if (aff.TagString.ToUpper() == "USER4")
                    {
                        fnd_user4 = true;
                        aff.ValueString = "USER4";
                    }

                }

            }

     

            horJust = VdConstHorJust.VdTextHorLeft;
            vertJust = VdConstVerJust.VdTextVerBottom;
   
            // SysName is the only standard attribute created visible (invisible=false); the ones
            // after it pass firstAtt, which is still true and so makes them invisible.
            if (fnd_sysname == false)
            {
                Ip = basepoint;
        
                    dAngle = 0;
                    ta = CreateAttrib(false , "SysName", "SysName", Ip, textHeight, "SysNames", doc);

                ta.HorJustify = horJust;
                ta.VerJustify = vertJust;
                // Layer and style are looked up by name here and are not created first in this
                // method, unlike the description and USER ones below.
                ta.Layer = doc.Layers.FindName("SysNames");
                ta.Style = doc.TextStyles.FindName("WC_SYSNAME");
                
                ta.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(ta);
                ta = null;
            }

            if (fnd_location == false)
            {
                Ip = basepoint;
                
                    // The Location attribute goes on the "Location" layer with the WC_LOCATION
                    // text style; the same pattern repeats for manufacturer, equipment and alias
                    // with their own names.
                    tb = CreateAttrib(firstAtt , "Location", "Location", Ip, textHeight, "Location", doc);

                tb.HorJustify = horJust;
                tb.VerJustify = VdConstVerJust.VdTextVerBottom;
                tb.Layer = doc.Layers.FindName("Location");
                tb.Style = doc.TextStyles.FindName("WC_LOCATION");

                tb.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tb);
            } 
            if (fnd_manufacturer == false)
            {
                Ip = basepoint;

                    // The created tag is "ManufacturerName", while the value and layer use
                    // "Manufacturer".
                    tc = CreateAttrib(firstAtt, "ManufacturerName", "Manufacturer", Ip, textHeight, "Manufacturer", doc);

                tc.HorJustify = horJust;
                tc.VerJustify = VdConstVerJust.VdTextVerBottom;
                tc.Layer = doc.Layers.FindName("Manufacturer");
                tc.Style = doc.TextStyles.FindName("WC_MANUFACTURER");

                tc.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tc);
            }
            if (fnd_equipmentname == false)
            {
                Ip = basepoint;
          
                    td = CreateAttrib(firstAtt, "EquipmentName", "EquipmentName", Ip, textHeight, "Equipment", doc);

                td.HorJustify = horJust;
                td.VerJustify = VdConstVerJust.VdTextVerBottom;
                td.Layer = doc.Layers.FindName("Equipment");
                td.Style = doc.TextStyles.FindName("WC_EQUIPMENT");

                td.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(td);
            }

            if (fnd_alias == false)
            {
                Ip = basepoint;

                    // The alias attribute reuses the tf variable, which the later blocks also
                    // reassign.
                    tf = CreateAttrib(firstAtt, "Alias", "Alias", Ip, textHeight, "Alias", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;
                tf.Layer = doc.Layers.FindName("Alias");
                tf.Style = doc.TextStyles.FindName("WC_ALIAS");

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
            }


            doc.PointStyleMode = 7;
            doc.PointStyleSize = 0.25;

           

        vdTextstyle txstyle = new vdTextstyle();


            // The description and USER text styles are added only when FindName finds none, so
            // running on an already processed file adds no duplicates.
            txstyle = doc.TextStyles.FindName("WC_DESCRIPTION");
            if (txstyle == null)
            {
                doc.TextStyles.Add("WC_DESCRIPTION");
            }
            txstyle = doc.TextStyles.FindName("WC_USER1");
            if (txstyle == null)
            {
                doc.TextStyles.Add("WC_USER1");
            }
            txstyle = doc.TextStyles.FindName("WC_USER2");
            if (txstyle == null)
            {
                doc.TextStyles.Add("WC_USER2");
            }
            txstyle = doc.TextStyles.FindName("WC_USER3");
            if (txstyle == null)
            {
                doc.TextStyles.Add("WC_USER3");
            }
            txstyle = doc.TextStyles.FindName("WC_USER4");
            if (txstyle == null)
            {
                doc.TextStyles.Add("WC_USER4");
            }

            vdLayer nwLayer = null;
            // The matching layers are ensured in the same way before the attributes that use them
            // are created, so the FindName calls below can locate them.
            nwLayer = doc.Layers.FindName("WC_DESCRIPTION");
            if (nwLayer == null)
            {
                doc.Layers.Add("WC_DESCRIPTION");
            }
            nwLayer = doc.Layers.FindName("WC_USER1");
            if (nwLayer == null)
            {
                doc.Layers.Add("WC_USER1");
            }
            nwLayer = doc.Layers.FindName("WC_USER2");
            if (nwLayer == null)
            {
                doc.Layers.Add("WC_USER2");
            }
            nwLayer = doc.Layers.FindName("WC_USER3");
            if (nwLayer == null)
            {
                doc.Layers.Add("WC_USER3");
            }
            nwLayer = doc.Layers.FindName("WC_USER4");
            if (nwLayer == null)
            {
                doc.Layers.Add("WC_USER4");
            }

            Ip = basepoint;
            if (fnd_desc == false)
            {
                tf = null;
                   // The description attribute is tagged "EquipmentDescription" even though the
                   // search above matches "DESCRIPTION".
                   tf = CreateAttrib(firstAtt, "EquipmentDescription", "Description", Ip, textHeight, "WC_DESCRIPTION", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;
                tf.Layer = doc.Layers.FindName("WC_DESCRIPTION");
                tf.Style = doc.TextStyles.FindName("WC_DESCRIPTION");

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
            }

            Ip = basepoint;
            if (fnd_user1 == false)
            {
                tf = null;
          

                    // The USER1 to USER4 blocks differ only in tag, layer and style name.
                    tf = CreateAttrib(firstAtt,"USER1", "USER1", Ip, textHeight, "WC_USER1", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;
                tf.Layer = doc.Layers.FindName("WC_USER1");
                tf.Style = doc.TextStyles.FindName("WC_USER1");

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
            }
            Ip = basepoint;
            if (fnd_user2 == false)
            {
                tf = null;
        
                    tf = CreateAttrib(firstAtt,"USER2", "USER2", Ip, textHeight, "WC_USER2", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;
                tf.Layer = doc.Layers.FindName("WC_USER2");
                tf.Style = doc.TextStyles.FindName("WC_USER2");
                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
            }
            Ip = basepoint;
            if (fnd_user3 == false)
            {
                tf = null;
           

                    tf = CreateAttrib(firstAtt, "USER3", "USER3", Ip, textHeight, "WC_USER3", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;
                tf.Layer = doc.Layers.FindName("WC_USER3");
                tf.Style = doc.TextStyles.FindName("WC_USER3");

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
            }
            Ip = basepoint;
            if (fnd_user4 == false)
            {
                tf = null;
       

                    tf = CreateAttrib(firstAtt, "USER4", "USER4", Ip, textHeight, "WC_USER4", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;
                tf.Layer = doc.Layers.FindName("WC_USER4");
                tf.Style = doc.TextStyles.FindName("WC_USER4");

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
                tf = null;
                // firstAtt becomes false only inside this block, after all the standard attributes
                // have been created.
                firstAtt = false;
                
                
                
            }

            
            
           // hidden attribs
            tf = CreateAttrib(true, "CreatedWith", AldaVioVersionNumber.NorviLix.ToString(),Ip, textHeight, "0", doc);              

                // CreatedWith is always added on layer "0" as invisible, whatever was found in the
                // scan; its value is the string form of that version member.
                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
                tf = null;
                firstAtt = false;

                //  Read Only EquipID
            tf = CreateAttrib(true, "Read Only EquipID", string.Empty, Ip, textHeight, "0", doc);
                
                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;

                // WC_TYPE is created invisible on layer "0" with the value "WC_EQUIPMENT" and then
                // added to the layout.
                tf = CreateAttrib(true, "WC_TYPE", "WC_EQUIPMENT", Ip, textHeight, "0", doc);

                tf.HorJustify = horJust;
                tf.VerJustify = VdConstVerJust.VdTextVerBottom;

                tf.Invalidate();
                doc.ActiveLayOut.Entities.AddItem(tf);
                tf = null;
                firstAtt = false;
  

        }

        /// <summary>
        /// Builds an attribute definition bound to doc with document defaults. A null or empty tag
        /// or value becomes string.Empty. The layer is found by name, and invisible sets
        /// InVisibleMode. The result is not added to any layout; callers do that.
        /// </summary>
        static VectorDraw.Professional.vdFigures.vdAttribDef CreateAttrib(bool invisible ,string tag, string value, gPoint Insertionpt, double txtHt, string layername, vdDocument doc)
        {
            VectorDraw.Professional.vdFigures.vdAttribDef attrib = new VectorDraw.Professional.vdFigures.vdAttribDef();
            
            // The document is attached before setDocumentDefaults is called.
            attrib.SetUnRegisterDocument(doc);
      
            attrib.setDocumentDefaults();

            attrib.Height = txtHt;
            attrib.TagString = string.IsNullOrEmpty(tag) ? string.Empty : tag;
            attrib.ValueString = string.IsNullOrEmpty(value) ? string.Empty : value;
      
            // If no layer has this name, the FindName result is still assigned; callers that set
            // Layer again after creation overwrite it.
            attrib.Layer = doc.Layers.FindName(layername);
            attrib.InVisibleMode = invisible;

            attrib.InsertionPoint = Insertionpt;
            
            return attrib;



        }

    }
}
