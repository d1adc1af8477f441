using System;
using System.Drawing;
using AldaVio.Interfaces;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using EntitySpaces.Interfaces;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

namespace AldaVio.Pinouts
{
    /// <summary>
    /// My First Plug-in Core
    /// </summary>
    public class MyPlugin : IPluginCore
    {
        //command info
        CommandInfo ci = null;

        //this is the image index
        int MyIconIndex = 26;

        //this is my node
        TreeListNode myNode = null;

        //this is my workspace, keep it so you can use it.
        Workspace workSpace=null;

        /// <summary>
        /// My first plug-in core entry
        /// </summary>
        public MyPlugin()
        {

        }

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            //AldaVio supports two application modes, single and multiple user, so lets see, 
            //if the current app mode is  multiple user return true for any user otherwice return false.
            if (ws.AppMode == AppModes.MultipleUser)
                return true;
            else
                return false;
        }

        public void Load(IWorkspace ws)
        {
            //cast the ws as a workspace object
            //we need to do this because the core has no direct knowledge of the Workspace Object
            workSpace =(Workspace) ws;

            //register a command
            ci = new CommandInfo();

            //this is the plug-in assembly location, you put here the full path to your dll!! (file names are case-sensitive here: the build writes .dll)
            ci.Assembly = "AldaVio.Pinouts.dll";

            //this is namespace and class name (NameSpaceAndClass is the correct name)
            ci.NameSpaceAndClass = "AldaVio.Pinouts.MyPlugin";

            //this is the method
            ci.MethodName = "MyMethod";

            //this is the command long name
            ci.CommandLongName = "Pinouts";
            // An empty alternate name leaves the command reachable by its long name and the "po"
            // shortcut.
            ci.CommandAlt = "";
            //this is the comand shortcut
            ci.ShortCut = "po";

            //register the command
            ws.Commands.RegisterCommand(ci);

            //please! check existent icons, use always the same!
            bool imageNotfound = false;
            foreach (string s in workSpace.MainForm.TheProjectExplorer.ilProjectExplorer.Images.Keys)
            {
                // Image keys are matched by exact, case-sensitive file name, so the icon is added
                // to the shared image list once and later loads reuse its index.
                if (s == "pinouts16.png")
                {
                    // Despite its name, this flag is true when the icon was found; the
                    // add-from-disk branch below runs only when it stays false.
                    imageNotfound = true;
                    MyIconIndex = workSpace.MainForm.TheProjectExplorer.ilProjectExplorer.Images.IndexOfKey(s);
                    break;
                }
            }

            // If the file is also missing from disk, MyIconIndex keeps its default of 26.
            if (!imageNotfound)
            {
                string filename = System.IO.Path.Combine(ws.GetApplicationDataDirectory (), "Plugins\\Pinouts\\pinouts16.png");
                if (System.IO.File.Exists(filename))
                {
                    Bitmap mybmp = new Bitmap(filename);
                    workSpace.MainForm.TheProjectExplorer.ilProjectExplorer.Images.Add(mybmp);
                    // The new bitmap is appended, so its index is the last one in the list.
                    MyIconIndex = workSpace.MainForm.TheProjectExplorer.ilProjectExplorer.Images.Count - 1;
                }
            }

            //now subscribe to the project explorer node event load so my own node can be loaded into the projec explorere no matter what
            ws.MainForm.TheProjectExplorer.QueryProjectExplorerNodes += new AldaVio.Delegates.QueryProjectExplorerNodesDelegate(TheProjectExplorer_QueryProjectExplorerNodes);

            //reload all project explorer nodes
            ws.MainForm.TheProjectExplorer.ReloadAllNodes();
        }

        private void TheProjectExplorer_QueryProjectExplorerNodes(object sender, AldaVio.Delegates.QueryProjectExplorerNodes e)
        {
            //search  for the global root so it shows just below the global root
            //and if not found just create it to attach a node to the  project explorer root.
            TreeListNode rootnode = null;
            foreach (TreeListNode node in e.rootNode.Nodes)
            {
                // Top-level nodes without a Tag (the explorer's Libraries and No active Project
                // nodes) are passed over.
                if (Convert.ToString(node.Tag) == "GLOBAL_ROOT")
                {
                    rootnode = node;
                    break;
                }
            }
            // With no GLOBAL_ROOT node present, the Pinouts node hangs directly under the explorer
            // root.
            if (rootnode == null)
            { rootnode = e.rootNode; }

            //here we register a child NODE. we need to pass
            //the rooth the iconindex and the selected iconindex
            //and also the COMAND INFO if we want, this way 
            //we link a command info to a node, and then when the node
            //is selected the command is launched,
            //this should be passed to null to show no command linked to this
            //node WHEN THE NODE IS SELECTED, otherwice pass the command info
            //the node must be a singleton.
            if (myNode == null)
            {
                // Passing ci links the node to the command, so selecting the node runs MyMethod.
                myNode = e.workSpace.MainForm.TheProjectExplorer.RegisterChildNode("Pinouts", rootnode, MyIconIndex, MyIconIndex, ci);
            }
        }

        public void Unload(IWorkspace ws)
        {
            // A new delegate over the same target and method compares equal, so this removes the
            // handler added in Load.
            ws.MainForm.TheProjectExplorer.QueryProjectExplorerNodes -= new AldaVio.Delegates.QueryProjectExplorerNodesDelegate(TheProjectExplorer_QueryProjectExplorerNodes);
            // If the query event never fired, myNode is still null when it is unregistered here.
            ws.MainForm.TheProjectExplorer.UnregisterChildNode(myNode);
        }

        /// <summary>
        /// IMPORTANT:This is the method a command will call so DO NOT change the name of this method.
        /// You own methods can be created also in  a class library, however this should be one method
        /// wich will launch whatever the command is made for.
        /// We need to cast the the IWorkSpace object as Workspace so we can use it to do what we want with AldaVio
        /// the IWorkspace does not gives send to our plugin INFO about the MA form or other AldaVio object instances
        /// </summary>
        /// <param name="ws">The current running instance of Workspace, cast it to AldaVio.Workspace object</param>
        public static void MyMethod(Workspace ws)
        {

            // Only one pin-out window is kept open: an existing one is focused instead of opening
            // a second.
            foreach (Form f in ws.MainForm.MdiChildren)
            {
                // The match is by simple type name, so any MDI child whose class is named Form1,
                // in any namespace, counts as this window.
                if (f.GetType().Name == "Form1")
                {
                    f.Focus();
                    return;
                }
            }
               testBench.Form1 form= new testBench.Form1(ws);
                // Setting MdiParent before Show opens the form inside the main window rather than
                // as a separate top-level window.
                form.MdiParent = ws.MainForm;
                form.Show();   
        }
        
    }
}
