/*
 * Builds, walks, labels and prints Telerik RadTreeView trees of RadioHierarchyItem objects.
 * PopulateRadTreeView clears the view and mirrors each item's ChildItems recursively. It stores
 * the item itself in each node's Tag, which the count annotation later reads to count only
 * non-group items. The enumerators yield nodes children-first. The text writers put one line per
 * node, indented two more spaces per level, with "[-] " before nodes that have children.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using JALVATRA.RadioTools.Common;

internal static partial class TreeNodeEnumerators
{
	/// <summary>
	/// Yields every descendant of e but not e itself, each child after its own subtree: children A
	/// (holding A1) and B come out as A1, A, B.
	/// </summary>
	public static IEnumerable<RadTreeNode> EnumerateRadNodes(RadTreeNode e)
	{
		foreach (RadTreeNode current in e.Nodes)
		{
			foreach(var item in EnumerateRadNodes(current))
			{
				yield return item;
			}
			yield return current;
		}
	}
	
	/// <summary>
	/// Appends the node structure to the StringBuilder with indentation.
	/// </summary>
	private static void AppendRadNodeLines(this RadTreeNode node, System.Text.StringBuilder sb, int indent)
	{
		foreach (RadTreeNode childNode in node.Nodes)
		{
			string prefix = childNode.Nodes.Count > 0 ? "[-] " : "    ";
			sb.AppendLine(new string(' ', indent) + prefix + childNode.Text);
			childNode.AppendRadNodeLines(sb, indent + 2);
		}
	}
	
	/// <summary>
	/// Recursively adds nodes based on RadioHierarchyItem ChildItems.
	/// </summary>
	public static void AddRadDeviceNodes(this RadTreeNode node, RadioHierarchyItem item)
	{
		foreach (RadioHierarchyItem childItem in item.ChildItems)
		{
			RadTreeNode childNode = node.Nodes.Add(childItem.DeviceName, childItem.DeviceName);
			childNode.Tag = childItem;
			AddRadDeviceNodes(childNode, childItem);
		}
	}

	/// <summary>
	/// Recurses first, so each child's own total is appended to its text before being added in.
	/// Group items add only what lies below them: a group holding two leaves is labelled "(2)", and
	/// its parent also receives 2.
	/// </summary>
	public static int AnnotateRadDescendantCounts(this RadTreeNode node)
	{
		int childCount = 0;
		foreach (RadTreeNode node2 in node.Nodes)
		{
			int num = AnnotateRadDescendantCounts(node2);
			if (num > 0)
			{
				node2.Text = node2.Text + " (" + num + ")";
			}
			childCount += num;
			// Nodes whose Tag is not a RadioHierarchyItem add nothing for themselves either.
			if (node2.Tag is RadioHierarchyItem { IsGroupNode: false})
			{
				// Only count leafs
				childCount ++;
			}
		}
		return childCount;
	}

	public static IEnumerable<RadTreeNode> EnumerateRadTreeViewNodes(this RadTreeView list)
	{
		foreach (RadTreeNode current in list.Nodes)
		{
			foreach(var item in EnumerateRadNodes(current))
			{
				yield return item;
			}
			yield return current;
		}
	}

	/// <summary>
	/// BeginUpdate and EndUpdate in try/finally pause repainting during the text changes and resume
	/// it even if a node throws; running this twice appends a second suffix.
	/// </summary>
	public static void AnnotateRadTreeViewCounts(this RadTreeView t)
	{
		t.BeginUpdate();
		try
		{
			foreach (RadTreeNode node in t.Nodes)
			{
				int childCount = AnnotateRadDescendantCounts(node);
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

	/// <summary>
	/// Extension method to generate output string of the RadTreeNode.
	/// </summary>
	public static string RadNodeToText(this RadTreeNode node)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		// Root node prefix
		sb.AppendLine("[-] " + node.Text);
		// The root line has no indent, so its children start at two spaces.
		node.AppendRadNodeLines(sb, 2);

		return sb.ToString();
	}

	/// <summary>
	/// Extension method to generate output string of the RadTreeView.
	/// </summary>
	public static string RadTreeViewToText(this RadTreeView radTreeView)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach (RadTreeNode node in radTreeView.Nodes)
		{
			// Unlike RadNodeToText, a root without children gets four spaces instead of "[-] ".
			string prefix = node.Nodes.Count > 0 ? "[-] " : "    ";
			sb.AppendLine(prefix + node.Text);
			node.AppendRadNodeLines(sb, 2);
		}

		return sb.ToString();
	}

	public static void PopulateRadTreeView(this RadTreeView t, IList<RadioHierarchyItem> l)
	{
		// Clearing first makes a repeat call replace the tree rather than add to it.
		t.Nodes.Clear();
		foreach (RadioHierarchyItem x in l)
		{
			RadTreeNode tn = t.Nodes.Add(x.DeviceName, x.DeviceName);
			tn.Tag = x;
			AddRadDeviceNodes(tn, x);
		}
	}
}
