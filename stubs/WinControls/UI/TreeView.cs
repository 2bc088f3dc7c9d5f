// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the tree view, its
// nodes and its events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// A TreeNode that can be expanded and selected through properties.
    /// </summary>
    public class RadTreeNode : TreeNode
    {
        public RadTreeNode()
        {
        }

        public RadTreeNode(string text)
            : base(text)
        {
        }

        public new RadTreeNodeCollection Nodes
        {
            get { return new RadTreeNodeCollection(base.Nodes, null); }
        }

        public bool Expanded
        {
            get
            {
                return this.IsExpanded;
            }
            set
            {
                if (value)
                {
                    this.Expand();
                }
                else
                {
                    this.Collapse();
                }
            }
        }

        /// <summary>
        /// Whether this is its tree's SelectedNode. Setting it has no effect on a node that is not
        /// in a tree; before the tree has a window, the tree raises Selected once it gets one.
        /// </summary>
        public bool Selected
        {
            get
            {
                TreeView tree = this.TreeView;
                return tree != null && tree.SelectedNode == this;
            }
            set
            {
                TreeView tree = this.TreeView;
                if (tree == null)
                {
                    return;
                }

                if (value)
                {
                    tree.SelectedNode = this;
                }
                else if (tree.SelectedNode == this)
                {
                    tree.SelectedNode = null;
                }
            }
        }
    }

    /// <summary>
    /// The nodes below a tree or a node, as <see cref="RadTreeNode"/>s.
    /// </summary>
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly TreeNodeCollection nodes;
        private readonly RadTreeView tree;

        /// <param name="tree">The tree whose top nodes these are; null for a node's.</param>
        internal RadTreeNodeCollection(TreeNodeCollection nodes, RadTreeView tree)
        {
            this.nodes = nodes;
            this.tree = tree;
        }

        public int Count
        {
            get { return this.nodes.Count; }
        }

        public RadTreeNode this[int index]
        {
            get { return (RadTreeNode)this.nodes[index]; }
        }

        public void Add(RadTreeNode node)
        {
            this.nodes.Add(node);
            this.SelectDefaultNode();
        }

        public void AddRange(RadTreeNode[] nodes)
        {
            this.nodes.AddRange(nodes);
            this.SelectDefaultNode();
        }

        public void Clear()
        {
            this.nodes.Clear();
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            foreach (TreeNode node in this.nodes)
            {
                yield return (RadTreeNode)node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void SelectDefaultNode()
        {
            if (this.tree != null)
            {
                this.tree.SelectDefaultNode();
            }
        }
    }

    /// <summary>
    /// Sent before a node expands or collapses; setting Cancel stops the change.
    /// </summary>
    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        internal RadTreeViewCancelEventArgs(RadTreeNode node, bool cancel)
            : base(cancel)
        {
            this.Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }

    /// <summary>
    /// A TreeView of <see cref="RadTreeNode"/>s. Selected is raised after a node is selected, and
    /// NodeExpandedChanging before a node expands or collapses.
    /// </summary>
    public class RadTreeView : TreeView, ISupportInitialize
    {
        /// <summary>
        /// The default node, selected before the tree had a window and already told of.
        /// </summary>
        private TreeNode defaultNodeRaised;

        public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);

        public event EventHandler Selected;

        public event RadTreeViewCancelEventHandler NodeExpandedChanging;

        public new RadTreeNodeCollection Nodes
        {
            get { return new RadTreeNodeCollection(base.Nodes, this); }
        }

        /// <summary>
        /// Whether the first node is selected as soon as the tree has nodes and none is selected;
        /// Selected is raised then, also for a tree that has no window yet (a hidden one may never
        /// get one).
        /// </summary>
        public bool UseDefaultSelection { get; set; }

        /// <summary>
        /// A tree view can't show through to its parent, so a see-through colour leaves the usual
        /// background in place instead of throwing.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.Empty : value; }
        }

        /// <summary>
        /// Finds a node by the texts of it and its parents from the top, joined by PathSeparator,
        /// as in TreeNode.FullPath. Returns null if there is no such node.
        /// </summary>
        public RadTreeNode GetNodeByPath(string path)
        {
            if (path == null)
            {
                return null;
            }

            TreeNodeCollection level = base.Nodes;
            TreeNode found = null;
            foreach (string text in path.Split(new[] { this.PathSeparator }, StringSplitOptions.None))
            {
                found = null;
                foreach (TreeNode node in level)
                {
                    if (node.Text == text)
                    {
                        found = node;
                        break;
                    }
                }

                if (found == null)
                {
                    return null;
                }

                level = found.Nodes;
            }

            return found as RadTreeNode;
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void SelectDefaultNode()
        {
            if (!this.UseDefaultSelection || this.SelectedNode != null || base.Nodes.Count == 0)
            {
                return;
            }

            this.SelectedNode = base.Nodes[0];
            if (!this.IsHandleCreated)
            {
                // The TreeView raises AfterSelect only once it has a window.
                this.defaultNodeRaised = this.SelectedNode;
                this.RaiseSelected();
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            bool raised = e.Node == this.defaultNodeRaised;
            this.defaultNodeRaised = null;
            if (!raised)
            {
                this.RaiseSelected();
            }
        }

        private void RaiseSelected()
        {
            EventHandler handler = this.Selected;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            this.RaiseNodeExpandedChanging(e);
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            this.RaiseNodeExpandedChanging(e);
        }

        private void RaiseNodeExpandedChanging(TreeViewCancelEventArgs e)
        {
            RadTreeNode node = e.Node as RadTreeNode;
            RadTreeViewCancelEventHandler handler = this.NodeExpandedChanging;
            if (handler == null || node == null)
            {
                return;
            }

            RadTreeViewCancelEventArgs args = new RadTreeViewCancelEventArgs(node, e.Cancel);
            handler(this, args);
            e.Cancel = args.Cancel;
        }
    }
}
