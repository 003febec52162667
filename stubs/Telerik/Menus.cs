// Stand-in for Telerik UI for WinForms (not served by any registry): tree view, context menu,
// split button and status strip over their Windows Forms counterparts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeNodeCollection : RadCollection<RadTreeNode>
    {
        internal RadTreeNodeCollection(TreeNodeCollection nodes) : base(nodes) { }

        public RadTreeNode Add(string key, string text)
        {
            var node = new RadTreeNode { Name = key, Text = text };
            Add(node);
            return node;
        }
    }

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode() { Nodes = new RadTreeNodeCollection(base.Nodes); }

        public new RadTreeNodeCollection Nodes { get; }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
    }

    public class RadTreeViewElement : RadElement
    {
        internal RadTreeViewElement(RadTreeNodeCollection nodes) { Nodes = nodes; }

        public RadTreeNodeCollection Nodes { get; }
        public Color BorderColor { get; set; }
    }

    public class RadContextMenu : ContextMenuStrip
    {
    }

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(base.Nodes);
            TreeViewElement = new RadTreeViewElement(Nodes);
        }

        public new RadTreeNodeCollection Nodes { get; }
        public RadTreeViewElement TreeViewElement { get; }
        public new RadTreeNode SelectedNode { get => base.SelectedNode as RadTreeNode; set => base.SelectedNode = value; }
        public RadContextMenu RadContextMenu { get => ContextMenuStrip as RadContextMenu; set => ContextMenuStrip = value; }
        /// <summary>
        /// Descending gives an unsorted tree in this stub, while Telerik's RadTreeView sorts
        /// descending.
        /// </summary>
        public SortOrder SortOrder { get => Sorted ? SortOrder.Ascending : SortOrder.None; set => Sorted = value == SortOrder.Ascending; }

        public event RadTreeViewEventHandler SelectedNodeChanged;
        public new event TreeViewEventHandler NodeMouseDoubleClick;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // These args carry no node, unlike Telerik's, so handlers read SelectedNode instead.
            SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs());
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Items of a strip; each shows through a Windows Forms strip entry.</summary>
    public class RadItemCollection
    {
        private readonly ToolStripItemCollection entries;

        internal RadItemCollection(ToolStripItemCollection entries) { this.entries = entries; }

        public void AddRange(RadItem[] items)
        {
            foreach (var item in items) entries.Add(item.Attach());
        }
    }

    /// <summary>A button that opens a drop-down of its menu items.</summary>
    public class RadSplitButton : Button, ISupportInitialize
    {
        private readonly ContextMenuStrip dropDown = new ContextMenuStrip();

        public RadSplitButton() { Items = new RadItemCollection(dropDown.Items); }

        public RadItemCollection Items { get; }

        /// <summary>
        /// Any click here raises Click and also opens the drop-down, while Telerik's split button
        /// opens it only from its arrow part.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            dropDown.Show(this, new Point(0, Height));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public enum RadStatusBarLayoutStyle { Overflow, Stack }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip() { Items = new RadItemCollection(base.Items); }

        public new RadItemCollection Items { get; }
        public new RadStatusBarLayoutStyle LayoutStyle { get; set; }

        public void SetSpring(RadItem item, bool spring)
        {
            if (item.StripItem is ToolStripStatusLabel label) label.Spring = spring;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
