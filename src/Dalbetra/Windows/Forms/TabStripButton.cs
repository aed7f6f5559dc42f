/*
 * A tool strip button that carries its own selected state and the font and colors used to draw it,
 * and joins the single selection of an owning TabStrip when clicked; MicroSpanHeight enlarges its
 * preferred height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dalbetra.Windows.Forms
{
	/// <summary>
	/// TabStrip 中的选项卡按钮。
	/// </summary>
	public class TabStripButton : ToolStripButton
	{
		private bool m_IsSelected;
		private Font m_SelectedFont;
		private Color m_SelectedTextColor = SystemColors.ControlText;
		private Color m_HotTextColor = SystemColors.HotTrack;
		private int m_MicroSpanHeight;

		[DefaultValue(false)]
		public bool IsSelected
		{
			get { return m_IsSelected; }
			set
			{
				m_IsSelected = value;
				// Checked is kept equal to IsSelected, so the base button state matches the tab
				// selection.
				this.Checked = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 选中时文字的字体，未设置时用 Font。
		/// </summary>
		public Font SelectedFont
		{
			get { return m_SelectedFont ?? this.Font; }
			set
			{
				m_SelectedFont = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 选中时文字的颜色。
		/// </summary>
		public Color SelectedTextColor
		{
			get { return m_SelectedTextColor; }
			set
			{
				m_SelectedTextColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 鼠标停留时文字的颜色。
		/// </summary>
		public Color HotTextColor
		{
			get { return m_HotTextColor; }
			set
			{
				m_HotTextColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 按钮高出其内容的像素数。
		/// </summary>
		[DefaultValue(0)]
		public int MicroSpanHeight
		{
			get { return m_MicroSpanHeight; }
			set
			{
				m_MicroSpanHeight = value;
				// The height change only shows once the owner lays out again and asks
				// GetPreferredSize.
				if (this.Owner != null)
					this.Owner.PerformLayout();
			}
		}

		/// <summary>
		/// 单击选项卡时选中它。
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			// Click handlers run first; SelectedTabChanged follows from the SelectedTab assignment
			// below. A button outside a TabStrip only raises Click.
			base.OnClick(e);
			TabStrip strip = this.Owner as TabStrip;
			if (strip != null)
				strip.SelectedTab = this;
		}

		public override Size GetPreferredSize(Size constrainingSize)
		{
			Size size = base.GetPreferredSize(constrainingSize);
			// For example a base height of 25 with MicroSpanHeight 3 gives 28.
			size.Height += m_MicroSpanHeight;
			return size;
		}
	}
}
