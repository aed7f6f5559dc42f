/*
 * Keeps a one-of-many selection over the TabStripButton items of a tool strip. A click on a button
 * sets SelectedTab, whose setter syncs IsSelected on every button and raises SelectedTabChanged.
 * The TabStripRenderer made in the constructor holds this strip and reads FlipButtons,
 * UseVisualStyles and RenderStyle while painting, so each of those setters only stores the value
 * and invalidates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalbetra.Windows.Forms
{
	/// <summary>
	/// 选项卡工具条：其中的 TabStripButton 同时只有一个被选中。
	/// </summary>
	public class TabStrip : ToolStrip
	{
		private TabStripButton m_SelectedTab;
		private bool m_FlipButtons;
		private bool m_UseVisualStyles;
		private ToolStripRenderMode m_RenderStyle = ToolStripRenderMode.ManagerRenderMode;

		public event EventHandler<SelectedTabChangedEventArgs> SelectedTabChanged;

		public TabStrip()
		{
			this.Renderer = new TabStripRenderer(this);
		}

		/// <summary>
		/// 选中的选项卡。改变时其它选项卡取消选中，并引发 SelectedTabChanged。
		/// </summary>
		[DefaultValue(null)]
		public TabStripButton SelectedTab
		{
			get { return m_SelectedTab; }
			set
			{
				// Reassigning the current tab returns here, so SelectedTabChanged is not raised
				// twice for one selection.
				if (object.ReferenceEquals(m_SelectedTab, value))
					return;

				m_SelectedTab = value;
				foreach (ToolStripItem item in this.Items)
				{
					TabStripButton tab = item as TabStripButton;
					if (tab != null)
						tab.IsSelected = object.ReferenceEquals(tab, value);
				}
				this.Invalidate();
				// Setting null clears IsSelected on every tab but raises no event.
				if (value != null && SelectedTabChanged != null)
					SelectedTabChanged(this, new SelectedTabChangedEventArgs(value));
			}
		}

		/// <summary>
		/// 翻转选项卡：选项卡的开口边画在另一侧。
		/// </summary>
		[DefaultValue(false)]
		public bool FlipButtons
		{
			get { return m_FlipButtons; }
			set
			{
				m_FlipButtons = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 系统支持视觉样式时，用视觉样式绘制选项卡。
		/// </summary>
		[DefaultValue(false)]
		public bool UseVisualStyles
		{
			get { return m_UseVisualStyles; }
			set
			{
				m_UseVisualStyles = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 选项卡以外部分（工具条背景和边框）的绘制方式。
		/// </summary>
		[DefaultValue(ToolStripRenderMode.ManagerRenderMode)]
		public ToolStripRenderMode RenderStyle
		{
			get { return m_RenderStyle; }
			set
			{
				m_RenderStyle = value;
				this.Invalidate();
			}
		}
	}
}
