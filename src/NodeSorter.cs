/*
 * Orders TreeView nodes: when both tags contain "Arbo", the nodes are ordered by tag text, and
 * other pairs with tags are ordered by their displayed text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MyDuneVideo
{
	/// <summary>
	/// Implements the manual sorting of items by columns.
	/// </summary>
	public class NodeSorter : IComparer
	{
		public int Compare(Object x, Object y)
		{
			TreeNode NodeX = x as TreeNode;
			TreeNode NodeY = y as TreeNode;
			if (NodeX.Tag != null & NodeY.Tag != null)
			{
				if (NodeX.Tag.ToString().IndexOf("Arbo") > -1 & NodeY.Tag.ToString().IndexOf("Arbo") > -1)
				{
					return string.Compare(NodeX.Tag.ToString(), NodeY.Tag.ToString());
				}
				else
				{
					return string.Compare(NodeX.Text, NodeY.Text);
				}
			}
			// If either node has no tag, the pair compares as equal and keeps no defined order.
			return 0;
		}
	}
}
