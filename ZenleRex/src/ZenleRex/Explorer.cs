/*
 * Side panel that shows a tree of open tax returns, a summary page and a tree of forms, and turns
 * selections in either tree into ProcessReturnSelected or ProcessFormSelected events. Each return
 * node carries a ReturnInfo tag with its sin and processor. Two returns can be grouped under a
 * link node tagged LinkedTag, and the lookup methods search one level into such groups. Selecting
 * a link node redirects to its first child, _prevNode keeps the same node from being reported
 * twice, and _unlinking mutes selection handling while nodes are moved. The constructor fills the
 * Other Forms branch; BuildFormTree fills the federal and provincial branches, and each node's tag
 * is the form string passed to listeners.
 */
using System;

#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZenleRex.Graphics;
using ZenleRex.TaxEngine;
#endregion

namespace ZenleRex
{
    /// <summary>
    /// The control paints its own gradient background and makes its inner panels transparent so
    /// that background shows through.
    /// </summary>
    public class Explorer : System.Windows.Forms.UserControl
    {
        #region Delegates

        /// <summary>
        /// Listeners receive the sin and processor stored in the selected return node's ReturnInfo.
        /// </summary>
        public delegate void ReturnSelectedHandler(object sender, int returnSin, TaxProcessor processor);
        /// <summary>
        /// The form string is the selected forms-tree node's Tag, either a form name from
        /// BuildFormTree or a code added in the constructor.
        /// </summary>
        public delegate void FormSelectedHandler(object sender, string form);

        #endregion

        #region Event

        public event ReturnSelectedHandler ProcessReturnSelected ;
        public event FormSelectedHandler ProcessFormSelected  ;

        #endregion

        #region Class Level Member Variables

        /// <summary>
        /// Mutable tag object, so UpdateReturn and UpdateCurrentReturn can change a node's sin or
        /// processor in place without replacing the node.
        /// </summary>
        private class ReturnInfo
        {
            public int returnSin;
            public TaxProcessor processor;
        }

        /// <summary>
        /// Marks link group nodes. Their Tag is this string, so the ReturnInfo cast yields null and
        /// the searches skip the group node itself.
        /// </summary>
        private const string LinkedTag = "Linked";

        private TaxEngineManager taxEngine;

        /// <summary>
        /// Last node reported through ProcessReturnSelected; a new selection of the same node
        /// raises no second event.
        /// </summary>
        TreeNode _prevNode;
        /// <summary>
        /// Set while nodes are removed or moved, so the AfterSelect handler ignores the selection
        /// changes the tree raises meanwhile.
        /// </summary>
        bool _unlinking = false;

        public System.Windows.Forms.TreeView taxReturnsTree;
        private System.Windows.Forms.GroupBox returnsGroupBox;
        private System.Windows.Forms.Label returnsTreeLbl;
        public System.Windows.Forms.Panel summerTxtPanel;
        private System.Windows.Forms.GroupBox formsGroupBox;
        private System.Windows.Forms.ImageList treeImageList;
        public System.Windows.Forms.Label formsTreeLbl;
        public System.Windows.Forms.TreeView formsTree;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel scrollPanel;
        private System.ComponentModel.IContainer components;
        #endregion


        public Explorer(TaxEngineManager taxEngine)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            _prevNode = null;
            _unlinking = false;

            this.contentPanel.BackColor = Color.Transparent;
            this.scrollPanel.BackColor = Color.Transparent;
            this.returnsGroupBox.BackColor = Color.Transparent;
            this.formsGroupBox.BackColor = Color.Transparent;
            this.summerTxtPanel.BackColor = Color.Transparent;
            this.returnsTreeLbl.BackColor = Color.Transparent;

            System.Drawing.Graphics g = this.CreateGraphics();
            // Page size in pixels for a letter sheet; at 96 DPI this gives 816 by 1056.
            int nWidth =  (int)(8.5 * g.DpiX);
            int nHeight = (int)((double)11 * g.DpiY);

