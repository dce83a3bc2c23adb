// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinToolbars),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Menus and toolbars of a form: a menu bar and tool strips docked on top of DockWithinContainer.
	/// A tool is kept once, by key; each place it stands in (menu bar, popup, toolbar) is an
	/// instance that follows the tool's shared Caption, Visible and Enabled.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly ToolsCollection tools;
		private readonly UltraToolbarsCollection toolbars;
		private readonly MenuStrip menuBar = new MenuStrip();
		private Control container;
		private int updating;

		public UltraToolbarsManager()
		{
			tools = new ToolsCollection(this, null);
			toolbars = new UltraToolbarsCollection(this);
		}

		public event ToolClickEventHandler ToolClick;

		/// <summary>All tools, by key (a missing key throws).</summary>
		public ToolsCollection Tools { get { return tools; } }

		/// <summary>The tool strips, by key (a missing key throws).</summary>
		public UltraToolbarsCollection Toolbars { get { return toolbars; } }

		/// <summary>The tools of the menu bar.</summary>
		public ToolsCollection MenuBarTools { get { return menuBarTools ?? (menuBarTools = new ToolsCollection(this, menuBar.Items)); } }
		private ToolsCollection menuBarTools;

		/// <summary>The form whose top the menu bar and the toolbars are docked to.</summary>
		public Control DockWithinContainer
		{
			get { return container; }
			set
			{
				container = value;
				foreach (UltraToolbar toolbar in toolbars)
				{
					toolbar.Strip.Dock = DockStyle.Top;
					container.Controls.Add(toolbar.Strip);
				}
				menuBar.Dock = DockStyle.Top;
				container.Controls.Add(menuBar);
				if (container is Form)
				{
					((Form)container).MainMenuStrip = menuBar;
				}
			}
		}

		public void BeginUpdate()
		{
			if (updating++ == 0)
			{
				menuBar.SuspendLayout();
			}
		}

		public void EndUpdate()
		{
			if (updating > 0 && --updating == 0)
			{
				menuBar.ResumeLayout();
			}
		}

		internal void OnToolClick(ToolBase tool_)
		{
			if (ToolClick != null)
			{
				ToolClick(this, new ToolClickEventArgs(tool_, null));
			}
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>A tool; its instances are the menu items and buttons that show it.</summary>
	public abstract class ToolBase
	{
		private readonly SharedProps sharedProps;
		internal readonly List<ToolStripItem> Instances = new List<ToolStripItem>();

		protected ToolBase(string key_)
		{
			Key = key_;
			sharedProps = new SharedProps(this);
		}

		public string Key { get; private set; }

		public SharedProps SharedProps { get { return sharedProps; } }

		internal UltraToolbarsManager Manager { get; set; }

		/// <summary>A new instance for a menu (true) or a tool strip (false).</summary>
		internal abstract ToolStripItem CreateInstance(bool inMenu_);

		internal ToolStripItem AddInstance(bool inMenu_)
		{
			ToolStripItem item = CreateInstance(inMenu_);
			item.Name = Key;
			Instances.Add(item);
			sharedProps.Apply(item);
			return item;
		}

		internal void RemoveInstances()
		{
			foreach (ToolStripItem item in Instances)
			{
				if (item.Owner != null)
				{
					item.Owner.Items.Remove(item);
				}
				item.Dispose();
			}
			Instances.Clear();
		}

		protected void Click()
		{
			if (Manager != null && sharedProps.Enabled)
			{
				Manager.OnToolClick(this);
			}
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key_) : base(key_)
		{
		}

		internal override ToolStripItem CreateInstance(bool inMenu_)
		{
			ToolStripItem item = inMenu_ ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			item.Click += (sender, e) => Click();
			return item;
		}
	}

	/// <summary>A tool that opens a menu of other tools.</summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly List<string> keys = new List<string>();

		public PopupMenuTool(string key_) : base(key_)
		{
		}

		/// <summary>Adds an instance of the tool with that key to this menu.</summary>
		public void AddTool(string key_)
		{
			keys.Add(key_);
			foreach (ToolStripItem item in Instances)
			{
				((ToolStripDropDownItem)item).DropDownItems.Add(Manager.Tools[key_].AddInstance(true));
			}
		}

		internal override ToolStripItem CreateInstance(bool inMenu_)
		{
			ToolStripDropDownItem item = inMenu_ ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			foreach (string key in keys)
			{
				item.DropDownItems.Add(Manager.Tools[key].AddInstance(true));
			}
			return item;
		}
	}

	/// <summary>What every instance of a tool shares; the getters give the set value.</summary>
	public class SharedProps
	{
		private readonly ToolBase tool;
		private string caption = "";
		private bool visible = true;
		private bool enabled = true;

		internal SharedProps(ToolBase tool_)
		{
			tool = tool_;
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; ApplyAll(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; ApplyAll(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; ApplyAll(); }
		}

		private void ApplyAll()
		{
			foreach (ToolStripItem item in tool.Instances)
			{
				Apply(item);
			}
		}

		internal void Apply(ToolStripItem item_)
		{
			item_.Text = caption;
			item_.Available = visible;
			item_.Enabled = enabled;
		}
	}

	/// <summary>A tool strip.</summary>
	public class UltraToolbar
	{
		internal readonly ToolStrip Strip = new ToolStrip();
		private readonly UltraToolbarsManager manager;
		private bool visible = true;

		internal UltraToolbar(UltraToolbarsManager manager_, string key_)
		{
			manager = manager_;
			Key = key_;
		}

		public string Key { get; private set; }

		/// <summary>Whether the toolbar is shown (the set value, also while its form is hidden).</summary>
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Strip.Visible = value; }
		}

		/// <summary>Adds an instance of the tool with that key to this toolbar.</summary>
		public void AddTool(string key_)
		{
			Strip.Items.Add(manager.Tools[key_].AddInstance(false));
		}
	}

	/// <summary>Tools by key.</summary>
	public class ToolsCollection : IEnumerable<ToolBase>
	{
		private readonly UltraToolbarsManager manager;
		private readonly ToolStripItemCollection menuItems;
		private readonly List<ToolBase> list = new List<ToolBase>();

		internal ToolsCollection(UltraToolbarsManager manager_, ToolStripItemCollection menuItems_)
		{
			manager = manager_;
			menuItems = menuItems_;
		}

		public ToolBase this[string key_]
		{
			get
			{
				ToolBase tool = list.Find(t => t.Key == key_);
				if (tool == null)
				{
					throw new KeyNotFoundException(key_);
				}
				return tool;
			}
		}

		public bool Exists(string key_)
		{
			return list.Exists(t => t.Key == key_);
		}

		/// <summary>Adds a tool (to the manager), or an instance of a manager's tool (to the menu bar).</summary>
		public void Add(ToolBase tool_)
		{
			list.Add(tool_);
			if (menuItems == null)
			{
				tool_.Manager = manager;
			}
			else
			{
				menuItems.Add(tool_.AddInstance(true));
			}
		}

		/// <summary>Removes the tool and every instance of it.</summary>
		public void Remove(ToolBase tool_)
		{
			list.Remove(tool_);
			tool_.RemoveInstances();
		}

		public IEnumerator<ToolBase> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public class UltraToolbarsCollection : IEnumerable<UltraToolbar>
	{
		private readonly UltraToolbarsManager manager;
		private readonly List<UltraToolbar> list = new List<UltraToolbar>();

		internal UltraToolbarsCollection(UltraToolbarsManager manager_)
		{
			manager = manager_;
		}

		public UltraToolbar this[string key_]
		{
			get
			{
				UltraToolbar toolbar = list.Find(t => t.Key == key_);
				if (toolbar == null)
				{
					throw new KeyNotFoundException(key_);
				}
				return toolbar;
			}
		}

		public UltraToolbar AddToolbar(string key_)
		{
			UltraToolbar toolbar = new UltraToolbar(manager, key_);
			list.Add(toolbar);
			return toolbar;
		}

		public IEnumerator<UltraToolbar> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	/// <summary>An item of a list tool (not used: always null here).</summary>
	public class ListToolItem
	{
	}

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool_, ListToolItem listToolItem_)
		{
			Tool = tool_;
			ListToolItem = listToolItem_;
		}

		public ToolBase Tool { get; private set; }
		public ListToolItem ListToolItem { get; private set; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
