namespace WeatherView
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The contents of the tabs not shown are no children of the form, so they are
                // disposed here.
                ((System.Windows.Forms.Control)tsbtnWeatherView.Tag).Dispose();
                ((System.Windows.Forms.Control)tsbtnOption.Tag).Dispose();
                ((System.Windows.Forms.Control)tsbtnAbout.Tag).Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkKeepRunSir = new System.Windows.Forms.CheckBox();
            this.btnShowToWallPaper = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlCenter = new WELROFEN.Library.Controls.PanelEx();
            this.dwCurrentWeather = new WeatherView.CtrlCurrentDayWeatherView();
            this.tsMainToolbox = new Dalbetra.Windows.Forms.TabStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnWeatherView = new Dalbetra.Windows.Forms.TabStripButton();
            this.tsbtnOption = new Dalbetra.Windows.Forms.TabStripButton();
            this.tsbtnAbout = new Dalbetra.Windows.Forms.TabStripButton();
            this.panel1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.tsMainToolbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkKeepRunSir);
            this.panel1.Controls.Add(this.btnShowToWallPaper);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(682, 41);
            this.panel1.TabIndex = 1;
            // 
            // chkKeepRunSir
            // 
            this.chkKeepRunSir.AutoSize = true;
            this.chkKeepRunSir.Checked = true;
            this.chkKeepRunSir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeepRunSir.Location = new System.Drawing.Point(68, 12);
            this.chkKeepRunSir.Name = "chkKeepRunSir";
            this.chkKeepRunSir.Size = new System.Drawing.Size(144, 16);
            this.chkKeepRunSir.TabIndex = 2;
            this.chkKeepRunSir.Text = "保留天气先生继续运行";
            this.chkKeepRunSir.UseVisualStyleBackColor = true;
            // 
            // btnShowToWallPaper
            // 
            this.btnShowToWallPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowToWallPaper.Location = new System.Drawing.Point(462, 8);
            this.btnShowToWallPaper.Name = "btnShowToWallPaper";
            this.btnShowToWallPaper.Size = new System.Drawing.Size(107, 26);
            this.btnShowToWallPaper.TabIndex = 1;
            this.btnShowToWallPaper.Text = "显示到墙纸(&V)";
            this.btnShowToWallPaper.UseVisualStyleBackColor = true;
            this.btnShowToWallPaper.Click += new System.EventHandler(this.btnShowToWallPaper_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(586, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlCenter
            // 
            this.pnlCenter.BorderColor = System.Drawing.Color.Red;
            this.pnlCenter.BorderStyle = WELROFEN.Library.Controls.PanelBorderStyle.System;
            this.pnlCenter.Controls.Add(this.dwCurrentWeather);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(69, 3);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(616, 404);
            this.pnlCenter.TabIndex = 2;
            this.pnlCenter.UnDrawBorder = WELROFEN.Library.Controls.UnDrawBorder.UnDrawLeft;
            // 
            // dwCurrentWeather
            // 
            this.dwCurrentWeather.BackColor = System.Drawing.Color.GhostWhite;
            this.dwCurrentWeather.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dwCurrentWeather.BackgroundImage")));
            this.dwCurrentWeather.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dwCurrentWeather.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwCurrentWeather.Location = new System.Drawing.Point(2, 2);
            this.dwCurrentWeather.Name = "dwCurrentWeather";
            this.dwCurrentWeather.Size = new System.Drawing.Size(612, 400);
            this.dwCurrentWeather.TabIndex = 0;
            this.dwCurrentWeather.WeatherInfo = null;
            // 
            // tsMainToolbox
            // 
            this.tsMainToolbox.AutoSize = false;
            this.tsMainToolbox.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsMainToolbox.FlipButtons = false;
            this.tsMainToolbox.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMainToolbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbtnWeatherView,
            this.tsbtnOption,
            this.tsbtnAbout});
            this.tsMainToolbox.Location = new System.Drawing.Point(3, 3);
            this.tsMainToolbox.Name = "tsMainToolbox";
            this.tsMainToolbox.RenderStyle = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMainToolbox.SelectedTab = this.tsbtnWeatherView;
            this.tsMainToolbox.Size = new System.Drawing.Size(66, 404);
            this.tsMainToolbox.TabIndex = 0;
            this.tsMainToolbox.Text = "tabStrip1";
            this.tsMainToolbox.UseVisualStyles = true;
            this.tsMainToolbox.SelectedTabChanged += new System.EventHandler<Dalbetra.Windows.Forms.SelectedTabChangedEventArgs>(this.tsMainToolbox_SelectedTabChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 8);
            // 
            // tsbtnWeatherView
            // 
            this.tsbtnWeatherView.Checked = true;
            this.tsbtnWeatherView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnWeatherView.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsbtnWeatherView.HotTextColor = System.Drawing.Color.LimeGreen;
            this.tsbtnWeatherView.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWeatherView.Image")));
            this.tsbtnWeatherView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWeatherView.IsSelected = true;
            this.tsbtnWeatherView.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnWeatherView.MicroSpanHeight = 18;
            this.tsbtnWeatherView.Name = "tsbtnWeatherView";
            this.tsbtnWeatherView.Padding = new System.Windows.Forms.Padding(0);
            this.tsbtnWeatherView.SelectedFont = new System.Drawing.Font("宋体", 9F);
            this.tsbtnWeatherView.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.tsbtnWeatherView.Size = new System.Drawing.Size(65, 34);
            this.tsbtnWeatherView.Text = "天气预报";
            // 
            // tsbtnOption
            // 
            this.tsbtnOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnOption.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsbtnOption.HotTextColor = System.Drawing.Color.LimeGreen;
            this.tsbtnOption.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOption.Image")));
            this.tsbtnOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOption.IsSelected = false;
            this.tsbtnOption.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnOption.MicroSpanHeight = 20;
            this.tsbtnOption.Name = "tsbtnOption";
            this.tsbtnOption.Padding = new System.Windows.Forms.Padding(0);
            this.tsbtnOption.SelectedFont = new System.Drawing.Font("宋体", 9F);
            this.tsbtnOption.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.tsbtnOption.Size = new System.Drawing.Size(65, 36);
            this.tsbtnOption.Text = "系统配置";
            // 
            // tsbtnAbout
            // 
            this.tsbtnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAbout.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tsbtnAbout.HotTextColor = System.Drawing.Color.LimeGreen;
            this.tsbtnAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAbout.Image")));
            this.tsbtnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAbout.IsSelected = false;
            this.tsbtnAbout.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnAbout.MicroSpanHeight = 20;
            this.tsbtnAbout.Name = "tsbtnAbout";
            this.tsbtnAbout.Padding = new System.Windows.Forms.Padding(0);
            this.tsbtnAbout.SelectedFont = new System.Drawing.Font("宋体", 9F);
            this.tsbtnAbout.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.tsbtnAbout.Size = new System.Drawing.Size(65, 36);
            this.tsbtnAbout.Text = "关于...";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 451);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.tsMainToolbox);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天气预报";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCenter.ResumeLayout(false);
            this.tsMainToolbox.ResumeLayout(false);
            this.tsMainToolbox.PerformLayout();
            this.ResumeLayout(false);

        }

        private Dalbetra.Windows.Forms.TabStrip tsMainToolbox;
        private Dalbetra.Windows.Forms.TabStripButton tsbtnWeatherView;
        private Dalbetra.Windows.Forms.TabStripButton tsbtnOption;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private Dalbetra.Windows.Forms.TabStripButton tsbtnAbout;
        private System.Windows.Forms.Panel panel1;
        private WELROFEN.Library.Controls.PanelEx pnlCenter;
        private System.Windows.Forms.Button btnClose;
        private CtrlCurrentDayWeatherView dwCurrentWeather;
        private System.Windows.Forms.Button btnShowToWallPaper;
        private System.Windows.Forms.CheckBox chkKeepRunSir;
    }
}
