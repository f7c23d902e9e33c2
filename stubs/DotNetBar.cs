// Stand-in for the DevComponents DotNetBar control library, which no package registry serves.
// Written from the calls in this project's forms: only the controls, enums and style members
// they use, on top of the standard Windows Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public enum eDotNetBarStyle { StyleManagerControlled, VS2005 }
	public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
	public enum eBorderType { None, SingleLine }
	public enum eButtonColor { OrangeWithBackground }
	public enum eCornerType { Square }

	/// <summary>A colour taken from a part of the colour scheme.</summary>
	public class SchemeColor
	{
		public eColorSchemePart ColorSchemePart { get; set; }
	}

	/// <summary>The look of a panel, label background or text box border.</summary>
	public class ControlStyle
	{
		public StringAlignment Alignment { get; set; }
		public SchemeColor BackColor1 { get; } = new SchemeColor();
		public SchemeColor BackColor2 { get; } = new SchemeColor();
		public SchemeColor BorderColor { get; } = new SchemeColor();
		public SchemeColor ForeColor { get; } = new SchemeColor();
		public eBorderType Border { get; set; }
		public int GradientAngle { get; set; }
		public string Class { get; set; }
		public eCornerType CornerType { get; set; }
	}

	/// <summary>A panel that draws a single-line border when its style asks for one.</summary>
	public class PanelEx : Panel
	{
		public ControlStyle Style { get; } = new ControlStyle();
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		public Color CanvasColor
		{
			get { return BackColor; }
			set { BackColor = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Style.Border == eBorderType.SingleLine)
			{
				e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			}
		}
	}

	public class ButtonX : Button
	{
		public eButtonColor ColorTable { get; set; }
		public eDotNetBarStyle Style { get; set; }
	}

	public class LabelX : Label
	{
		public ControlStyle BackgroundStyle { get; } = new ControlStyle();
	}
}

namespace DevComponents.DotNetBar.Controls
{
	public class TextBoxX : TextBox
	{
		public ControlStyle Border { get; } = new ControlStyle();
	}

	/// <summary>A combo box that draws its own items, as its owner-drawn mode requires.</summary>
	public class ComboBoxEx : ComboBox
	{
		public eDotNetBarStyle Style { get; set; }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
