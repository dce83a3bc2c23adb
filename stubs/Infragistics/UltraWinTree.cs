// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinTree),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A tree of keyed nodes on a TreeView. A hidden node stays in its collection (found by key)
	/// and leaves the TreeView until it is shown again, at its place among its visible siblings.
	/// </summary>
	public class UltraTree : Control
	{
		private readonly TreeView view = new TreeView();
		private readonly TreeNodesCollection nodes;

		public UltraTree()
		{
			nodes = new TreeNodesCollection(null, view.Nodes);
			view.Dock = DockStyle.Fill;
			view.HideSelection = false;
			view.AfterSelect += (sender, e) =>
			{
				// Mono's own reselection (e.g. when the selected node is removed) is no choice of the user.
				if (e.Action != TreeViewAction.Unknown)
				{
					OnAfterActivate(e.Node);
				}
			};
			view.NodeMouseClick += (sender, e) =>
			{
				if (e.Button == MouseButtons.Left && e.Node == view.SelectedNode)
				{
					OnAfterActivate(e.Node);
				}
			};
			Controls.Add(view);
		}

		/// <summary>A node was chosen (selected, or clicked again) by the user.</summary>
		public event EventHandler<NodeEventArgs> AfterActivate;

		public TreeNodesCollection Nodes { get { return nodes; } }

		/// <summary>The selected node (null for none); setting it does not raise AfterActivate.</summary>
		public UltraTreeNode ActiveNode
		{
			get { return view.SelectedNode == null ? null : (UltraTreeNode)view.SelectedNode.Tag; }
			set
			{
				activating = true;
				try
				{
					view.SelectedNode = value == null || !value.Visible ? null : value.Node;
				}
				finally
				{
					activating = false;
				}
			}
		}
		private bool activating;

		public void BeginUpdate()
		{
			view.BeginUpdate();
		}

		public void EndUpdate()
		{
			view.EndUpdate();
		}

		private void OnAfterActivate(TreeNode node_)
		{
			if (!activating && node_ != null && AfterActivate != null)
			{
				AfterActivate(this, new NodeEventArgs((UltraTreeNode)node_.Tag));
			}
		}
	}

	public class UltraTreeNode
	{
		internal readonly TreeNode Node;
		private readonly TreeNodesCollection nodes;
		private bool visible = true;

		internal UltraTreeNode(string key_, string text_, TreeNodesCollection owner_)
		{
			Key = key_;
			Owner = owner_;
			Node = new TreeNode(text_) { Name = key_, Tag = this };
			nodes = new TreeNodesCollection(this, Node.Nodes);
		}

		public string Key { get; private set; }

		public string Text
		{
			get { return Node.Text; }
			set { Node.Text = value; }
		}

		public TreeNodesCollection Nodes { get { return nodes; } }

		internal TreeNodesCollection Owner { get; private set; }

		/// <summary>The node above this one (null at the root).</summary>
		public UltraTreeNode Parent { get { return Owner.Parent; } }

		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					Owner.Place(this);
				}
			}
		}

		public bool Expanded
		{
			get { return Node.IsExpanded; }
			set
			{
				if (value)
				{
					Node.Expand();
				}
				else
				{
					Node.Collapse();
				}
			}
		}
	}

	/// <summary>Nodes by key (a missing key throws), in the order they were added.</summary>
	public class TreeNodesCollection : IEnumerable<UltraTreeNode>
	{
		private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
		private readonly TreeNodeCollection viewNodes;

		internal TreeNodesCollection(UltraTreeNode parent_, TreeNodeCollection viewNodes_)
		{
			Parent = parent_;
			viewNodes = viewNodes_;
		}

		internal UltraTreeNode Parent { get; private set; }

		public int Count { get { return list.Count; } }

		public UltraTreeNode this[string key_]
		{
			get
			{
				UltraTreeNode node = list.Find(n => n.Key == key_);
				if (node == null)
				{
					throw new KeyNotFoundException(key_);
				}
				return node;
			}
		}

		public bool Exists(string key_)
		{
			return list.Exists(n => n.Key == key_);
		}

		public UltraTreeNode Add(string key_, string text_)
		{
			UltraTreeNode node = new UltraTreeNode(key_, text_, this);
			list.Add(node);
			viewNodes.Add(node.Node);
			return node;
		}

		public void Remove(UltraTreeNode node_)
		{
			list.Remove(node_);
			node_.Node.Remove();
		}

		public void Clear()
		{
			list.Clear();
			viewNodes.Clear();
		}

		/// <summary>Puts a node into the view after its visible predecessors, or takes it out.</summary>
		internal void Place(UltraTreeNode node_)
		{
			node_.Node.Remove();
			if (node_.Visible)
			{
				int index = 0;
				foreach (UltraTreeNode n in list)
				{
					if (n == node_)
					{
						break;
					}
					if (n.Visible)
					{
						index++;
					}
				}
				viewNodes.Insert(index, node_.Node);
			}
		}

		public IEnumerator<UltraTreeNode> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node_)
		{
			TreeNode = node_;
		}

		public UltraTreeNode TreeNode { get; private set; }
	}
}
