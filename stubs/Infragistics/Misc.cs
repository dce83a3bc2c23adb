// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.Misc), written from
// the program's callers: only the types and members that they use, on standard WinForms.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
	}

	public class UltraLabel : Label
	{
		private Appearance appearance;

		/// <summary>Text alignment from TextHAlignAsString / TextVAlignAsString.</summary>
		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value;
				string h = value == null ? null : value.TextHAlignAsString;
				string v = value == null ? null : value.TextVAlignAsString;
				int row = v == "Middle" ? 1 : v == "Bottom" ? 2 : 0;
				int col = h == "Center" ? 1 : h == "Right" ? 2 : 0;
				// ContentAlignment: TopLeft = 1, each column doubles it, each row multiplies by 16.
				TextAlign = (ContentAlignment)((1 << col) << (4 * row));
			}
		}

		public bool UseAppStyling { get; set; }

		/// <summary>Space around the text: Width left and right, Height above and below.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
		}
	}

	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public UIElementBorderStyle HeaderBorderStyle { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }
		public bool UseAppStyling { get; set; }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public enum GroupBoxViewStyle { Default, Office2003 }

	public enum GroupBoxBorderStyle { Default, Rounded7 }
}
