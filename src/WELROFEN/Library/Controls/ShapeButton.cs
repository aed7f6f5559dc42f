/*
 * Implements a Label-based button whose clickable shape comes from an ellipse, the plain
 * rectangle, or the non-background pixels of an image, and which swaps its image and text color on
 * hover, press and release. Shape building runs through BuildRegionPathd, which picks the region
 * by Effect and, for custom shapes, scans ShapeImage (or Image) row by row. The Image, ShapeImage
 * and Effect setters and EndInit trigger that build. Between BeginInit and EndInit, Effect and
 * ShapeImage skip it so it happens once with final values. The mouse handlers share the saved
 * images, colors and the toggle state, and OnMouseUp raises Click and PushAction.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELROFEN.Library.Controls
{
	/// <summary>
	/// 创建不规则按钮控件
	/// </summary>
	[Designer(typeof(ShapeButtonControlDesigner))]
    public class ShapeButton : System.Windows.Forms.Label, System.ComponentModel.ISupportInitialize
	{
        #region[定义变量]
        /// <summary>
        /// Pushed state in toggle mode. It flips on each mouse release and decides which image
        /// OnMouseLeave restores.
        /// </summary>
        private bool bPushed = false;
		/// <summary>
		/// True from BeginInit until the next BuildRegionPathd. While true, the Effect and
		/// ShapeImage setters do not build the region.
		/// </summary>
		private bool isInit = false;			//是否初始化
		private bool isToggle = false;			//是否为乒乓键
		private bool isBuildRgn = false;		//是否已生成形状
		/// <summary>
		/// The normal image. base.Image is swapped among this, mImage and mDownImage, and this is
		/// what gets put back.
		/// </summary>
		private System.Drawing.Image image;		//Label.Image
		private System.Drawing.Image shapeImage;//用于生成按钮形状的图片
		private System.Drawing.Image mImage;	//当鼠标进入时的前景图片
		private System.Drawing.Image mDownImage;//当鼠标按下时的前景图片
		/// <summary>
		/// Color restored on mouse leave. The ForeColor setter keeps it in sync, while the mouse
		/// handlers write base.ForeColor directly so hover and press colors never overwrite it.
		/// </summary>
		private System.Drawing.Color _orgForceColor;//原始前景色（默认进入时的前景色为ControlText）
		private System.Drawing.Color _mouseEnterForeColor = SystemColors.ControlText;//当鼠标进入时的前景颜色
		private System.Drawing.Color _mouseDownForeColor = SystemColors.ControlText;//当鼠标按下时的前景颜色
		private bool autoSize = true;		//是否自动按照图片自动调整控件大小
		private ShapeEffect effect = ShapeEffect.Custom;//按牌的形状。默认为自定义形状
        #endregion
        #region[事件]
        /// <summary>
        /// Raised only in toggle mode, after each release, with the new pushed state.
        /// </summary>
        public event PushActionEventHandler PushAction;
        /// <summary>
        /// Hides the inherited event. This one is raised only from OnMouseUp, via OnClick.
        /// </summary>
        public new event EventHandler Click;
        #endregion

        #region Constructor/Distructor

        /// <summary>
        /// 创建ShapeButton
        /// </summary>
        public ShapeButton()
        {
            InitializeComponent();
            // Starts equal to the default enter and down colors, ControlText.
            this._orgForceColor = SystemColors.ControlText;
            // Matches the DefaultValue declared on the TextAlign override.
            this.TextAlign = ContentAlignment.MiddleCenter;
        }
        #endregion
        #region Method Override
        protected override void CreateHandle()
		{
			// Label's own AutoSize is switched off before the handle exists, so text does not
			// resize the control. Sizing follows AutoSizeByImage instead.
			base.AutoSize = false;
			base.CreateHandle();
		}

        /// <summary>
        /// 获取或设置控件的前景色
        /// </summary>
        /// <value></value>
        /// <returns>一个对应控件前景色的 <see cref="T:System.Drawing.Color"/>。默认为控件父窗体控件的 <see cref="P:System.Windows.Forms.Control.ForeColor"/>。</returns>
        /// <filterpriority>1</filterpriority>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // Setting ForeColor from outside also updates the color that OnMouseLeave
                // restores.
                this._orgForceColor = value;
            }
        }


        /// <summary>
        /// 获取或设置 <see cref="T:System.Windows.Forms.Label"/> 的文本的对齐方式。
        /// </summary>
        /// <value></value>
        /// <returns>
        /// <see cref="T:System.Drawing.ContentAlignment"/> 值之一。默认值为 <see cref="F:System.Drawing.ContentAlignment.TopLeft"/>。
        /// </returns>
        /// <exception cref="T:System.ComponentModel.InvalidEnumArgumentException">指定值不是 <see cref="T:System.Drawing.ContentAlignment"/> 值。 </exception>
        /// <filterpriority>1</filterpriority>
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public override ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }


        #endregion


        [Description("鼠标进入时的前景颜色。")]
        [DefaultValue(typeof(Color), "ControlText")]
        public Color MouseEnterForeColor
		{
			get{return _mouseEnterForeColor;}
			set
			{
				// Color.Empty is mapped to ControlText, so the property never holds Empty.
				if(value == Color.Empty)
				{
					_mouseEnterForeColor = SystemColors.ControlText;
				}
				else
				_mouseEnterForeColor = value;
			}
		}

		[Description("鼠标按下时的前景颜色。")]
		[DefaultValue(typeof(Color), "ControlText")]
        public Color MouseDownForeColor
		{
			get{return _mouseDownForeColor;}
			set
			{
				if(value == Color.Empty)
				{
					_mouseDownForeColor = SystemColors.ControlText;
				}
				else
				_mouseDownForeColor = value;
			}
		}
		/// <summary>
		/// When true, assigning Image, or ShapeImage outside initialization, first resizes the
		/// control to that image's pixel size.
		/// </summary>
		[Description("根据Image或ShapeImage图片自动缩放控件的大小。")]
        [DefaultValue(true)]
        public bool AutoSizeByImage
		{
			get{return autoSize;}
			set{autoSize = value;}
		}

        #region[属性]
        /// <summary>
		/// 释放快捷按钮的文本
		/// </summary>
		public override void ResetText()
		{
			this.Text=string.Empty;
			base.ResetText ();
		}
        /// <summary>
        /// 是否存储序列化
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeText()
        {
            // Designer serialization hook: Text is written only when it is non-empty.
            return (Text != string.Empty);
        }
        [Description("获取或设置是否为乒乓键。")]
        [DefaultValue(false)]
        public bool ToggleButton
        {
            get { return this.isToggle; }
            set { this.isToggle = value; }
        }
        [Description(" 获取或设置按键的不规则效果。")]
        [DefaultValue(typeof(ShapeEffect), "Custom")]
        public ShapeEffect Effect
        {
            get { return effect; }
            set
            {
                effect = value;
                // During BeginInit/EndInit the region is built once, at EndInit, with the final
                // size and images.
                if (!isInit)
                {
                    this.BuildRegionPathd();
                }
                this.Invalidate();
            }
        }
        [Description("获取或设置显示的图片。")]
        [DefaultValue(null)]
        public Image Image
        {
            get { return base.Image; }
            set
            {
                // Null clears both copies and returns before any rebuild, so the Region from the
                // previous image stays in effect.
                if (value == null)
                {
                    image = null;
                    base.Image = null;
                    return;
                }
                image = value;
                base.Image = image;
                // Resizing must come first: the custom region is scaled to ClientSize and the
                // circle uses ClientRectangle.
                if (autoSize)
                {
                    this.Size = image.Size;
                }
                // Unlike Effect and ShapeImage, this rebuilds even between BeginInit and EndInit,
                // and that build clears isInit.
                this.BuildRegionPathd();
                this.Invalidate();
            }
        }
        [Description("指定生成形状的图片。")]
        [DefaultValue(null)]
        public Image ShapeImage
        {
            get { return shapeImage; }
            set
            {
                shapeImage = value;
                isBuildRgn = false;
                // While initializing, the build waits for EndInit. A null value builds nothing, so
                // the current Region stays.
                if (!isInit && shapeImage != null)
                {
                    if (autoSize)
                    {
                        this.Size = this.shapeImage.Size;
                    }
                    this.BuildRegionPathd();
                    this.Invalidate();
                }
            }
        }
        [Description("鼠标进入时显示的图片。")]
        [DefaultValue(null)]
        public Image MouseEnterImage
        {
            get { return mImage; }
            set { this.mImage = value; }
        }
        [Description("鼠标按下时显示的图片。")]
        [DefaultValue(null)]
        public Image MouseDownImage
        {
            get { return mDownImage; }
            set { this.mDownImage = value; }
        }
        #endregion
        #region
        /// <summary>
        /// 鼠标进入时触发事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The hover image is shown only if one is set; otherwise the current image stays.
            if (mImage != null)
            {
                base.Image = mImage;
            }
            base.ForeColor = _mouseEnterForeColor;
            this.Invalidate();
        }
        /// <summary>
        /// 鼠标离开时触发事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Not toggling, the normal image returns. Toggling, a pushed button keeps the down
            // image and a released one gets the normal image. A null choice leaves base.Image
            // unchanged.
            if (!this.isToggle)
            {
                if (this.image != null)
                {
                    base.Image = image;
                }
            }
            else
            {
                if (this.bPushed)
                {
                    if (this.mDownImage != null)
                    {
                        base.Image = this.mDownImage;

                    }
                }
                else
                {
                    if (this.image != null)
                    {
                        base.Image = this.image;
                    }
                }
            }

            base.ForeColor = this._orgForceColor;
            this.Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The pressed image stays after release only in toggle mode when the button ends up
            // pushed, because OnMouseUp changes the image only when it becomes unpushed.
            if (mDownImage != null)
            {
                base.Image = mDownImage;
            }

            base.ForeColor = this._mouseDownForeColor;
            this.Invalidate();
        }
        /// <summary>
        /// 按钮满足条件时触发的事件
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void OnPushAction(PushActionEventArgs arg)
        {
            if (PushAction != null)
            {
                PushAction(this,arg);
            }
        }
        protected virtual void OnClick(EventArgs arg)
        {
            if (Click!= null)
            {
                Click(this,arg);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Click is raised before the base handler and the toggle logic, only for a left-button
            // release over the control.
            if (e.Button == MouseButtons.Left && this.ClientRectangle.Contains(e.Location))
                OnClick(e);
            base.OnMouseUp(e);
            if (isToggle)
            {
                // Example: the first release goes from false to true and raises PushAction(true),
                // keeping the down image. The second goes to false, shows the hover or normal
                // image and raises PushAction(false).
                this.bPushed = !this.bPushed;
                if (!this.bPushed)
                {
                    if (this.mImage != null)
                    {
                        base.Image = mImage;
                    }
                    else if (image != null)
                    {
                        base.Image = this.image;
                    }
                }
                OnPushAction(new PushActionEventArgs(this.bPushed));
            }
            else
            {
                if (this.mImage != null)
                {
                    base.Image = this.mImage;
                }
                else if (image != null)
                {
                    base.Image = this.image;
                }
            }
            // Release happens over the control, so the hover color is applied rather than the
            // original.
            base.ForeColor = this._mouseEnterForeColor;
            this.Invalidate();
        }
        #endregion

        #region[方法]
        /// <summary>
        /// 获取Image对象的背景色
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private System.Drawing.Color BackgroundImageColor(System.Drawing.Image image)
        {
            // The top-left pixel is taken as the background color; every pixel with exactly that
            // ARGB value becomes outside the shape.
            using (System.Drawing.Bitmap bit = new Bitmap(image))
                return bit.GetPixel(0, 0);
        }
        /// <summary>
        /// 获取Image对象的区域
        /// </summary>
        /// <param name="img"></param>
        /// <param name="transColor"></param>
        /// <returns>返回要显示的区域</returns>
        private System.Drawing.Drawing2D.GraphicsPath GetAutoRgn(System.Drawing.Image img, Color transColor)
        {
            int x0 = 0, x1 = 0;
            System.Drawing.Bitmap bitmap;

            // The image is scaled to the current ClientSize, so the region matches the control's
            // size, not the image's native size.
            bitmap = new System.Drawing.Bitmap(img, this.ClientSize);

            System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
            for (int y = 0; y < bitmap.Height; ++y)
            {
                int x = 0;
                while (x < bitmap.Width)
                {
                    // Each row is split into runs. Example, width 6 and row B B X X B X (B =
                    // background): skip to x=2, run to x=4 gives rectangle (2,y,2,1); skip to 5,
                    // run to 6 gives (5,y,1,1).
                    while ((x < bitmap.Width) && bitmap.GetPixel(x, y).ToArgb() == transColor.ToArgb())
                        x++;
                    x0 = x;
                    while ((x < bitmap.Width) && bitmap.GetPixel(x, y).ToArgb() != transColor.ToArgb())
                        x++;
                    x1 = x - 1;
                    // If a row ends in background, x0 equals the width and x1 is one less, so no
                    // empty rectangle is added.
                    if (x0 <= x1)
                        gp.AddRectangle(new Rectangle(x0, y, (x1 - x0 + 1), 1));
                }
            }
            bitmap.Dispose();
            return gp;
        }
        /// <summary>
        /// 初始化组件
        /// </summary>
        /// <returns></returns>
        private GraphicsPath GetRgnPath()
        {
            Color transColor;
            Image img = null;
            // ShapeImage takes priority and Image is the fallback. With neither, null is returned
            // and BuildRegionPathd clears the Region.
            if (shapeImage == null)
            {
                if (image != null)
                {
                    img = image;//用于生成按钮形状的图片(未指定即用Image)
                }
            }
            else
            {
                img = shapeImage;
            }

            if (img == null)
                return null;
            else
            {
                transColor = BackgroundImageColor(img);//透明色
                return GetAutoRgn(img, transColor);//生成按钮形状
            }
        }
        /// <summary>
        /// 创建一个区域
        /// </summary>
        private void BuildRegionPathd()
        {
            System.Drawing.Drawing2D.GraphicsPath g = new GraphicsPath();
            if (this.effect == ShapeEffect.Circle)
            {
                // The ellipse fits the current client rectangle. This class rebuilds it only from
                // Effect, Image, ShapeImage and EndInit.
                g.AddEllipse(this.ClientRectangle);
                this.Region = new Region(g);
            }
            else if (this.effect == ShapeEffect.Normal)
            {
                // A null Region gives back the ordinary rectangular control.
                this.Region = null;
            }
            else
            {
                g = GetRgnPath();
                if (g != null)
                {
                    this.Region = new Region(g);
                    g.Dispose();
                }
                else
                {
                    this.Region = null;
                }

            }
            // Clearing isInit ends initialization mode, so later Effect and ShapeImage changes
            // rebuild at once.
            this.isInit = false;
            this.isBuildRgn = true;
            this.Invalidate();

        }
        #endregion
        #region 组件设计器生成的代码
        /// <summary>
        /// 组件类
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion
		#region 实现ISupportInitialize
		/// <summary>
        /// 开始初始化
        /// </summary>
		public void BeginInit()
		{
			// Designer-generated code calls this before setting properties and EndInit after them.
			this.isInit = true;
		}

        /// <summary>
        /// 初始化结束
        /// </summary>
		public void EndInit()
		{
			// Builds the region with all properties in place; this also clears isInit.
			this.BuildRegionPathd();
		}
		#endregion
	}
}
