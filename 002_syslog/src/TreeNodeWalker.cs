/*
 * Extension methods that flatten WinForms and Telerik tree views into depth-first, pre-order
 * sequences. Each node comes before its children, and children follow collection order. The
 * DescendantNodes overloads visit every root node and delegate to SelfAndDescendantNodes, which
 * recurses through each Nodes collection.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

using JALVATRA.RadioTools.Utilities;

internal static class TreeNodeWalker
{
	#region TreeNodeCollection

    /// <summary>
    /// The view itself is not a node, so only its nodes and their subtrees are yielded.
    /// </summary>
    public static IEnumerable<TreeNode> DescendantNodes(this TreeView control)
	{
		foreach (TreeNode node in control.Nodes)
		{
			foreach (TreeNode item in node.SelfAndDescendantNodes())
			{
				yield return item;
			}
		}
	}

    /// <summary>
    /// Each level of nesting adds another iterator that every item passes through, so the cost per
    /// item grows with tree depth.
    /// </summary>
    public static IEnumerable<TreeNode> SelfAndDescendantNodes(this TreeNode rootNode)
    {
        // Yielding the root first means a node with no children yields just itself.
        yield return rootNode;

        foreach (TreeNode n in rootNode.Nodes)
        {
            foreach (TreeNode item in n.SelfAndDescendantNodes())
            {
                yield return item;
            }
        }
    }

    public static IEnumerable<RadTreeNode> SelfAndDescendantNodes(this RadTreeNode rootNode)
    {
        yield return rootNode;

        foreach (RadTreeNode n in rootNode.Nodes)
        {
            foreach (RadTreeNode item in n.SelfAndDescendantNodes())
            {
                yield return item;
            }
        }
    }

    /// <summary>
    /// Same walk as the WinForms overload, but over RadTreeNode collections.
    /// </summary>
    public static IEnumerable<RadTreeNode> DescendantNodes(this RadTreeViewElement control)
    {
        foreach (RadTreeNode node in control.Nodes)
        {
            foreach (RadTreeNode item in node.SelfAndDescendantNodes())
            {
                yield return item;
            }
        }
    }

	#endregion
}
