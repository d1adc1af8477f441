/*
 * Sets up a tree-list project explorer that turns double-clicks on nodes into workspace commands
 * and lets other code subscribe to its events. The constructor attaches the double-click handler,
 * and InitControl supplies the workspace that handler and ReloadAllNodes use, so InitControl must
 * run before either can route commands. A double-click first raises
 * ProjectExplorerNodeDoubleClick, then picks a command-router overload from the node's Tag.
 * ReloadAllNodes clears and rebuilds the tree on the UI thread, telling ProjectNodesCleared
 * subscribers in between.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class ucProjectExplorer : XtraUserControl
    {

        #region Events

        /// <summary>
        /// Handlers are kept in the queryProjectExplorerNodes field through explicit add and remove
        /// accessors, and are invoked from that field rather than through the event.
        /// </summary>
        public event QueryProjectExplorerNodesDelegate QueryProjectExplorerNodes
        {
            add
            {
                queryProjectExplorerNodes = (QueryProjectExplorerNodesDelegate)Delegate.Combine(queryProjectExplorerNodes, value);
            }
            remove
            {
                queryProjectExplorerNodes = (QueryProjectExplorerNodesDelegate)Delegate.Remove(queryProjectExplorerNodes, value);
            }
        }

        /// <summary>
        /// Subscribers are called from ReloadAllNodes after the tree is emptied and before it is
        /// rebuilt, receiving a QueryProjectExplorerNodes built with a null first argument and the
        /// current workspace.
        /// </summary>
        public event QueryProjectExplorerNodesDelegate ProjectNodesCleared
        {
            add
            {
                projectNodesCleared += value;
            }
            remove
            {
                projectNodesCleared = (QueryProjectExplorerNodesDelegate)Delegate.Remove(projectNodesCleared, value);
            }
        }

        /// <summary>
        /// Raised on each double-click on a node with a non-null Tag, before the built-in dispatch;
        /// a handler that sets Consumed to true stops that dispatch.
        /// </summary>
        public event WCProjectExplorerNodeClickDelegate ProjectExplorerNodeDoubleClick
        {
            add
            {
                projectExplorerNodeDoubleClick = (WCProjectExplorerNodeClickDelegate)Delegate.Combine(projectExplorerNodeDoubleClick, value);
            }
            remove
            {
                projectExplorerNodeDoubleClick = (WCProjectExplorerNodeClickDelegate)Delegate.Remove(projectExplorerNodeDoubleClick, value);
            }
        }

        #endregion

        #region Ctor

        public ucProjectExplorer()
        {
            // The business-object holder is created before InitializeComponent, so it already
            // exists when the designer code runs.
            projectExplorerBOs = new ProjectExplorer.ProjectExplorerBOs();
            InitializeComponent();
            tlProjectExplorer.MouseDoubleClick += (sender, e) =>
                                                                      {
                                                                          // The handler acts only when the event reports
                                                                          // exactly two clicks.
                                                                          if (e.Clicks != 2)
                                                                              return;

                                                                          // The mouse position is mapped to a node, and clicks
                                                                          // on empty space give a null node and are ignored.
                                                                          TreeListHitInfo hitInfo = tlProjectExplorer.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                                                                          TreeListNode t = hitInfo.Node;
                                                                          if (t == null)
                                                                              return;

                                                                          if (t.Tag == null)
                                                                              return;

                                                                          var eventArgs = new WCProjectExplorerNodeClickEventArgs();
                                                                          eventArgs.Consumed = false;
                                                                          // CommandInfo is filled in only when the tag is one;
                                                                          // subscribers see it null for other tag kinds.
                                                                          if (t.Tag is CommandInfo) eventArgs.CommandInfo = (CommandInfo)t.Tag;
                                                                          eventArgs.WorkSpace = wsp;
                                                                          if (projectExplorerNodeDoubleClick != null)
                                                                          {
                                                                              eventArgs.Consumed = false;

                                                                              projectExplorerNodeDoubleClick(this, eventArgs);

                                                                              if (eventArgs.Consumed)
                                                                                  return;
                                                                          }

                                                                          //check drawing
                                                                          Drawings dr = t.Tag as Drawings;
                                                                          // A Drawings tag is routed as a string-table
                                                                          // command, passing the drawing's text and its
                                                                          // checked-out flag.
                                                                          if (dr != null)
                                                                          {
                                                                              this.wsp.Commands.CommandRouter(StringProtection.StringTable.Get(804970), wsp, dr.ToString(), dr.CheckedOut.Value);
                                                                              return;
                                                                          }

                                                                          // A tag whose text contains a string-table marker is
                                                                          // split on '|', the first part used as the command
                                                                          // and the second as its argument, so a tag of "A|B"
                                                                          // routes command "A" with argument "B".
                                                                          if (t.Tag.ToString().Contains(StringProtection.StringTable.Get(804996)))
                                                                          {
                                                                              string[] parts = t.Tag.ToString().Split('|');
                                                                              this.wsp.Commands.CommandRouter(parts[0].ToString(), wsp, parts[1]);
                                                                              return;
                                                                          }
                                                                          else if (t.Tag is CommandInfo)
                                                                          {
                                                                              CommandInfo x = (CommandInfo)t.Tag;
                                                                              // A CommandInfo without Args goes to the
                                                                              // single-argument overload, and one with Args passes
                                                                              // them on.
                                                                              if (x.Args == null)
                                                                              {
                                                                                  this.wsp.Commands.CommandRouter(x);
                                                                                  
                                                                              }
                                                                              else
                                                                              {
                                                                                  wsp.Commands.CommandRouter(x, x.Args);
                                                                              }

                                                                              return;
                                                                          }
                                                                          else
                                                                          {
                                                                              // A tag with a string-table prefix drops its first
                                                                              // two characters and is routed with the workspace
                                                                              // and true, and any other tag's whole text is used
                                                                              // as the command name.
                                                                              if (t.Tag.ToString().StartsWith(StringProtection.StringTable.Get(805002)))
                                                                              {
                                                                                  this.wsp.Commands.CommandRouter(t.Tag.ToString().Substring(2), wsp, true);
                                                                                  return;
                                                                              }
                                                                              this.wsp.Commands.CommandRouter(t.Tag.ToString());
                                                                          }
                                                                      };



        }

        public void InitControl(Workspace ws)
        {
            // The workspace is stored first because the double-click handler and ReloadAllNodes
            // read it.
            wsp = ws;
            // Initialize is given a string-table entry here, and ReloadAllNodes gives it a
            // different one.
            Initialize(StringProtection.StringTable.Get(804924));
            ((TreeListColumn)(tlProjectExplorer.Columns[1])).Visible = false;
            ((TreeListColumn)(tlProjectExplorer.Columns[2])).Visible = false;
            // All of columns 1 to 5 are hidden and only column 0 shows, held to at least 300
            // pixels wide; the tree must have six or more columns for these indexes to exist.
            tlProjectExplorer.Columns[3].Visible=false;
            tlProjectExplorer.Columns[4].Visible = false;
            ((TreeListColumn)(tlProjectExplorer.Columns[0])).MinWidth = 300;
            ((TreeListColumn)(tlProjectExplorer.Columns[5])).Visible = false;
            // However a project is opened or made (menu, start page, recent link, new project
            // wizard, last project at start), the tree, recent list and status bar follow it.
            ws.ProjectOpened += (sender, e) => OpenProject(System.IO.Path.Combine(e.NewProjectLocatorFile.ProjectPath, e.NewProjectLocatorFile.FileName));
        }
        #endregion

        #region Public Methods
        public void ReloadAllNodes()
        {
            // Invoke runs the rebuild on the control's UI thread and makes the caller wait until
            // it ends, so ReloadAllNodes can be called from a worker thread.
            this.Invoke((MethodInvoker)delegate
            {
                // The order is clear, tell subscribers, run Initialize, refresh and then expand,
                // so subscribers act on an empty tree before new nodes arrive.
                this.tlProjectExplorer.ClearNodes();
                if (projectNodesCleared != null)
                    projectNodesCleared(this, new QueryProjectExplorerNodes(null, wsp));
                Initialize(StringProtection.StringTable.Get(805010));
                this.RefreshNodes();
                tlProjectExplorer.ExpandAll();
            });
        }

        /// <summary>
        /// The main window the explorer sits in (set by frmMain when it is built).
        /// </summary>
        public frmMain parentWin;

        /// <summary>
        /// Restores the tree's saved layout; a missing file leaves the default layout.
        /// </summary>
        public void LoadLayout(string layoutFile)
        {
            if (System.IO.File.Exists(layoutFile))
                tlProjectExplorer.RestoreLayoutFromXml(layoutFile);
        }
        #endregion

        private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Removes every node under parentNode and leaves parentNode itself in place.
        /// </summary>
        private void ClearChildNodes(TreeListNode parentNode)
        {
            // Descendants are cleared depth-first, so a child's own children are removed before
            // the child is.
            foreach (TreeListNode child in parentNode.Nodes)
            {
                if (child.HasChildren)
                    ClearChildNodes(child);
            }
            // Removing from the last index down keeps the indexes still to be visited valid; with
            // three children, RemoveAt is called with 2, 1 and then 0.
            for (int i = parentNode.Nodes.Count - 1; i >= 0; i--)
            {
                parentNode.Nodes.RemoveAt(i);
            }
        }

    }
}
