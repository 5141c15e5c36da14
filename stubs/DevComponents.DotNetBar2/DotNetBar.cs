// Stand-in for the DevComponents DotNetBar controls, written from the calls of src/chek.cs alone.
// Each control is the Windows Forms control it stands for; its looks are kept as settings, not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public enum eCornerType { Square, Rounded }

	public enum eButtonColor { OrangeWithBackground }

	public enum eDotNetBarStyle { Office2003, Office2007, Office2010, StyleManagerControlled }

	public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText, HeaderBackground, HeaderBackground2 }

	public enum eStyleBorderType { Solid }

	public enum eStyleTextAlignment { Near, Center }

	public class ElementStyle
	{
		public string Class { get; set; }
		public eCornerType CornerType { get; set; }
		public int CornerDiameter { get; set; }
		public eColorSchemePart BackColorSchemePart { get; set; }
		public eColorSchemePart BackColor2SchemePart { get; set; }
		public int BackColorGradientAngle { get; set; }
		public eColorSchemePart BorderColorSchemePart { get; set; }
		public eStyleBorderType BorderBottom { get; set; }
		public int BorderBottomWidth { get; set; }
		public eStyleBorderType BorderLeft { get; set; }
		public int BorderLeftWidth { get; set; }
		public eStyleBorderType BorderRight { get; set; }
		public int BorderRightWidth { get; set; }
		public eStyleBorderType BorderTop { get; set; }
		public int BorderTopWidth { get; set; }
		public eColorSchemePart TextColorSchemePart { get; set; }
		public eStyleTextAlignment TextAlignment { get; set; }
		public eStyleTextAlignment TextLineAlignment { get; set; }
	}

	public class ButtonX : Button
	{
		public eButtonColor ColorTable { get; set; }
		public eDotNetBarStyle Style { get; set; }
	}
}

namespace DevComponents.DotNetBar.Controls
{
	public class TextBoxX : TextBox
	{
		public ElementStyle Border { get; } = new ElementStyle();
		/// <summary>
		/// Only stored in this stub, so a focused box looks no different; in DotNetBar, setting it
		/// true shades the control with a highlight colour while it has focus.
		/// </summary>
		public bool FocusHighlightEnabled { get; set; }
	}

	public class ButtonClearSettings
	{
		public bool Visible { get; set; }
	}

	public class MaskedTextBoxAdv : MaskedTextBox
	{
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
		public ButtonClearSettings ButtonClear { get; } = new ButtonClearSettings();
		public bool FocusHighlightEnabled { get; set; }
	}

	public class ComboBoxEx : ComboBox
	{
		/// <summary>
		/// As in TextBoxX, this is only stored here and gives no focus highlight, unlike DotNetBar.
		/// </summary>
		public bool FocusHighlightEnabled { get; set; }
		public eDotNetBarStyle Style { get; set; }

		// The form sets DrawMode.OwnerDrawFixed, so the items are drawn here.
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Right | TextFormatFlags.RightToLeft | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	public class DataGridViewX : DataGridView
	{
	}

	public class GroupPanel : Panel
	{
		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		public ElementStyle Style { get; } = new ElementStyle();
		public ElementStyle StyleMouseDown { get; } = new ElementStyle();
		public ElementStyle StyleMouseOver { get; } = new ElementStyle();
	}
}
