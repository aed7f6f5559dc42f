namespace WeatherView
{
    partial class CtrlOption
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.chkShowNightWeather = new System.Windows.Forms.CheckBox();
            this.chkShowFutureWeather = new System.Windows.Forms.CheckBox();
            this.chkShowCalendar = new System.Windows.Forms.CheckBox();
            this.chkAutoRun = new System.Windows.Forms.CheckBox();
            this.lblFontColor = new System.Windows.Forms.Label();
            this.btnFontColor = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cdFontColor = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(30, 33);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(41, 12);
            this.lblCity.TabIndex = 0;
            this.lblCity.Text = "城市：";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(110, 30);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(150, 21);
            this.txtCity.TabIndex = 1;
            // 
            // chkShowNightWeather
            // 
            this.chkShowNightWeather.AutoSize = true;
            this.chkShowNightWeather.Location = new System.Drawing.Point(32, 70);
            this.chkShowNightWeather.Name = "chkShowNightWeather";
            this.chkShowNightWeather.Size = new System.Drawing.Size(96, 16);
            this.chkShowNightWeather.TabIndex = 2;
            this.chkShowNightWeather.Text = "显示夜晚天气";
            this.chkShowNightWeather.UseVisualStyleBackColor = true;
            // 
            // chkShowFutureWeather
            // 
            this.chkShowFutureWeather.AutoSize = true;
            this.chkShowFutureWeather.Location = new System.Drawing.Point(32, 100);
            this.chkShowFutureWeather.Name = "chkShowFutureWeather";
            this.chkShowFutureWeather.Size = new System.Drawing.Size(120, 16);
            this.chkShowFutureWeather.TabIndex = 3;
            this.chkShowFutureWeather.Text = "显示未来几天天气";
            this.chkShowFutureWeather.UseVisualStyleBackColor = true;
            // 
            // chkShowCalendar
            // 
            this.chkShowCalendar.AutoSize = true;
            this.chkShowCalendar.Location = new System.Drawing.Point(32, 130);
            this.chkShowCalendar.Name = "chkShowCalendar";
            this.chkShowCalendar.Size = new System.Drawing.Size(108, 16);
            this.chkShowCalendar.TabIndex = 4;
            this.chkShowCalendar.Text = "墙纸上显示日历";
            this.chkShowCalendar.UseVisualStyleBackColor = true;
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.AutoSize = true;
            this.chkAutoRun.Location = new System.Drawing.Point(32, 160);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(96, 16);
            this.chkAutoRun.TabIndex = 5;
            this.chkAutoRun.Text = "开机自动运行";
            this.chkAutoRun.UseVisualStyleBackColor = true;
            // 
            // lblFontColor
            // 
            this.lblFontColor.AutoSize = true;
            this.lblFontColor.Location = new System.Drawing.Point(30, 197);
            this.lblFontColor.Name = "lblFontColor";
            this.lblFontColor.Size = new System.Drawing.Size(65, 12);
            this.lblFontColor.TabIndex = 6;
            this.lblFontColor.Text = "文字颜色：";
            // 
            // btnFontColor
            // 
            this.btnFontColor.Location = new System.Drawing.Point(110, 192);
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Size = new System.Drawing.Size(60, 23);
            this.btnFontColor.TabIndex = 7;
            this.btnFontColor.UseVisualStyleBackColor = false;
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(83, 26);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cdFontColor
            // 
            this.cdFontColor.FullOpen = true;
            // 
            // CtrlOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnFontColor);
            this.Controls.Add(this.lblFontColor);
            this.Controls.Add(this.chkAutoRun);
            this.Controls.Add(this.chkShowCalendar);
            this.Controls.Add(this.chkShowFutureWeather);
            this.Controls.Add(this.chkShowNightWeather);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblCity);
            this.Name = "CtrlOption";
            this.Size = new System.Drawing.Size(612, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.CheckBox chkShowNightWeather;
        private System.Windows.Forms.CheckBox chkShowFutureWeather;
        private System.Windows.Forms.CheckBox chkShowCalendar;
        private System.Windows.Forms.CheckBox chkAutoRun;
        private System.Windows.Forms.Label lblFontColor;
        private System.Windows.Forms.Button btnFontColor;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ColorDialog cdFontColor;
    }
}
