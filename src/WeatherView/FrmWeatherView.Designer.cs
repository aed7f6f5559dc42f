using WeatherView.Properties;

namespace WeatherView
{
    partial class FrmWeatherView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWeatherView));
            this.pnlContain = new WELROFEN.Library.Controls.PanelEx();
            this.btnClose = new WELROFEN.Library.Controls.ShapeButton();
            this.ctrlView = new WeatherView.CtrlCurrentDayWeatherView();
            this.pnlContain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContain
            // 
            this.pnlContain.BorderStyle = WELROFEN.Library.Controls.PanelBorderStyle.System;
            this.pnlContain.Controls.Add(this.btnClose);
            this.pnlContain.Controls.Add(this.ctrlView);
            this.pnlContain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContain.Location = new System.Drawing.Point(0, 0);
            this.pnlContain.Name = "pnlContain";
            this.pnlContain.Size = new System.Drawing.Size(618, 406);
            this.pnlContain.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Image = global::WeatherView.Properties.Resources.Close;
            this.btnClose.Location = new System.Drawing.Point(600, 3);
            this.btnClose.MouseEnterImage = global::WeatherView.Properties.Resources.CloseE;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(13, 13);
            this.btnClose.TabIndex = 2;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctrlView
            // 
            this.ctrlView.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ctrlView.BackgroundImage = global::WeatherView.Properties.Resources.bg1;
            this.ctrlView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlView.Location = new System.Drawing.Point(3, 3);
            this.ctrlView.Name = "ctrlView";
            this.ctrlView.Size = new System.Drawing.Size(612, 400);
            this.ctrlView.TabIndex = 1;
            this.ctrlView.WeatherInfo = null;
            this.ctrlView.TitleMouseMove += new System.Windows.Forms.MouseEventHandler(this.ctrlView_TitleMouseMove);
            this.ctrlView.TitleMouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlView_TitleMouseDown);
            // 
            // FrmWeatherView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(618, 406);
            this.Controls.Add(this.pnlContain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWeatherView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmWeatherView";
            this.pnlContain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WELROFEN.Library.Controls.PanelEx pnlContain;
        private CtrlCurrentDayWeatherView ctrlView;
        private WELROFEN.Library.Controls.ShapeButton btnClose;
        private System.Drawing.Point m_MousePoint;
        private System.Drawing.Point m_FormPoint;

    }
}
