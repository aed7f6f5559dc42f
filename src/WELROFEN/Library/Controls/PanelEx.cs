/*
 * Extends the WinForms Panel with configurable border drawing and an optional two-colour gradient
 * background, and adds a small event-args type carrying a settable pushed flag. Each appearance
 * property stores its value and invalidates the control, so the next paint uses it.
 * OnPaintBackground fills the gradient over the base background, then OnPaint draws the border
 * either as pen lines (System, Flat) or as a 3D border through ControlPaint. Sides flagged in
 * UnDrawBorder are skipped in line mode and painted over with an ancestor's colour in 3D mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace WELROFEN.Library.Controls
{
    #region [PushActionEventArgs]
    /// <summary>
    /// 按下按钮事件参数。
    /// </summary>
    public class PushActionEventArgs : EventArgs
    {
        /// <summary>
        /// False unless passed to the constructor; the public setter lets a handler change it after
        /// the event args are created.
        /// </summary>
        private bool hasPushed;

        /// <summary>默认构造函数</summary>
        public PushActionEventArgs()
        {
        }

        public PushActionEventArgs(bool hasPushed)
        {
            this.hasPushed = hasPushed;
        }

        /// <summary>是否按下按钮。</summary>
        public bool HasPushed
        {
            set { this.hasPushed = value; }
            get { return this.hasPushed; }
        }
    }
    #endregion

    /// <summary>
    /// Panel扩展。支持单边框绘制。等
    /// </summary>
    [Description("Panel扩展，支持单边框绘制等")]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
    public class PanelEx : Panel
    { /// <summary>
       /// 默认构造函数。
       /// </summary>
        public PanelEx()
        {
            // Sets the 2-pixel inner spacing that matches the DefaultValue on the Padding property
            // below, going straight to base and bypassing that property's Invalidate call.
            base.Padding = new Padding(2, 2, 2, 2);
        }

        /// <summary>
        /// Used for Flat borders, and for System borders when visual styles are not in effect.
        /// </summary>
        private Color _borderColor = SystemColors.ControlDark;
        /// <summary>
        /// 边框的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        [Description("边框的颜色，只有在BorderStyle=PanelBorderStyle.Flat风格才生效。")]
        public Color BorderColor
        {
            set
            {
                // Color.Empty is mapped back to ControlDark, so the pen built in OnPaint never
                // receives an empty colour from this field.
                if (value == Color.Empty)
                {
                    this._borderColor = SystemColors.ControlDark;
                }
                else
                {
                    this._borderColor = value;
                }
                this.Invalidate();
            }
            get { return this._borderColor; }
        }

        /// <summary>
        /// Each side is tested separately with a bitwise AND in the drawing methods, so a combined
        /// value suppresses several sides at once.
        /// </summary>
        private UnDrawBorder _unDrawBorder;
        /// <summary>
        /// 无须绘制的边框。
        /// </summary>
        [
        DefaultValue(typeof(UnDrawBorder), "None"),
        Editor(typeof(DrawBorderDropDownEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(UnDrawBorderConverter)),
        Description("不绘的边框，只对PanelBorderStyle.System 和 PanelBorderStyle.Flat 有效。")
        ]
        public UnDrawBorder UnDrawBorder
        {
            set
            {
                this._unDrawBorder = value;
                this.Invalidate();
            }
            get { return this._unDrawBorder; }
        }

        /// <summary>
        /// Both colours start Empty, which keeps the gradient off until both are set.
        /// </summary>
        private Color m_BackColorLinearStartColor = Color.Empty;
        private Color m_BackColorLinearEndColor = Color.Empty;
        private LinearGradientMode m_BackColorLinearGradientMode;

        /// <summary>
        /// 开始过渡的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description("开始过渡的颜色。")]
        public Color BackColorLinearStartColor
        {
            get { return m_BackColorLinearStartColor; }
            set
            {
                m_BackColorLinearStartColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 结束过渡的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description("结束过渡的颜色。")]
        public Color BackColorLinearEndColor
        {
            get { return m_BackColorLinearEndColor; }
            set
            {
                m_BackColorLinearEndColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 过渡方式
        /// </summary>
        [DefaultValue(typeof(LinearGradientMode), "Horizontal")]
        [Description("过渡的方式。")]
        public LinearGradientMode BackColorLinearGradientMode
        {
            get { return m_BackColorLinearGradientMode; }
            set
            {
                m_BackColorLinearGradientMode = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The default Etched is neither None, System nor Flat, so it takes the 3D branch of
        /// OnPaint.
        /// </summary>
        private PanelBorderStyle _borderStyle = PanelBorderStyle.Etched;
        /// <summary>
        /// 边框风格
        /// </summary>
        [DefaultValue(typeof(PanelBorderStyle), "Etched")]
        [Description("边框风格，默认为 Etched")]
        public PanelBorderStyle BorderStyle
        {
            set
            {
                this._borderStyle = value;
                this.Invalidate();
            }
            get { return _borderStyle; }
        }

        /// <summary>
        /// 尺寸变化。
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // The border is drawn against the Width and Height edges, so the panel is repainted on
            // every size change; false leaves child controls out of the invalidation.
            this.Invalidate(false);
        }

        /// <summary>
        /// Hides the base Padding only to add the designer default and an Invalidate on change; the
        /// value itself stays in base.Padding.
        /// </summary>
        [DefaultValue(typeof(Padding), "2,2,2,2")]
        [Description("指定控件的内部间距。")]
        public new Padding Padding
        {
            set
            {
                base.Padding = value;
                this.Invalidate();
            }
            get { return base.Padding; }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            // Both ends must be non-Empty; with only one set, just the base background shows.
            if (m_BackColorLinearStartColor != Color.Empty && m_BackColorLinearEndColor != Color.Empty)
            {
                // The brush spans ClientRectangle, so in Horizontal mode on a 200-pixel-wide panel
                // the start colour sits at x=0 and the end colour at the right edge.
                using (Brush br = new LinearGradientBrush(ClientRectangle, m_BackColorLinearStartColor, m_BackColorLinearEndColor, m_BackColorLinearGradientMode))
                {
                    pevent.Graphics.FillRectangle(br, ClientRectangle);
                }
            }


        }

        #region 绘制边框等
        /// <summary>
        /// 绘制外观。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelBorderStyle borderStyle = this._borderStyle;
            // None draws nothing, whatever UnDrawBorder holds.
            if (borderStyle == PanelBorderStyle.None)
            {
                return;
            }

            if (this.BorderStyle == PanelBorderStyle.System || this.BorderStyle == PanelBorderStyle.Flat)
            {
                Pen pen = null;

                // The themed text-box border colour is used only for System style when the OS
                // supports visual styles and the application renders with them; Flat falls to
                // BorderColor.
                if (VisualStyleRenderer.IsSupported && Application.RenderWithVisualStyles &&
                    this.BorderStyle == PanelBorderStyle.System)
                {
                    pen = new Pen(VisualStyleInformation.TextControlBorder);
                }
                else
                {
                    pen = new Pen(this._borderColor);
                }

                if (this._unDrawBorder == UnDrawBorder.None)
                {
                    // Width-1 and Height-1 because DrawRectangle also covers the right and bottom
                    // coordinates; a 100x50 panel gets outline pixels x 0..99, y 0..49.
                    e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                }
                else
                {
                    this.DrawBorderLine(e.Graphics, pen);
                }
                pen.Dispose();
                return;
            }


            //自定义绘制
            Border3DStyle s = (Border3DStyle)borderStyle;
            ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(0, 0, this.Width, this.Height), s);
            //绘制没有的。
            this.DrawBorderLine3D(e.Graphics, s);
        }

        /// <summary>
        /// 获取父控件的颜色。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private Color GetParentColor(Control control)
        {
            // Starts with the panel itself and recurses up the Parent chain until a BackColor that
            // is neither Transparent nor Empty is found; that colour is used to hide erased 3D
            // sides.
            if (control.BackColor != Color.Transparent && control.BackColor != Color.Empty)
            {
                return control.BackColor;
            }

            return GetParentColor(control.Parent);
        }

        /// <summary>
        /// 绘制 3D 的。
        /// </summary>
        private void DrawBorderLine3D(Graphics graphics, Border3DStyle border3D)
        {
            Color ParentColor = this.GetParentColor(this);
            SolidBrush brush = new SolidBrush(ParentColor);
            // Each flagged side is covered by a 2-pixel strip; on a 100x50 panel Top fills x
            // 0..98, y 0..1 and Right fills x 98..99, y 0..48.
            if ((this._unDrawBorder & UnDrawBorder.Top) == UnDrawBorder.Top)
            {
                graphics.FillRectangle(brush, 0, 0, this.Width - 1, 2);
            }
            if ((this._unDrawBorder & UnDrawBorder.Left) == UnDrawBorder.Left)
            {
                graphics.FillRectangle(brush, 0, 0, 2, this.Height - 1);
            }
            if ((this._unDrawBorder & UnDrawBorder.Right) == UnDrawBorder.Right)
            {
                graphics.FillRectangle(brush, this.Width - 2, 0, 2, this.Height - 1);
            }
            if ((this._unDrawBorder & UnDrawBorder.Bottom) == UnDrawBorder.Bottom)
            {
                graphics.FillRectangle(brush, 0, this.Height - 2, this.Width - 1, 2);
            }
            brush.Dispose();
        }
        /// <summary>
        /// Line-mode counterpart of DrawBorderLine3D: draws only the sides not flagged in
        /// UnDrawBorder, with the pen chosen in OnPaint, which disposes it afterwards.
        /// </summary>
        private void DrawBorderLine(Graphics graphics, Pen pen)
        {
            if ((this._unDrawBorder & UnDrawBorder.Top) != UnDrawBorder.Top)
            {
                // Top and left lines run to Width and Height, while the right and bottom lines sit
                // at Width-1 and Height-1 so they fall inside the control's pixels.
                graphics.DrawLine(pen, 0, 0, this.Width, 0);
            }
            if ((this._unDrawBorder & UnDrawBorder.Left) != UnDrawBorder.Left)
            {
                graphics.DrawLine(pen, 0, 0, 0, this.Height);
            }
            if ((this._unDrawBorder & UnDrawBorder.Right) != UnDrawBorder.Right)
            {
                graphics.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height);
            }
            if ((this._unDrawBorder & UnDrawBorder.Bottom) != UnDrawBorder.Bottom)
            {
                graphics.DrawLine(pen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
            }
        }
        #endregion

    }
}
