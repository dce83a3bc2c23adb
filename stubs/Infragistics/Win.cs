// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win), written from the
// program's callers: only the types and members that they use, on standard WinForms.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Look of an element; the controls take from it what standard WinForms can show.</summary>
	public class Appearance
	{
		private readonly FontData fontData = new FontData();

		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public Alpha ThemedElementAlpha { get; set; }
		public string TextHAlignAsString { get; set; }
		public string TextVAlignAsString { get; set; }
		public FontData FontData { get { return fontData; } }
	}

	public class FontData
	{
		public string BoldAsString { get; set; }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }
		public string UnderlineAsString { get; set; }
	}

	/// <summary>An element of a control on screen, and the object (row, cell…) it shows.</summary>
	public class UIElement
	{
		private readonly object context;
		private readonly Func<Point, UIElement> hitTest;

		internal UIElement(object context_, Func<Point, UIElement> hitTest_)
		{
			context = context_;
			hitTest = hitTest_;
		}

		/// <summary>The element under the point (client coordinates), or null.</summary>
		public UIElement ElementFromPoint(Point point_)
		{
			return hitTest == null ? null : hitTest(point_);
		}

		/// <summary>The object of the given type that this element shows, or null.</summary>
		public object GetContext(Type type_)
		{
			return type_ != null && type_.IsInstanceOfType(context) ? context : null;
		}
	}

	public enum DefaultableBoolean { Default, True, False }

	public enum GradientStyle { None, Vertical, GlassTop25, VerticalWithGlassLeft50, Horizontal, VertSplit3DBorder, VertSplit3DGlossy }

	public enum Alpha { Opaque, Transparent }

	public enum UIElementBorderStyle { None, Rounded4 }

	public enum UIElementButtonStyle { Default, Borderless }

	public enum ToolTipImage { Default, None }
}