            string sTestPrintFilename = ApplicationStorage.InstallDir + "\\Samples\\Summer\\summer.txt";

            //
            // Initialize the form/schedule panel.
            //
            this.taxEngine = taxEngine;
            // The summary page gets a third of the sheet width and the height divided by 1.8; at
            // 96 DPI that is 272 by 586.
            TaxFormPage sptmp = new TaxFormPage(taxEngine, -1, nWidth/3, (int)((double)nHeight/1.8), sTestPrintFilename, false);
            // taxReturnsTree_AfterSelect later expects this page to be the panel's first control
            // when it calls Reload.
            this.summerTxtPanel.Controls.Add(sptmp);
            sptmp.SetAutoRefresh();

            //
            // Move PEF to the bottom of the tree and add its sub nodes.
            //
            TreeNode tn =  formsTree.Nodes[0].Nodes[2].Nodes[0];
            // Designer-built PEF is the only child of Other Forms; it is taken out so the form
            // codes go above it, then re-added last.
            formsTree.Nodes[0].Nodes[2].Nodes.Remove(tn);
            string[] allforms = new string[]{"IN428", "IN471", "IN482", "IN459", "IN457", "IN471C", "IN471Q", "IN101", "IN120", "IN127", "IN111", "IN151", "IN114"};
            foreach (string form in allforms)
            {
                TreeNode newNode = new TreeNode(form);
                // The tag equals the text, so formsTree_AfterSelect passes the code itself to
                // ProcessFormSelected.
                newNode.Tag = form;
                formsTree.Nodes[0].Nodes[2].Nodes.Add(newNode);
            }
            // PEF keeps a null Tag, so selecting it raises no form event, while its sub nodes do.
            formsTree.Nodes[0].Nodes[2].Nodes.Add(tn);
            string[] pefs = new string[] { "IN CO" };
            foreach(string form in pefs)
            {
                TreeNode newNode = new TreeNode(form);
                newNode.Tag = form;
                tn.Nodes.Add(newNode);
            }
            // Keeps the PEF branch closed at first; a later BuildFormTree call runs ExpandAll and
            // opens it again.
            tn.Collapse();

        }

