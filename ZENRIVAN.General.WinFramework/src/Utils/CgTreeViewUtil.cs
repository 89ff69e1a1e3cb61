/*
 * Thin helpers over Windows Forms TreeView and TreeNode for creating nodes, selecting them and
 * searching among direct children. Recursive walks collect nodes or leaf texts, or push a checked
 * state or color down a subtree, relying on IsLeafNode and HasChildNodes. Several of the helpers
 * are extension methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Utils
{
	/// <summary>
	/// <para>CgTreeViewUtil class는 TreeView를 Control 할 수 있는 Util 클래스 입니다.</para>
	/// </summary>
	public static class CgTreeViewUtil
	{
		#region TreeNode 기본 기능.
		//  - TreeNode 생성
		public static TreeNode CreateNode(String text)
		{
			return new TreeNode(text);
		}
		public static TreeNode CreateNode(int imageIndex, int selectedImageIndex)
		{
			return new TreeNode("", imageIndex, selectedImageIndex);
		}
		public static TreeNode CreateNode(String text, int imageIndex, int selectedImageIndex)
		{
			return new TreeNode(text, imageIndex, selectedImageIndex);
		}

		// TreeView 확장 및 보여주기
		public static void ExpandNode(this TreeNode treeNode)
		{
			treeNode.Expand();
		}
		public static void EnsureVisible(TreeNode treeNode)
		{
			treeNode.EnsureVisible();
		}

		// 선택된 TreeNode 가져오기
		public static TreeNode GetSelectedNode(TreeView treeView)
		{
			return treeView.SelectedNode;
		}

		// TreeNode 선택하기. 
		public static void SetSelectedNode(this TreeNode treeNode)
		{
			// treeNode must already belong to a TreeView; for a detached node TreeView is null and
			// this assignment throws.
			treeNode.TreeView.SelectedNode = treeNode;
		}

		// Text를 이용해서 Node를 찾아서 선택.
		public static void SetSelectedNodeByText(TreeNode treeNode, String text)
		{
			// Searches only the direct children and selects the first match; with no match the
			// selection is left as it was.
			foreach(TreeNode oneNode in treeNode.Nodes)
			{
				if(CgStringUtil.IsEquals(oneNode.Text, text, true))
				{
					SetSelectedNode(oneNode);
					break;
				}
			}
		}

		// Text를 이용해서 Node를 찾아서 리터함.
		public static TreeNode GetNodeByText(TreeNode treeNode, String text)
		{
			foreach(TreeNode oneNode in treeNode.Nodes)
			{
				if(CgStringUtil.IsEquals(oneNode.Text, text, true))
				{
					return oneNode;
				}
			}
			// Null when no direct child matches; deeper nodes are not searched.
			return null;
		}

		// TreeView control에서 정한 Point위치에 있는 TreeNode 리턴
		public static TreeNode GetNodeAtPoint(this TreeView treeView, Point point)
		{
			return treeView.GetNodeAt(point);
		}

		// child Nodes 제거.
		public static void RemoveChildNodes(TreeNode treeNode)
		{
			if(treeNode.Nodes.Count > 0)
			{
				treeNode.Nodes.Clear();
			}
		}
		#endregion


		#region 모든 Node 가져오기.
		// 모든 Node 가져오기.
		public static List<TreeNode> GetAllNode(this TreeView treeView)
		{
			List<TreeNode> list = new List<TreeNode>();
			// Post-order: each node is added after all its descendants. Example: root A with child
			// B and grandchild C gives [C, B, A].
			foreach(TreeNode oneNode in treeView.Nodes)
			{
				GetNodes(oneNode, list);
				list.Add(oneNode);
			}
			return list;
		}

		// 하위의 모든 Node 가져오기.
		public static void GetNodes(this TreeNode treeNode, List<TreeNode> nodes)
		{
			foreach(TreeNode oneNode in treeNode.Nodes)
			{
				if(HasChildNodes(oneNode))
				{
					GetNodes(oneNode, nodes);
				}
				nodes.Add(oneNode);
			}
		}
		#endregion

		// TreeView의 최상위에 있는 Node들 가져오기.
		public static List<TreeNode> GetRootNodes(TreeView treeView)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach(TreeNode oneNode in treeView.Nodes)
			{
				if(CgInstanceUtil.IsNull(oneNode.Parent))
				{
					list.Add(oneNode);
				}
			}
			return list;
		}

		#region ChildNode의 Text를 가져오기.
		public static void GetLeafNodeNames(TreeNode treeNode, List<String> names)
		{
			// Collects only leaf texts, depth-first; a leaf passed in adds its own text.
			if(IsLeafNode(treeNode))
			{
				names.Add(treeNode.Text);
			}
			else
			{
				foreach(TreeNode oneNode in treeNode.Nodes)
				{
					GetLeafNodeNames(oneNode, names);
				}
			}
		}
		public static void GetCheckedLeafNodeNames(TreeNode treeNode, List<String> names)
		{
			// Adds nothing when the tree shows no checkboxes; a checked node with children is not
			// added itself but is searched below.
			if(treeNode.TreeView.CheckBoxes)
			{
				if(IsLeafNode(treeNode) && treeNode.Checked)
				{
					names.Add(treeNode.Text);
				}
				else
				{
					foreach(TreeNode oneNode in treeNode.Nodes)
					{
						GetCheckedLeafNodeNames(oneNode, names);
					}
				}
			}
		}
		#endregion

		// TreeNode에 체크박스 설정. (TreeView의 Checkbox가 true일때만 실행)
		public static void SetNodesChecked(TreeNode treeNode, bool isChecked)
		{
			// Only descendants change, not treeNode itself; each assignment raises the tree's
			// BeforeCheck and AfterCheck events.
			if(treeNode.TreeView.CheckBoxes)
			{
				foreach (TreeNode oneNode in treeNode.Nodes)
				{
					oneNode.Checked = isChecked;

					if (HasChildNodes(oneNode))
					{
						SetNodesChecked(oneNode, isChecked);
					}
				}
			}
		}

		// TreeNode에 Color 설정.
		public static void SetNodesForeColor(TreeNode treeNode, Color color)
		{
			// Recolors descendants only; treeNode keeps its own ForeColor.
			foreach (TreeNode oneNode in treeNode.Nodes)
			{
				oneNode.ForeColor = color;

				if (HasChildNodes(oneNode))
				{
					SetNodesForeColor(oneNode, color);
				}
			}
		}
		#region Check ChildNodes가 있는지?
		public static bool IsLeafNode(TreeNode treeNode)
		{
			// Count is never negative, so this is true exactly when the node has no children.
			return treeNode.Nodes.Count <= 0;
		}
		public static bool HasChildNodes(TreeNode treeNode)
		{
			return treeNode.Nodes.Count > 0;
		}
		#endregion
	}
}
