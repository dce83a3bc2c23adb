// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinTabControl),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// Tabs over pages: a strip of tab buttons on top; the pages are child controls and only the
	/// selected one shows. Adding or reordering child controls does not change the tabs.
	/// </summary>
	public class UltraTabControl : Control, ISupportInitialize
	{
		private readonly FlowLayoutPanel strip = new FlowLayoutPanel();
		private readonly UltraTabsCollection tabs;
		private readonly TabPageMarginsSettings tabPageMargins = new TabPageMarginsSettings();
		private UltraTab selectedTab;

		public UltraTabControl()
		{
			tabs = new UltraTabsCollection(this);
			strip.Dock = DockStyle.Top;
			strip.Height = 30;
			strip.WrapContents = false;
			Controls.Add(strip);
		}

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabsCollection Tabs { get { return tabs; } }

		public UltraTab SelectedTab
		{
			get { return selectedTab; }
			set
			{
				if (selectedTab == value)
				{
					return;
				}
				selectedTab = value;
				RefreshTabs();
				if (SelectedTabChanged != null)
				{
					SelectedTabChanged(this, new SelectedTabChangedEventArgs());
				}
			}
		}

		public TabPageMarginsSettings TabPageMargins { get { return tabPageMargins; } }
		/// <summary>
		/// These five settings are only stored and never read in this stub, whereas Infragistics
		/// uses them to draw the tabs and to show the shared page's controls on every tab.
		/// </summary>
		public Size TabPadding { get; set; }
		public Appearance ActiveTabAppearance { get; set; }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }
		public UltraTabControlStyle Style { get; set; }
		public ViewStyle ViewStyle { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			RefreshTabs();
		}

		/// <summary>Rebuilds the strip and shows the selected tab's page (the first visible one by default).</summary>
		internal void RefreshTabs()
		{
			if (selectedTab == null || !selectedTab.Visible)
			{
				foreach (UltraTab tab in tabs)
				{
					if (tab.Visible)
					{
						selectedTab = tab;
						break;
					}
				}
			}
			strip.Controls.Clear();
			foreach (UltraTab tab in tabs)
			{
				if (tab.TabPage != null)
				{
					tab.TabPage.Visible = tab == selectedTab;
				}
				if (!tab.Visible)
				{
					continue;
				}
				UltraTab target = tab;
				Button button = new Button { Text = tab.Text, AutoSize = true, Enabled = tab.Enabled, FlatStyle = FlatStyle.Flat };
				if (tab == selectedTab)
				{
					// The selected tab is always painted navy with white text here, whatever
					// ActiveTabAppearance holds.
					button.BackColor = Color.Navy;
					button.ForeColor = Color.White;
				}
				button.Click += (sender, e) => SelectedTab = target;
				strip.Controls.Add(button);
			}
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (selectedTab != null && selectedTab.TabPage != null)
			{
				selectedTab.TabPage.Bounds = new Rectangle(0, strip.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - strip.Height));
				selectedTab.TabPage.BringToFront();
			}
		}
	}

	public class UltraTab
	{
		private string text = "";
		private bool enabled = true;
		private bool visible = true;
		private UltraTabPageControl tabPage;

		internal UltraTabControl Owner { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; Refresh(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Refresh(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Refresh(); }
		}

		public UltraTabPageControl TabPage
		{
			get { return tabPage; }
			set
			{
				tabPage = value;
				if (value != null)
				{
					value.Tab = this;
				}
			}
		}

		public Appearance ActiveAppearance { get; set; }

		private void Refresh()
		{
			if (Owner != null)
			{
				Owner.RefreshTabs();
			}
		}
	}

	public class UltraTabsCollection : IEnumerable<UltraTab>
	{
		private readonly List<UltraTab> list = new List<UltraTab>();
		private readonly UltraTabControl owner;

		internal UltraTabsCollection(UltraTabControl owner_)
		{
			owner = owner_;
		}

		public int Count { get { return list.Count; } }

		public UltraTab this[int index_] { get { return list[index_]; } }

		public void AddRange(UltraTab[] tabs_)
		{
			foreach (UltraTab tab in tabs_)
			{
				tab.Owner = owner;
				list.Add(tab);
			}
			owner.RefreshTabs();
		}

		public IEnumerator<UltraTab> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public class TabPageMarginsSettings
	{
		public bool ForceSerialization { get; set; }
	}

	public class UltraTabPageControl : Panel
	{
		public UltraTab Tab { get; internal set; }
	}

	public class UltraTabSharedControlsPage : Panel
	{
	}

	public class SelectedTabChangedEventArgs : EventArgs
	{
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public enum UltraTabControlStyle { Default, Office2003, VisualStudio2005, Office2007Ribbon }

	public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007 }
}
