// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinToolTip),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	public class UltraToolTipManager : Component
	{
		private readonly ToolTip toolTip = new ToolTip();

		public void SetUltraToolTip(Control control_, UltraToolTipInfo info_)
		{
			toolTip.SetToolTip(control_, info_ == null ? null : info_.ToolTipText);
		}
	}

	public class UltraToolTipInfo
	{
		public string ToolTipText { get; set; }
	}
}
