/*
 * Paints a TabStrip by handing background, border, unselected buttons and text to a base renderer
 * picked from the strip's RenderStyle, while drawing the selected TabStripButton itself as a tab
 * open toward the content. Text gets the tab's selected font and color, or its hover color, before
 * the base renderer draws it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Dalbetra.Windows.Forms
{
	/// <summary>
	/// 绘制 TabStrip：工具条按其 RenderStyle 绘制，选中的选项卡画成与内容相连的标签，
	/// 文字用选项卡的选中、停留或普通字体和颜色。
	/// </summary>
	internal class TabStripRenderer : ToolStripRenderer
	{
		private readonly TabStrip m_Strip;
		private readonly ToolStripRenderer m_SystemRenderer = new ToolStripSystemRenderer();
		private readonly ToolStripRenderer m_ProfessionalRenderer = new ToolStripProfessionalRenderer();

		public TabStripRenderer(TabStrip strip)
		{
			m_Strip = strip;
		}

		private ToolStripRenderer BaseRenderer
		{
			get
			{
				// ManagerRenderMode and any other value fall back to the application-wide
				// ToolStripManager.Renderer; the System and Professional renderers are created
				// once per instance.
				switch (m_Strip.RenderStyle)
				{
					case ToolStripRenderMode.System:
						return m_SystemRenderer;
					case ToolStripRenderMode.Professional:
						return m_ProfessionalRenderer;
					default:
						return ToolStripManager.Renderer;
				}
			}
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			BaseRenderer.DrawToolStripBackground(e);
		}

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			BaseRenderer.DrawToolStripBorder(e);
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			TabStripButton tab = e.Item as TabStripButton;
			if (tab == null || !tab.IsSelected)
			{
				BaseRenderer.DrawButtonBackground(e);
				return;
			}

			// Bounds are in item coordinates, so the origin is the tab's own top-left corner.
			Rectangle bounds = new Rectangle(Point.Empty, tab.Size);
			bool vertical = m_Strip.Orientation == Orientation.Vertical;
			if (m_Strip.UseVisualStyles && Application.RenderWithVisualStyles && TabRenderer.IsSupported)
			{
				// The themed tab opens downward; it is turned to open toward the content.
				using (Bitmap image = new Bitmap(vertical ? bounds.Height : bounds.Width, vertical ? bounds.Width : bounds.Height))
				{
					using (Graphics g = Graphics.FromImage(image))
					{
						TabRenderer.DrawTabItem(g, new Rectangle(Point.Empty, image.Size), TabItemState.Selected);
					}
					// For a vertical strip the bitmap has width and height swapped: a 24×80 tab is
					// drawn as 80×24, then turned 270 degrees, or 90 when flipped; a flipped
					// horizontal tab is mirrored top to bottom.
					if (vertical)
						image.RotateFlip(m_Strip.FlipButtons ? RotateFlipType.Rotate90FlipNone : RotateFlipType.Rotate270FlipNone);
					else if (m_Strip.FlipButtons)
						image.RotateFlip(RotateFlipType.RotateNoneFlipY);
					e.Graphics.DrawImage(image, bounds);
				}
				return;
			}

			// A plain tab: filled, bordered on three sides and open on the side of the content
			// (right of a vertical strip, bottom of a horizontal one; the other side when flipped).
			e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
			// The last drawable pixel is one less than Right or Bottom, so a 60×20 tab uses 59 and
			// 19.
			int right = bounds.Right - 1;
			int bottom = bounds.Bottom - 1;
			Point[] edge;
			if (vertical)
				edge = m_Strip.FlipButtons
					? new Point[] { new Point(0, 0), new Point(right, 0), new Point(right, bottom), new Point(0, bottom) }
					: new Point[] { new Point(right, 0), new Point(0, 0), new Point(0, bottom), new Point(right, bottom) };
			else
				edge = m_Strip.FlipButtons
					? new Point[] { new Point(0, 0), new Point(0, bottom), new Point(right, bottom), new Point(right, 0) }
					: new Point[] { new Point(0, bottom), new Point(0, 0), new Point(right, 0), new Point(right, bottom) };
			// DrawLines does not close the path, so the gap between the first and last point is
			// the open side.
			e.Graphics.DrawLines(SystemPens.ControlDark, edge);
		}

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			TabStripButton tab = e.Item as TabStripButton;
			if (tab != null)
			{
				if (tab.IsSelected)
				{
					e.TextFont = tab.SelectedFont;
					e.TextColor = tab.SelectedTextColor;
				}
				else if (tab.Selected)
				{
					// Selected is the item's highlight state, not IsSelected, so HotTextColor
					// applies only to a highlighted tab that is not the chosen one.
					e.TextColor = tab.HotTextColor;
				}
			}
			BaseRenderer.DrawItemText(e);
		}
	}
}
