// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinDock),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The panes docked at the sides of a form; each shows one control in a docking area.</summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		private readonly PaneSettings defaultGroupSettings = new PaneSettings();
		private readonly PaneSettings defaultPaneSettings = new PaneSettings();
		private readonly NavigatorSettings navigatorSettings = new NavigatorSettings();
		private readonly Dictionary<string, DockableControlPane> controlPanes = new Dictionary<string, DockableControlPane>();

		public PaneSettings DefaultGroupSettings { get { return defaultGroupSettings; } }
		public PaneSettings DefaultPaneSettings { get { return defaultPaneSettings; } }
		public NavigatorSettings NavigatorSettings { get { return navigatorSettings; } }

		/// <summary>The panes by key (a missing key throws).</summary>
		public IDictionary<string, DockableControlPane> ControlPanes { get { return controlPanes; } }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class PaneSettings
	{
		public bool ForceSerialization { get; set; }
	}

	public class NavigatorSettings
	{
		public Appearance ItemDescriptionAreaAppearance { get; set; }
		public string MdiListCaption { get; set; }
		public Appearance SelectedItemAppearance { get; set; }
	}

	/// <summary>A pane: its Size is the size of the control that stands for it on the form.</summary>
	public class DockablePaneBase
	{
		private readonly Control control;

		internal DockablePaneBase(Control control_)
		{
			control = control_;
		}

		public Size Size
		{
			get { return control.Size; }
			set { control.Size = value; }
		}
	}

	/// <summary>The docking area that holds panes.</summary>
	public class DockAreaPane : DockablePaneBase
	{
		internal DockAreaPane(WindowDockingArea area_) : base(area_)
		{
		}
	}

	/// <summary>A pane that shows one control; closing it hides its docking area.</summary>
	public class DockableControlPane : DockablePaneBase
	{
		private readonly WindowDockingArea area;

		public DockableControlPane(Control control_, WindowDockingArea area_) : base(control_)
		{
			area = area_;
			DockAreaPane = new DockAreaPane(area_);
		}

		public DockAreaPane DockAreaPane { get; private set; }

		public void Close()
		{
			area.Visible = false;
		}

		public void Show()
		{
			area.Visible = true;
		}
	}

	public class WindowDockingArea : Panel
	{
	}

	public class DockableWindow : Panel
	{
	}

	public class AutoHideControl : Control
	{
	}

	public class UnpinnedTabArea : Control
	{
	}
}
