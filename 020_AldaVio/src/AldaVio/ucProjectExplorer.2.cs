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

        public event QueryProjectExplorerNodesDelegate QueryProjectExplorerNodes
        {
            add
            {
                AAJBJNLCKKGFLANPEKICDPBHCAAEIFDHHCLA = (QueryProjectExplorerNodesDelegate)Delegate.Combine(AAJBJNLCKKGFLANPEKICDPBHCAAEIFDHHCLA, value);
            }
            remove
            {
                AAJBJNLCKKGFLANPEKICDPBHCAAEIFDHHCLA = (QueryProjectExplorerNodesDelegate)Delegate.Remove(AAJBJNLCKKGFLANPEKICDPBHCAAEIFDHHCLA, value);
            }
        }

        public event QueryProjectExplorerNodesDelegate ProjectNodesCleared
        {
            add
            {
                OFGOPBDAHLOOOMBNFIHGKOLNJNAPLFPCJFHG += value;
            }
            remove
            {
                OFGOPBDAHLOOOMBNFIHGKOLNJNAPLFPCJFHG = (QueryProjectExplorerNodesDelegate)Delegate.Remove(OFGOPBDAHLOOOMBNFIHGKOLNJNAPLFPCJFHG, value);
            }
        }

        public event WCProjectExplorerNodeClickDelegate ProjectExplorerNodeDoubleClick
        {
            add
            {
                HPLMCEGFBFJOMLAAICIEGNEFMHODAPCNFBON = (WCProjectExplorerNodeClickDelegate)Delegate.Combine(HPLMCEGFBFJOMLAAICIEGNEFMHODAPCNFBON, value);
            }
            remove
            {
                HPLMCEGFBFJOMLAAICIEGNEFMHODAPCNFBON = (WCProjectExplorerNodeClickDelegate)Delegate.Remove(HPLMCEGFBFJOMLAAICIEGNEFMHODAPCNFBON, value);
            }
        }

        #endregion

        #region Ctor

        public ucProjectExplorer()
        {
            KKPIOIMMAJECILLCLNEMJBHDCBJIJOGBHOAK = new ProjectExplorerBOs();
            InitializeComponent();
            NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.MouseDoubleClick += (sender, e) =>
                                                                      {
                                                                          // Only a click count of exactly two is acted on;
                                                                          // other counts reaching this handler are ignored.
                                                                          if (e.Clicks != 2)
                                                                              return;

                                                                          TreeListHitInfo hitInfo = NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                                                                          TreeListNode t = hitInfo.Node;
                                                                          if (t == null)
                                                                              return;

                                                                          // Rows with no Tag are display-only and take no
                                                                          // action and raise no event.
                                                                          if (t.Tag == null)
                                                                              return;

                                                                          var eventArgs = new WCProjectExplorerNodeClickEventArgs();
                                                                          eventArgs.Consumed = false;
                                                                          // The event args carry the Tag as CommandInfo only
                                                                          // when it is one; for drawings and string tags
                                                                          // CommandInfo stays unset, so listeners must check
                                                                          // it before use.
                                                                          if (t.Tag is CommandInfo) eventArgs.CommandInfo = (CommandInfo)t.Tag;
                                                                          eventArgs.WorkSpace = LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK;
                                                                          // Listeners run before any default action; a
                                                                          // listener that sets Consumed to true stops the
                                                                          // drawing or command routing below for this
                                                                          // double-click.
                                                                          if (HPLMCEGFBFJOMLAAICIEGNEFMHODAPCNFBON != null)
                                                                          {
                                                                              eventArgs.Consumed = false;

                                                                              HPLMCEGFBFJOMLAAICIEGNEFMHODAPCNFBON(this, eventArgs);

                                                                              // With several listeners attached, all of them run
                                                                              // and only the Consumed value left by the last one
                                                                              // decides whether routing continues.
                                                                              if (eventArgs.Consumed)
                                                                                  return;
                                                                          }

                                                                          //check drawing
                                                                          Drawings dr = t.Tag as Drawings;
                                                                          // Drawing tags are handled ahead of every string
                                                                          // check, so a Drawings object never reaches the
                                                                          // ToString-based routing below.
                                                                          if (dr != null)
                                                                          {
                                                                              // CheckedOut is read through Value, so a drawing
                                                                              // whose CheckedOut has no value throws here instead
                                                                              // of being routed.
                                                                              this.LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.Commands.CommandRouter(StringProtection.StringTable.Get(804970), LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK, dr.ToString(), dr.CheckedOut.Value);
                                                                              return;
                                                                          }

                                                                          // This tag is split on '|' and sent as command name
                                                                          // plus one argument; a tag with no '|' leaves only
                                                                          // parts[0] and reading parts[1] throws
                                                                          // IndexOutOfRangeException.
                                                                          if (t.Tag.ToString().Contains(StringProtection.StringTable.Get(804996)))
                                                                          {
                                                                              string[] parts = t.Tag.ToString().Split('|');
                                                                              this.LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.Commands.CommandRouter(parts[0].ToString(), LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK, parts[1]);
                                                                              return;
                                                                          }
                                                                          else if (t.Tag is CommandInfo)
                                                                          {
                                                                              CommandInfo x = (CommandInfo)t.Tag;
                                                                              if (x.Args == null)
                                                                              {
                                                                                  this.LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.Commands.CommandRouter(x);
                                                                                  
                                                                              }
                                                                              else
                                                                              {
                                                                                  LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.Commands.CommandRouter(x, x.Args);
                                                                              }

                                                                              return;
                                                                          }
                                                                          else
                                                                          {
                                                                              // Tags passing this check have their first two
                                                                              // characters stripped and the rest routed as the
                                                                              // command with an extra true flag.
                                                                              if (t.Tag.ToString().StartsWith(StringProtection.StringTable.Get(805002)))
                                                                              {
                                                                                  this.LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.Commands.CommandRouter(t.Tag.ToString().Substring(2), LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK, true);
                                                                                  return;
                                                                              }
                                                                              // Any other tag is routed by its plain text as the
                                                                              // command.
                                                                              this.LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.Commands.CommandRouter(t.Tag.ToString());
                                                                          }
                                                                      };



        }

        public void InitControl(Workspace ws)
        {
            LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK = ws;
            // InitControl must run before any double-click or reload, because the handlers use the
            // workspace stored here.
            LGMAFEBGBLOGDNOJOJONPKJDFMPNBFODJHEO(StringProtection.StringTable.Get(804924));
            ((TreeListColumn)(NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.Columns[1])).Visible = false;
            ((TreeListColumn)(NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.Columns[2])).Visible = false;
            // Only the first column stays visible, and it is kept at least 300 pixels wide so
            // entry names stay readable.
            NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.Columns[3].Visible=false;
            NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.Columns[4].Visible = false;
            ((TreeListColumn)(NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.Columns[0])).MinWidth = 300;
            ((TreeListColumn)(NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.Columns[5])).Visible = false;
        }
        #endregion

        #region Public Methods
        public void ReloadAllNodes()
        {
            // Invoke marshals the rebuild onto the control's UI thread, so ReloadAllNodes can be
            // called from worker threads; the caller waits until the rebuild finishes.
            this.Invoke((MethodInvoker)delegate
            {
                this.NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.ClearNodes();
                // ProjectNodesCleared fires after the tree is emptied and before nodes are added
                // back, letting subscribers add their own entries with a null parent.
                if (OFGOPBDAHLOOOMBNFIHGKOLNJNAPLFPCJFHG != null)
                    OFGOPBDAHLOOOMBNFIHGKOLNJNAPLFPCJFHG(this, new QueryProjectExplorerNodes(null, LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK));
                LGMAFEBGBLOGDNOJOJONPKJDFMPNBFODJHEO(StringProtection.StringTable.Get(805010));
                this.RefreshNodes();
                // Every node is expanded after the rebuild, so earlier collapse state is not kept.
                NOMIKEKDNEGEGGIIKCNIPFNBJMPKEOGNJABJ.ExpandAll();
            });
        }
        #endregion

        private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Descendants are cleared depth-first before the parent's own children are removed.
        /// </summary>
        private void ClearChildNodes(TreeListNode parentNode)
        {
            foreach (TreeListNode child in parentNode.Nodes)
            {
                if (child.HasChildren)
                    ClearChildNodes(child);
            }
            // Removal runs from the last index down so that each RemoveAt leaves the indices still
            // to be visited unchanged; counting upward would skip every other node.
            for (int i = parentNode.Nodes.Count - 1; i >= 0; i--)
            {
                parentNode.Nodes.RemoveAt(i);
            }
        }

    }
}
