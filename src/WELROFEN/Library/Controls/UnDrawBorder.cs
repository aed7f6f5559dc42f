/*
 * Defines a combinable set of border edges and the design-time support to edit it: an enum
 * converter for its text and a drop-down editor. EditValue shows a CheckedListBox with one entry
 * per edge, checked where the current value has that bit, waits while the drop-down is open, then
 * rebuilds the value from the checked entries.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace WELROFEN.Library.Controls
{
    /// <summary>
    /// PanelEx 不绘制的边框，可以组合。
    /// </summary>
    [Flags]
    public enum UnDrawBorder
    {
        None = 0,
        Top = 1,
        Left = 2,
        Right = 4,
        Bottom = 8,
        UnDrawLeft = Left
    }

    /// <summary>
    /// UnDrawBorder 在属性窗口中的文本转换，如 "Top, Left"。
    /// </summary>
    public class UnDrawBorderConverter : EnumConverter
    {
        public UnDrawBorderConverter()
            : base(typeof(UnDrawBorder))
        {
        }
    }

    /// <summary>
    /// 在下拉列表中勾选不绘制的四条边框。
    /// </summary>
    public class DrawBorderDropDownEditor : UITypeEditor
    {
        private static readonly UnDrawBorder[] s_Borders = { UnDrawBorder.Top, UnDrawBorder.Left, UnDrawBorder.Right, UnDrawBorder.Bottom };

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without an editor service the value comes back unchanged.
            IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
            {
                return value;
            }

            UnDrawBorder border = (UnDrawBorder)value;
            CheckedListBox list = new CheckedListBox();
            list.CheckOnClick = true;
            list.BorderStyle = BorderStyle.None;
            foreach (UnDrawBorder item in s_Borders)
            {
                list.Items.Add(item, (border & item) == item);
            }
            service.DropDownControl(list);

            // The result is rebuilt from scratch, so Top|Right with Right unchecked and Bottom
            // checked becomes Top|Bottom, value 9.
            border = UnDrawBorder.None;
            foreach (UnDrawBorder item in list.CheckedItems)
            {
                border |= item;
            }
            list.Dispose();
            return border;
        }
    }
}
