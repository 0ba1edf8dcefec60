/*
 * Settings dialog that pairs a tree on the left with a content panel on the right. Each tree
 * node's Tag holds a ContentNode linking a BaseContentControl to a key and an optional parent key.
 * A child is attached by searching the existing tree for its parent key, so parents must be added
 * first. Clicking a node, or opening the dialog, hides every registered control and then docks,
 * shows and focuses the chosen one. Registration only records a control in the tree, so it must
 * already sit in panelContent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Framework.Controls;

namespace SolteTo.Framework.Dialogs
{
    public class BaseSettingsDialog : BaseDialog
    {
        #region properties

        /// <summary>
        /// Tag payload for one tree node; an empty ParentKey marks a root node.
        /// </summary>
        private class ContentNode
        {
            public BaseContentControl Control = null;
            public string Key = string.Empty;
            public string ParentKey = string.Empty;
            public string Text = string.Empty;
            public ContentNode()
            { }
        }

        #endregion

        public BaseSettingsDialog()
            : base()
        {
            InitializeComponent();
            this.treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(OnNodeMouseClick);
        }

        #region Event handlers

        void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            HideAllContentControls();
            BaseSettingsDialog.ContentNode cntDescription = (BaseSettingsDialog.ContentNode)e.Node.Tag;
            ShowContentControl(cntDescription);
        }

        #endregion

        public virtual void AddContentControl(BaseContentControl contentControl, string key, string text)
        {
            ContentNode descr = new ContentNode();
            descr.Control = contentControl;
            descr.Key = key;
            descr.ParentKey = string.Empty;
            descr.Text = text;
            AddContentControl(descr);
        }

        public virtual void AddContentControl(BaseContentControl contentControl, string parentKey, string key, string text)
        {
            ContentNode descr = new ContentNode();
            descr.Control = contentControl;
            descr.Key = key;
            descr.ParentKey = parentKey;
            descr.Text = text;
            AddContentControl(descr);
        }

        /// <summary>
        /// The node is added only when its parent key is empty or matches an existing node; an
        /// unmatched parent key leaves the control out of the tree without error.
        /// </summary>
        void AddContentControl(ContentNode description)
        {
            TreeNode node = new TreeNode(description.Text);
            node.Tag = description;

            if (string.IsNullOrEmpty(description.ParentKey))
            {
                this.treeView.Nodes.Add(node);
            }
            else
            {
                // Roots are searched in order, and the first subtree that accepts the node stops
                // the loop, so with duplicate keys the earliest match in depth-first order becomes
                // the parent.
                foreach (TreeNode parentNode in this.treeView.Nodes)
                {
                    if (AddChildNode(parentNode, node, description))
                        break;
                }
            }
        }

        void HideAllContentControls()
        {
            foreach (TreeNode node in this.treeView.Nodes)
            {
                HideContentControl(node);
            }
        }

        /// <summary>
        /// Every node's Tag must be a ContentNode with a non-null Control, or the cast or the
        /// Visible assignment throws.
        /// </summary>
        void HideContentControl(TreeNode node)
        {
            BaseSettingsDialog.ContentNode cntDescription = (BaseSettingsDialog.ContentNode)node.Tag;
            cntDescription.Control.Visible = false;

            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    HideContentControl(childNode);
                }
            }
        }

        /// <summary>
        /// Depth-first: checks this node's key, then each child subtree. For example, with roots
        /// "general" and "net" and a parent key "net", the "general" subtree returns false and the
        /// node lands under "net".
        /// </summary>
        bool AddChildNode(TreeNode node, TreeNode newNode, ContentNode description)
        {
            BaseSettingsDialog.ContentNode nodeDescription = (BaseSettingsDialog.ContentNode)node.Tag;

            if (nodeDescription.Key == description.ParentKey)
            {
                node.Nodes.Add(newNode);
                return true;
            }

            foreach (TreeNode childNode in node.Nodes)
            {
                if (AddChildNode(childNode, newNode, description))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Localisation runs first through the base hook. Afterwards every child of panelContent
        /// goes through OnInitialUpdate, which expects all of them to be BaseContentControl, and
        /// the first root node's control becomes the visible page.
        /// </summary>
        public override void OnInitDialog()
        {
            base.OnInitDialog();

            // initialize content controls
            foreach (Control c in this.panelContent.Controls)
            {
                BaseContentControl contentControl = c as BaseContentControl;
                contentControl.OnInitialUpdate();
            }

            // show default content control (node 0)
            if (this.treeView.Nodes != null && this.treeView.Nodes.Count > 0)
            {
                ContentNode cntDescription = (ContentNode)this.treeView.Nodes[0].Tag;
                HideAllContentControls();
                ShowContentControl(cntDescription);
            }
        }

        /// <summary>
        /// Dock is set to Fill on each show, so the page takes the whole panel whatever its
        /// designed size.
        /// </summary>
        void ShowContentControl(ContentNode description)
        {
            description.Control.Dock = DockStyle.Fill;
            description.Control.Visible = true;
            description.Control.Focus();
        }

        #region Component designer generated code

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

        /// <summary>
        /// Runs after BaseDialog's InitializeComponent, so it moves the inherited buttons to the
        /// lower right of the larger client area and adds the tree and the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView = new System.Windows.Forms.TreeView();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.buttonOK.Location = new System.Drawing.Point(572, 364);
            this.buttonCancel.Location = new System.Drawing.Point(653, 364);
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 12);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(238, 346); 
            this.treeView.TabIndex = 2;
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(256, 12);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(472, 346);
            this.panelContent.TabIndex = 3;
            // 
            // BaseSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 399);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.panelContent);
            this.DoubleBuffered = true;
            this.Name = "BaseSettingsDialog";
            this.Text = "IdSettings";
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.Controls.SetChildIndex(this.treeView, 0);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Separate from BaseDialog's private container; this Dispose override disposes this one,
        /// and the base override disposes the other.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TreeView treeView;
        protected System.Windows.Forms.Panel panelContent;
    }
}
