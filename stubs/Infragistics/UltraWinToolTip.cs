// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinToolTip),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	public class UltraToolTipManager : Component
	{
		private readonly ToolTip toolTip = new ToolTip();

		/// <summary>Whether the tool tips show.</summary>
		public bool Enabled
		{
			get { return toolTip.Active; }
			set { toolTip.Active = value; }
		}

		public void SetUltraToolTip(Control control_, UltraToolTipInfo info_)
		{
			toolTip.SetToolTip(control_, info_ == null || info_.Enabled == DefaultableBoolean.False ? null : info_.ToolTipText);
		}
	}

	public class UltraToolTipInfo
	{
		public UltraToolTipInfo()
		{
		}

		public UltraToolTipInfo(string toolTipText_, ToolTipImage toolTipImage_, string toolTipTitle_, DefaultableBoolean enabled_)
		{
			ToolTipText = toolTipText_;
			ToolTipTitle = toolTipTitle_;
			Enabled = enabled_;
		}

		public string ToolTipText { get; set; }
		public string ToolTipTitle { get; set; }
		public DefaultableBoolean Enabled { get; set; }
	}
}
