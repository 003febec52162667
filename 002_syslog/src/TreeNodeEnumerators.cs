/*
 * Plain WinForms TreeView versions of the Rad tree helpers. Here each node's Tag holds the item's
 * Serial rather than the item. Descendant counts include every node below, groups too. The
 * enumerators yield children before parents and leave out the starting node.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;

internal static partial class TreeNodeEnumerators
{
	public static IEnumerable<TreeNode> EnumerateNodes(TreeNode e)
	{
		foreach (TreeNode current in e.Nodes)
		{
			foreach(var item in EnumerateNodes(current))
			{
				yield return item;
			}
			yield return current;
		}
	}

	/// <summary>
	/// Adds one per child plus that child's own total: a node with one child holding two leaves
	/// returns 3, and the child is labelled "(2)".
	/// </summary>
	private static int AnnotateDescendantCounts(TreeNode node)
	{
		int childCount = 0;
		foreach (TreeNode node2 in node.Nodes)
		{
			int num = AnnotateDescendantCounts(node2);
			if (num > 0)
			{
				node2.Text = node2.Text + " (" + num + ")";
			}
			childCount += num + 1;
		}
		return childCount;
	}

	private static void AddDeviceNodes(TreeNode n, RadioHierarchyItem x)
	{
		foreach (RadioHierarchyItem childItem in x.ChildItems)
		{
			TreeNode tn = n.Nodes.Add(childItem.DeviceName, childItem.DeviceName);
			// Only the Serial is kept, so counting here cannot tell group items from leaves.
			tn.Tag = childItem.Serial;
			AddDeviceNodes(tn, childItem);
		}
	}

	public static IEnumerable<TreeNode> EnumerateTreeViewNodes(this TreeView list)
	{
		foreach (TreeNode current in list.Nodes)
		{
			foreach(var item in EnumerateNodes(current))
			{
				yield return item;
			}
			yield return current;
		}
	}

	public static void AnnotateTreeViewCounts(this TreeView t)
	{
		t.BeginUpdate();
		try
		{
			foreach (TreeNode node in t.Nodes)
			{
				int childCount = AnnotateDescendantCounts(node);
				if (childCount > 0)
				{
					node.Text = node.Text + " (" + childCount + ")";
				}
			}
		}
		finally
		{
			t.EndUpdate();
		}
	}

	public static void AppendNodeLines(this TreeNode node, System.Text.StringBuilder sb, int indent)
	{
		foreach (TreeNode childNode in node.Nodes)
		{
			string prefix = childNode.Nodes.Count > 0 ? "[-] " : "    ";
			sb.AppendLine(new string(' ', indent) + prefix + childNode.Text);
			childNode.AppendNodeLines(sb, indent + 2);
		}
	}

	/// <summary>
	/// Same layout as the Rad version: "[-] " marks nodes with children, and each level indents by
	/// two spaces.
	/// </summary>
	public static string TreeViewToText(this TreeView treeView)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach (TreeNode node in treeView.Nodes)
		{
			string prefix = node.Nodes.Count > 0 ? "[-] " : "    ";
			sb.AppendLine(prefix + node.Text);
			node.AppendNodeLines(sb, 2);
		}

		return sb.ToString();
	}

	/// <summary>
	/// Existing nodes are not cleared, so a second call adds the whole hierarchy again.
	/// </summary>
	public static void PopulateTreeView(this TreeView t, IList<RadioHierarchyItem> l)
	{
		foreach (RadioHierarchyItem x in l)
		{
			TreeNode tn = t.Nodes.Add(x.DeviceName, x.DeviceName);
			tn.Tag = x.Serial;
			AddDeviceNodes(tn, x);
		}
	}
}