        /// <summary>
        /// Releases the designer components container, which owns the image list, before the base
        /// control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Explorer));
            this.taxReturnsTree = new System.Windows.Forms.TreeView();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.returnsGroupBox = new System.Windows.Forms.GroupBox();
            this.returnsTreeLbl = new System.Windows.Forms.Label();
            this.summerTxtPanel = new System.Windows.Forms.Panel();
            this.formsGroupBox = new System.Windows.Forms.GroupBox();
            this.formsTreeLbl = new System.Windows.Forms.Label();
            this.formsTree = new System.Windows.Forms.TreeView();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.returnsGroupBox.SuspendLayout();
            this.formsGroupBox.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // taxReturnsTree
            //
            this.taxReturnsTree.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.taxReturnsTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.taxReturnsTree.ImageList = this.treeImageList;
            this.taxReturnsTree.Location = new System.Drawing.Point(2, 12);
            this.taxReturnsTree.Name = "taxReturnsTree";
            this.taxReturnsTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                new System.Windows.Forms.TreeNode("Tax Returns")});
            this.taxReturnsTree.Size = new System.Drawing.Size(242, 118);
            this.taxReturnsTree.TabIndex = 2;
            this.taxReturnsTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.taxReturnsTree_AfterExpand);
            this.taxReturnsTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.taxReturnsTree_AfterCollapse);
            this.taxReturnsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.taxReturnsTree_AfterSelect);
            //
            // treeImageList
            //
            this.treeImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // returnsGroupBox
            //
            this.returnsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.returnsGroupBox.Controls.Add(this.returnsTreeLbl);
            this.returnsGroupBox.Location = new System.Drawing.Point(4, 131);
            this.returnsGroupBox.Name = "returnsGroupBox";
            this.returnsGroupBox.Size = new System.Drawing.Size(240, 28);
            this.returnsGroupBox.TabIndex = 2;
            this.returnsGroupBox.TabStop = false;
            //
            // returnsTreeLbl
            //
            this.returnsTreeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.returnsTreeLbl.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.returnsTreeLbl.Location = new System.Drawing.Point(16, 9);
            this.returnsTreeLbl.Name = "returnsTreeLbl";
            this.returnsTreeLbl.Size = new System.Drawing.Size(208, 16);
            this.returnsTreeLbl.TabIndex = 0;
            this.returnsTreeLbl.Text = "Summary";
            //
            // summerTxtPanel
            //
            this.summerTxtPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.summerTxtPanel.BackColor = System.Drawing.SystemColors.Window;
            this.summerTxtPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.summerTxtPanel.Location = new System.Drawing.Point(4, 165);
            this.summerTxtPanel.Name = "summerTxtPanel";
            this.summerTxtPanel.Size = new System.Drawing.Size(240, 236);
            this.summerTxtPanel.TabIndex = 3;
            //
            // formsGroupBox
            //
            this.formsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.formsGroupBox.Controls.Add(this.formsTreeLbl);
            this.formsGroupBox.Location = new System.Drawing.Point(4, 407);
            this.formsGroupBox.Name = "formsGroupBox";
            this.formsGroupBox.Size = new System.Drawing.Size(240, 28);
            this.formsGroupBox.TabIndex = 5;
            this.formsGroupBox.TabStop = false;
            //
            // formsTreeLbl
            //
            this.formsTreeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formsTreeLbl.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.formsTreeLbl.Location = new System.Drawing.Point(16, 9);
            this.formsTreeLbl.Name = "formsTreeLbl";
            this.formsTreeLbl.Size = new System.Drawing.Size(200, 16);
            this.formsTreeLbl.TabIndex = 0;
            this.formsTreeLbl.Text = "Forms";
            //
            // formsTree
            //
            this.formsTree.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.formsTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.formsTree.ImageList = this.treeImageList;
            this.formsTree.Location = new System.Drawing.Point(4, 439);
            this.formsTree.Name = "formsTree";
            this.formsTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                new System.Windows.Forms.TreeNode("Forms", 0, 1, new System.Windows.Forms.TreeNode[] {
                    new System.Windows.Forms.TreeNode("Federal", 5, 5),
                    new System.Windows.Forms.TreeNode("Provincial", 10, 10),
                    new System.Windows.Forms.TreeNode("Other Forms", 18, 18, new System.Windows.Forms.TreeNode[] {
                        new System.Windows.Forms.TreeNode("PEF", 18, 18)})})});
            this.formsTree.Size = new System.Drawing.Size(236, 334);
            this.formsTree.TabIndex = 6;
            this.formsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.formsTree_AfterSelect);
            //
            // contentPanel
            //
            this.contentPanel.AutoScroll = true;
            this.contentPanel.Controls.Add(this.formsTree);
            this.contentPanel.Controls.Add(this.formsGroupBox);
            this.contentPanel.Controls.Add(this.summerTxtPanel);
            this.contentPanel.Controls.Add(this.returnsGroupBox);
            this.contentPanel.Controls.Add(this.taxReturnsTree);
            this.contentPanel.Location = new System.Drawing.Point(6, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(252, 792);
            this.contentPanel.TabIndex = 7;
            //
            // scrollPanel
            //
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Controls.Add(this.contentPanel);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(268, 844);
            this.scrollPanel.TabIndex = 8;
            //
            // Explorer
            //
            this.Controls.Add(this.scrollPanel);
            this.Name = "Explorer";
            this.Size = new System.Drawing.Size(268, 844);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Explorer_Paint);
            this.returnsGroupBox.ResumeLayout(false);
            this.formsGroupBox.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void taxReturnsTree_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Image 0 is the closed-folder picture and 1 the open one, the same pair the designer
            // gives the Forms root.
            e.Node.ImageIndex = 0;
        }

        private void taxReturnsTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 1;
        }

        /// <summary>
        /// Appends a standalone return under the root and selects it. The selection fires
        /// AfterSelect, which raises ProcessReturnSelected for the new return.
        /// </summary>
        public void AddReturn(string name, int sin, TaxProcessor processor)
        {
            ReturnInfo info = new ReturnInfo();
            info.returnSin = sin;
            info.processor = processor;

            TreeNode node = new TreeNode(name, 3, 4);
            node.Tag = info;
            taxReturnsTree.Nodes[0].Nodes.Add(node);
            taxReturnsTree.ExpandAll();
            taxReturnsTree.Nodes[0].Expand();
            taxReturnsTree.SelectedNode = node;
        }

        /// <summary>
        /// Replaces the selected top-level return with a link group whose children are that return
        /// and the new one, in that order. The new return is then selected, which reports it to
        /// listeners.
        /// </summary>
        public void LinkReturn(string linkName, string name, int sin, TaxProcessor processor)
        {
            ReturnInfo info = new ReturnInfo();
            info.returnSin = sin;
            info.processor = processor;

            TreeNode current = taxReturnsTree.SelectedNode;
            // The current node must be detached from the root before it can be added under the
            // link node.
            taxReturnsTree.Nodes[0].Nodes.Remove(current);

            TreeNode node = new TreeNode(name, 3, 4);
            TreeNode linkNode = new TreeNode(linkName, 0, 1);
            linkNode.Tag = LinkedTag;
            taxReturnsTree.Nodes[0].Nodes.Add(linkNode);
            linkNode.Nodes.Add(current);
            node.Tag = info;
            linkNode.Nodes.Add(node);
            linkNode.Expand();
            taxReturnsTree.ExpandAll();
            taxReturnsTree.Nodes[0].Expand();
            taxReturnsTree.Focus();
            taxReturnsTree.SelectedNode = node;
        }

        /// <summary>
        /// Does nothing when the selection is a link group or the root, because their tags are not
        /// ReturnInfo.
        /// </summary>
        public void UpdateCurrentReturn(int sin, TaxProcessor processor)
        {
            ReturnInfo info = taxReturnsTree.SelectedNode.Tag as ReturnInfo;
            if (info != null)
            {
                info.returnSin = sin;
                info.processor = processor;
                UpdateProvinceImage(processor);
            }
        }

        /// <summary>
        /// Searches the children of each link group first, then the top-level node itself. The
        /// first node whose sin matches gets the new processor, and the search stops.
        /// </summary>
        public void UpdateReturn(int sin, TaxProcessor processor)
        {
            foreach (TreeNode node in taxReturnsTree.Nodes[0].Nodes)
            {
                ReturnInfo info;
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        info = child.Tag as ReturnInfo;
                        if (info != null && info.returnSin == sin)
                        {
                            info.processor = processor;
                            return;
                        }
                    }
                }

                info = node.Tag as ReturnInfo;
                if (info != null && info.returnSin == sin)
                {
                    info.processor = processor;
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same search order as UpdateReturn and returns null when no node has the given
        /// sin.
        /// </summary>
        public TaxProcessor GetProcessor(int sin)
        {
            foreach (TreeNode node in taxReturnsTree.Nodes[0].Nodes)
            {
                ReturnInfo info;
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        info = child.Tag as ReturnInfo;
                        if (info != null && info.returnSin == sin)
                        {
                            return info.processor;
                        }
                    }
                }

                info = node.Tag as ReturnInfo;
                if (info != null && info.returnSin == sin)
                {
                    return info.processor;
                }
            }
            return null;
        }

        /// <summary>
        /// Detaches the link group containing the selected return, moves its first two children
        /// back under the root, and selects the return that was current again.
        /// </summary>
        public void UnlinkReturns()
        {
            _unlinking = true;
            TreeNode current = taxReturnsTree.SelectedNode;
            TreeNode parent = taxReturnsTree.SelectedNode.Parent;
            string tag = parent.Tag as string;
            if (tag != null && tag.Equals(LinkedTag))
            {
                parent.Remove();
                taxReturnsTree.Nodes[0].Nodes.Add(parent.Nodes[0]);
                taxReturnsTree.Nodes[0].Nodes.Add(parent.Nodes[1]);
                taxReturnsTree.SelectedNode = current;
            }
            _unlinking = false;
        }

        /// <summary>
        /// Only top-level nodes are checked, so a sin held by a return inside a link group gives
        /// false here.
        /// </summary>
        public bool SinExists(int sin)
        {
            foreach (TreeNode node in taxReturnsTree.Nodes[0].Nodes)
            {
                ReturnInfo info = node.Tag as ReturnInfo;
                if (info != null && info.returnSin == sin)
                {
                    return true;
                }
            }
            return false;
        }

        public void UpdateCurrentReturnSin(int sin)
        {
            ReturnInfo info = taxReturnsTree.SelectedNode.Tag as ReturnInfo;
            if (info != null)
            {
                info.returnSin = sin;
            }
        }

        /// <summary>
        /// Selects the last top-level entry, or the first return inside it if it is a link group,
        /// then runs the select handler directly. The handler reads SelectedNode rather than its
        /// arguments, so the null arguments are fine.
        /// </summary>
        public void Select(int idx)
        {
            if (taxReturnsTree.Nodes[0].Nodes.Count > 0)
            {
                taxReturnsTree.SelectedNode = taxReturnsTree.Nodes[0].Nodes[taxReturnsTree.Nodes[0].Nodes.Count - 1];
                if (taxReturnsTree.SelectedNode.Nodes.Count > 0)
                {
                    taxReturnsTree.SelectedNode = taxReturnsTree.SelectedNode.Nodes[0];
                }
                taxReturnsTree_AfterSelect(null, null);
            }
        }

        public void RemoveReturn()
        {
            if (taxReturnsTree.SelectedNode == null || taxReturnsTree.SelectedNode.Parent == null)
            {
                return;
            }

            _unlinking = true;
            TreeNode parent = taxReturnsTree.SelectedNode.Parent;
            string tag = parent.Tag as string;
            // Removing one member of a linked group removes the whole group, with both returns.
            // The nodes sit under the root, so each is removed from its own parent's collection.
            if (tag != null && tag.Equals(LinkedTag))
            {
                parent.Remove();
            }
            else
            {
                taxReturnsTree.SelectedNode.Remove();
            }
            _unlinking = false;
        }

        /// <summary>
        /// Sets the captions in the current language, then rebuilds the federal and provincial
        /// branches from the loaded forms only. The Other Forms branch keeps the nodes added by the
        /// constructor.
        /// </summary>
        public void BuildFormTree(ZenleRexForms fedForms, ZenleRexForms provForms)
        {
            if (ZenleRex.taxFormLanguage == TaxFormLanguage.French)
            {
                returnsTreeLbl.Text = "Sommaire";
                formsTreeLbl.Text = "Formulaires";
                this.Text = "Explorateur";
                formsTree.Nodes[0].Text = "Formulaires";
                formsTree.Nodes[0].Nodes[0].Text = "Fédéral";
                formsTree.Nodes[0].Nodes[1].Text = "Provincial";
                formsTree.Nodes[0].Nodes[2].Text = "Autres formulaires";
                taxReturnsTree.Nodes[0].Text = "Déclarations de revenus";
            }
            else
            {
                returnsTreeLbl.Text = "Summary";
                formsTreeLbl.Text = "Forms";
                this.Text = "Explorer";
                formsTree.Nodes[0].Text = "Forms";
                formsTree.Nodes[0].Nodes[0].Text = "Federal";
                formsTree.Nodes[0].Nodes[1].Text = "Provincial";
                formsTree.Nodes[0].Nodes[2].Text = "Other Forms";
                taxReturnsTree.Nodes[0].Text = "Tax Returns";
            }

            if (formsTree.Nodes[0].Nodes[0].Nodes != null)
            {
                formsTree.Nodes[0].Nodes[0].Nodes.Clear();
            }
            if (formsTree.Nodes[0].Nodes[1].Nodes != null)
            {
                formsTree.Nodes[0].Nodes[1].Nodes.Clear();
            }

            for (int i = 0; i < fedForms.AllForms.Length; i++)
            {
                if (fedForms.AllForms[i].loaded)
                {
                    TreeNode node = new TreeNode(fedForms.AllForms[i].ShortDesc);
                    // The form name, not the short description shown as text, is what
                    // ProcessFormSelected later reports.
                    node.Tag = fedForms.AllForms[i].name;
                    formsTree.Nodes[0].Nodes[0].Nodes.Add(node);
                }
            }

            for (int i = 0; i < provForms.AllForms.Length; i++)
            {
                if (provForms.AllForms[i].loaded)
                {
                    TreeNode node = new TreeNode(provForms.AllForms[i].ShortDesc);
                    node.Tag = provForms.AllForms[i].name;
                    formsTree.Nodes[0].Nodes[1].Nodes.Add(node);
                }
            }

            formsTree.ExpandAll();
            // The root has no Tag, so this selection raises no form event.
            formsTree.SelectedNode = formsTree.Nodes[0];
        }

        /// <summary>
        /// Picks the Provincial node's icon from the processor's province symbol. Any symbol not
        /// listed keeps index 5, the image the designer gives the Federal node.
        /// </summary>
        private void UpdateProvinceImage(TaxProcessor processor)
        {
            int imageIndex = 5;
            // Assumes the processor is a TaxFormProcessor, since only that type exposes
            // ProvSymbol.
            switch (((TaxFormProcessor)processor).ProvSymbol)
            {
                case "AB": imageIndex = 6; break;
                case "BC": imageIndex = 7; break;
                case "MB": imageIndex = 8; break;
                case "NB": imageIndex = 9; break;
                case "NL": imageIndex = 10; break;
                case "NS": imageIndex = 11; break;
                case "NT": imageIndex = 12; break;
                case "NU": imageIndex = 13; break;
                case "ON": imageIndex = 14; break;
                case "PE": imageIndex = 17; break;
                case "QC": imageIndex = 15; break;
                case "SK": imageIndex = 16; break;
                case "YT": imageIndex = 19; break;
            }
            formsTree.Nodes[0].Nodes[1].ImageIndex = imageIndex;
        }

        private void taxReturnsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_unlinking)
            {
                return;
            }

            if (ProcessReturnSelected != null)
            {
                // A link group, or the root when returns exist, is redirected to its first child.
                // Setting SelectedNode re-enters this handler for that child, which raises the
                // event and sets _prevNode. When control returns here, the prevNode check keeps
                // the event from being raised twice.
                if (taxReturnsTree.SelectedNode.Nodes.Count > 0)
                {
                    taxReturnsTree.SelectedNode = taxReturnsTree.SelectedNode.Nodes[0];
                }

                ReturnInfo info = taxReturnsTree.SelectedNode.Tag as ReturnInfo;
                if (info != null && taxReturnsTree.SelectedNode != _prevNode)
                {
                    ProcessReturnSelected(this, info.returnSin, info.processor);
                    UpdateProvinceImage(info.processor);
                    _prevNode = taxReturnsTree.SelectedNode;
                }
            }

            // The summary page is reloaded on every selection, even when no return event was
            // raised.
            TaxFormPage page = summerTxtPanel.Controls[0] as TaxFormPage;
            if (page != null)
            {
                page.Reload();
            }
        }

        private void formsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Group nodes such as Forms, Federal, Provincial, Other Forms and PEF have no Tag, so
            // selecting them raises nothing.
            if (ProcessFormSelected != null && formsTree.SelectedNode.Tag != null)
            {
                ProcessFormSelected(this, formsTree.SelectedNode.Tag.ToString());
            }
        }

        private void Explorer_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            // Horizontal gradient from light sky blue at the left edge to white at the right,
            // across the whole control.
            Brush brush = new LinearGradientBrush(rect, Color.LightSkyBlue, Color.White, LinearGradientMode.Horizontal);
            g.FillRectangle(brush, rect);
        }
    }
}
