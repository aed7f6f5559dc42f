namespace WeatherView
{
    partial class FrmWeatherSir
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWeatherSir));
            this.cmsWeatherSir = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShowWeather = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiToTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tltWeather = new System.Windows.Forms.ToolTip(this.components);
            this.niWeatherSir = new System.Windows.Forms.NotifyIcon(this.components);
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsWeatherSir.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsWeatherSir
            // 
            this.cmsWeatherSir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowWeather,
            this.tsmiOption,
            this.tsmiAbout,
            this.toolStripSeparator1,
            this.tsmiToTask,
            this.toolStripMenuItem2,
            this.tsmiExit});
            this.cmsWeatherSir.Name = "contextMenuStrip1";
            this.cmsWeatherSir.Size = new System.Drawing.Size(153, 148);
            // 
            // tsmiShowWeather
            // 
            this.tsmiShowWeather.Name = "tsmiShowWeather";
            this.tsmiShowWeather.Size = new System.Drawing.Size(152, 22);
            this.tsmiShowWeather.Text = "显示天气";
            this.tsmiShowWeather.Click += new System.EventHandler(this.tsmiShowWeather_Click);
            // 
            // tsmiOption
            // 
            this.tsmiOption.Name = "tsmiOption";
            this.tsmiOption.Size = new System.Drawing.Size(152, 22);
            this.tsmiOption.Text = "系统配置";
            this.tsmiOption.Click += new System.EventHandler(this.tsmiOption_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmiToTask
            // 
            this.tsmiToTask.Name = "tsmiToTask";
            this.tsmiToTask.Size = new System.Drawing.Size(152, 22);
            this.tsmiToTask.Text = "最小化到托盘";
            this.tsmiToTask.Click += new System.EventHandler(this.tsmiToTask_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(152, 22);
            this.tsmiExit.Text = "退出";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tltWeather
            // 
            this.tltWeather.IsBalloon = true;
            this.tltWeather.ShowAlways = true;
            // 
            // niWeatherSir
            // 
            this.niWeatherSir.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.niWeatherSir.BalloonTipText = "天气先生";
            this.niWeatherSir.BalloonTipTitle = "天气先生";
            this.niWeatherSir.ContextMenuStrip = this.cmsWeatherSir;
            this.niWeatherSir.Icon = ((System.Drawing.Icon)(resources.GetObject("niWeatherSir.Icon")));
            this.niWeatherSir.Text = "天气先生";
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(152, 22);
            this.tsmiAbout.Text = "关于...";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // FrmWeatherSir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.BackgroundImage = global::WeatherView.Properties.Resources.d;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(48, 39);
            this.ContextMenuStrip = this.cmsWeatherSir;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWeatherSir";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "天气先生";
            this.tltWeather.SetToolTip(this, "天气先生，点击查看天气");
            this.DoubleClick += new System.EventHandler(this.FrmWeatherSir_DoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmWeatherSir_MouseClick);
            this.cmsWeatherSir.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsWeatherSir;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowWeather;
        private System.Windows.Forms.ToolStripMenuItem tsmiOption;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiToTask;
        private System.Windows.Forms.ToolTip tltWeather;
        private System.Windows.Forms.NotifyIcon niWeatherSir;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
    }
}
