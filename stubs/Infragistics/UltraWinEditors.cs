// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinEditors),
// written from the program's callers: only the types and members that they use, on standard WinForms.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
