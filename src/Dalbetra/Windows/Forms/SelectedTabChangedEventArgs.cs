/*
 * Carries the TabStripButton that became selected to handlers of a selection-change event.
 */
using System;

namespace Dalbetra.Windows.Forms
{
	// 选中Tab改变事件参数
	public class SelectedTabChangedEventArgs : EventArgs
	{
		public readonly TabStripButton SelectedTab;

		public SelectedTabChangedEventArgs(TabStripButton tab)
		{
			SelectedTab = tab;
		}
	}
}
