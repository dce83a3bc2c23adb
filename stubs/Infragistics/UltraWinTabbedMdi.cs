// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinTabbedMdi),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>
	/// Shows the MDI children of MdiParent as tabs: one button per child on a strip over the MDI
	/// area, the active child's pressed; the children fill the area.
	/// </summary>
	public class UltraTabbedMdiManager : Component, ISupportInitialize
	{
		private readonly TabGroupSettings tabGroupSettings = new TabGroupSettings();
		private readonly TabSettings tabSettings = new TabSettings();
		private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
		private Form mdiParent;

		public TabGroupSettings TabGroupSettings { get { return tabGroupSettings; } }
		public TabSettings TabSettings { get { return tabSettings; } }

		public Form MdiParent
		{
			get { return mdiParent; }
			set
			{
				mdiParent = value;
				mdiParent.Controls.Add(strip);
				strip.SendToBack();
				mdiParent.MdiChildActivate += (sender, e) =>
				{
					Refresh();
					// The new child is maximized once its activation is over.
					if (mdiParent.IsHandleCreated)
						mdiParent.BeginInvoke((MethodInvoker)Refresh);
				};
			}
		}

		private void Refresh()
		{
			strip.Items.Clear();
			foreach (Form child in mdiParent.MdiChildren)
			{
				Form target = child;
				if (child.IsDisposed)
				{
					continue;
				}
				Fill(child);
				child.FormClosed -= ChildClosed;
				child.FormClosed += ChildClosed;
				ToolStripButton button = new ToolStripButton(child.Text) { Checked = child == mdiParent.ActiveMdiChild };
				button.Click += (sender, e) => target.Activate();
				strip.Items.Add(button);
			}
			strip.Visible = strip.Items.Count > 0;
		}

		/// <summary>The child takes the whole MDI area (as a tab page does).</summary>
		private void Fill(Form child_)
		{
			MdiClient client = null;
			foreach (Control control in mdiParent.Controls)
				if (control is MdiClient)
					client = (MdiClient)control;
			if (client == null || child_.WindowState != FormWindowState.Normal)
				return;
			if (!resizeHooked)
			{
				resizeHooked = true;
				client.Resize += (sender, e) => { foreach (Form f in mdiParent.MdiChildren) Fill(f); };
			}
			child_.Bounds = new System.Drawing.Rectangle(0, 0, client.ClientSize.Width - 4, client.ClientSize.Height - 4);
		}
		private bool resizeHooked;

		private void ChildClosed(object sender, FormClosedEventArgs e)
		{
			strip.BeginInvoke((MethodInvoker)Refresh);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class TabGroupSettings
	{
		public UIElementButtonStyle ButtonStyle { get; set; }
		public TabCloseButtonLocation CloseButtonLocation { get; set; }
		public UIElementButtonStyle TabButtonStyle { get; set; }
		public TabStyle TabStyle { get; set; }
	}

	public class TabSettings
	{
		public Appearance ActiveTabAppearance { get; set; }
		public DefaultableBoolean AllowClose { get; set; }
		public DefaultableBoolean DisplayFormIcon { get; set; }
		public DefaultableBoolean HotTrack { get; set; }
		public Appearance HotTrackTabAppearance { get; set; }
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabCloseButtonLocation { Default, TabArea }

	public enum TabStyle { Default, VisualStudio2005 }
}
