namespace SeisView
{
    partial class FormSeisView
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
        /// 使用代
        /// 码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSeisView));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.MI_File = new System.Windows.Forms.ToolStripDropDownButton();
            this.MI_OpenSegy = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_OpenSegd = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_CloseSegy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDispSetting = new System.Windows.Forms.ToolStripButton();
            this.btnAxisSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnArrow = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.sliderTrace = new SeisControl.ToolStripEx.ToolStripSliderItem();
            this.labelTrcScale = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.sliderTime = new SeisControl.ToolStripEx.ToolStripSliderItem();
            this.labelTimeScale = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.sliderAmpl = new SeisControl.ToolStripEx.ToolStripSliderItem();
            this.labelAmplScale = new System.Windows.Forms.ToolStripLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1242, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(44, 17);
            this.statusLabel1.Text = "Ready";
            // 
            // toolStripMain
            // 
            this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_File,
            this.toolStripSeparator3,
            this.btnDispSetting,
            this.btnAxisSetting,
            this.toolStripSeparator5,
            this.btnArrow,
            this.btnZoomIn,
            this.btnZoomOut,
            this.toolStripSeparator7,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.sliderTrace,
            this.labelTrcScale,
            this.toolStripSeparator4,
            this.toolStripLabel16,
            this.sliderTime,
            this.labelTimeScale,
            this.toolStripSeparator6,
            this.toolStripLabel18,
            this.sliderAmpl,
            this.labelAmplScale});
            this.toolStripMain.Location = new System.Drawing.Point(3, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(994, 28);
            this.toolStripMain.TabIndex = 2;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // MI_File
            // 
            this.MI_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_OpenSegy,
            this.MI_OpenSegd,
            this.MI_CloseSegy,
            this.toolStripMenuItem4,
            this.MI_Exit});
            this.MI_File.Image = ((System.Drawing.Image)(resources.GetObject("MI_File.Image")));
            this.MI_File.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_File.Name = "MI_File";
            this.MI_File.Size = new System.Drawing.Size(75, 25);
            this.MI_File.Text = "文件(&F)";
            // 
            // MI_OpenSegy
            // 
            this.MI_OpenSegy.Name = "MI_OpenSegy";
            this.MI_OpenSegy.Size = new System.Drawing.Size(159, 22);
            this.MI_OpenSegy.Text = "打开SEG-Y(&O)";
            this.MI_OpenSegy.Click += new System.EventHandler(this.MI_OpenSegy_Click);
            // 
            // MI_OpenSegd
            // 
            this.MI_OpenSegd.Name = "MI_OpenSegd";
            this.MI_OpenSegd.Size = new System.Drawing.Size(159, 22);
            this.MI_OpenSegd.Text = "打开SEG-D(&D)";
            this.MI_OpenSegd.Click += new System.EventHandler(this.MI_OpenSegd_Click);
            // 
            // MI_CloseSegy
            // 
            this.MI_CloseSegy.Name = "MI_CloseSegy";
            this.MI_CloseSegy.Size = new System.Drawing.Size(159, 22);
            this.MI_CloseSegy.Text = "关闭Seismic(&C)";
            this.MI_CloseSegy.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(156, 6);
            // 
            // MI_Exit
            // 
            this.MI_Exit.Name = "MI_Exit";
            this.MI_Exit.Size = new System.Drawing.Size(159, 22);
            this.MI_Exit.Text = "退出(&E)";
            this.MI_Exit.Click += new System.EventHandler(this.MI_Exit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // btnDispSetting
            // 
            this.btnDispSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDispSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnDispSetting.Image")));
            this.btnDispSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDispSetting.Name = "btnDispSetting";
            this.btnDispSetting.Size = new System.Drawing.Size(23, 25);
            this.btnDispSetting.Text = "显示选项";
            this.btnDispSetting.Click += new System.EventHandler(this.btnDispSetting_Click);
            // 
            // btnAxisSetting
            // 
            this.btnAxisSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAxisSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnAxisSetting.Image")));
            this.btnAxisSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAxisSetting.Name = "btnAxisSetting";
            this.btnAxisSetting.Size = new System.Drawing.Size(23, 25);
            this.btnAxisSetting.Text = "坐标轴设置";
            this.btnAxisSetting.Click += new System.EventHandler(this.btnAxisSetting_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 28);
            // 
            // btnArrow
            // 
            this.btnArrow.Checked = true;
            this.btnArrow.CheckOnClick = true;
            this.btnArrow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnArrow.Image = global::SeisView.Properties.Resources.Arrow11;
            this.btnArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Size = new System.Drawing.Size(23, 25);
            this.btnArrow.Text = "toolStripButton2";
            this.btnArrow.Click += new System.EventHandler(this.btnArrow_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.CheckOnClick = true;
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(23, 25);
            this.btnZoomIn.Text = "放大";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.CheckOnClick = true;
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(23, 25);
            this.btnZoomOut.Text = "缩小";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(41, 25);
            this.toolStripLabel1.Text = "Scale:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(43, 25);
            this.toolStripLabel2.Text = "Trace:";
            // 
            // sliderTrace
            // 
            this.sliderTrace.AutoSize = false;
            this.sliderTrace.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrace.ElapsedInnerColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sliderTrace.ElapsedOuterColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sliderTrace.Increment = 1;
            this.sliderTrace.Max = 100;
            this.sliderTrace.Min = 0;
            this.sliderTrace.Name = "sliderTrace";
            this.sliderTrace.Size = new System.Drawing.Size(100, 25);
            this.sliderTrace.Text = "toolStripSliderItem1";
            this.sliderTrace.ThumbInnerColor = System.Drawing.SystemColors.HotTrack;
            this.sliderTrace.ThumbOuterColor = System.Drawing.SystemColors.HotTrack;
            this.sliderTrace.ThumbSize = 8;
            this.sliderTrace.Value = 50;
            this.sliderTrace.ValueChanged += new SeisControl.Slider.SliderValueChangedEvent(this.sliderTrace_ValueChanged);
            // 
            // labelTrcScale
            // 
            this.labelTrcScale.Name = "labelTrcScale";
            this.labelTrcScale.Size = new System.Drawing.Size(87, 25);
            this.labelTrcScale.Text = "1.00 cm/trace";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel16
            // 
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel16.Size = new System.Drawing.Size(39, 25);
            this.toolStripLabel16.Text = "Time:";
            // 
            // sliderTime
            // 
            this.sliderTime.AutoSize = false;
            this.sliderTime.BackColor = System.Drawing.Color.Transparent;
            this.sliderTime.ElapsedInnerColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sliderTime.ElapsedOuterColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sliderTime.Increment = 1;
            this.sliderTime.Max = 100;
            this.sliderTime.Min = 0;
            this.sliderTime.Name = "sliderTime";
            this.sliderTime.Size = new System.Drawing.Size(140, 25);
            this.sliderTime.Text = "toolStripSliderItem2";
            this.sliderTime.ThumbInnerColor = System.Drawing.SystemColors.HotTrack;
            this.sliderTime.ThumbOuterColor = System.Drawing.SystemColors.HotTrack;
            this.sliderTime.ThumbSize = 8;
            this.sliderTime.Value = 50;
            this.sliderTime.ValueChanged += new SeisControl.Slider.SliderValueChangedEvent(this.sliderTime_ValueChanged);
            // 
            // labelTimeScale
            // 
            this.labelTimeScale.Name = "labelTimeScale";
            this.labelTimeScale.Size = new System.Drawing.Size(58, 25);
            this.labelTimeScale.Text = " 50 cm/s";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel18
            // 
            this.toolStripLabel18.Name = "toolStripLabel18";
            this.toolStripLabel18.Size = new System.Drawing.Size(70, 25);
            this.toolStripLabel18.Text = "Amplitude:";
            // 
            // sliderAmpl
            // 
            this.sliderAmpl.AutoSize = false;
            this.sliderAmpl.BackColor = System.Drawing.Color.Transparent;
            this.sliderAmpl.ElapsedInnerColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sliderAmpl.ElapsedOuterColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sliderAmpl.Increment = 1;
            this.sliderAmpl.Max = 1000;
            this.sliderAmpl.Min = 0;
            this.sliderAmpl.Name = "sliderAmpl";
            this.sliderAmpl.Size = new System.Drawing.Size(100, 25);
            this.sliderAmpl.Text = "toolStripSliderItem3";
            this.sliderAmpl.ThumbInnerColor = System.Drawing.SystemColors.HotTrack;
            this.sliderAmpl.ThumbOuterColor = System.Drawing.SystemColors.HotTrack;
            this.sliderAmpl.ThumbSize = 8;
            this.sliderAmpl.Value = 50;
            this.sliderAmpl.ValueChanged += new SeisControl.Slider.SliderValueChangedEvent(this.sliderAmpl_ValueChanged);
            // 
            // labelAmplScale
            // 
            this.labelAmplScale.Name = "labelAmplScale";
            this.labelAmplScale.Size = new System.Drawing.Size(47, 25);
            this.labelAmplScale.Text = "1000%";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1242, 613);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1242, 663);
            this.toolStripContainer1.TabIndex = 5;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripMain);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1242, 613);
            this.panel1.TabIndex = 0;
            // 
            // FormSeisView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1242, 663);
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "FormSeisView";
            this.Text = "Seis View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSeisView_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSeisView_FormClosed);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton btnDispSetting;
        private System.Windows.Forms.ToolStripButton btnAxisSetting;
        private System.Windows.Forms.ToolStripDropDownButton MI_File;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MI_CloseSegy;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem MI_OpenSegy;
        private System.Windows.Forms.ToolStripMenuItem MI_Exit;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MI_OpenSegd;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private SeisControl.ToolStripEx.ToolStripSliderItem sliderTrace;
        private System.Windows.Forms.ToolStripLabel labelTrcScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel16;
        private SeisControl.ToolStripEx.ToolStripSliderItem sliderTime;
        private System.Windows.Forms.ToolStripLabel labelTimeScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel18;
        private SeisControl.ToolStripEx.ToolStripSliderItem sliderAmpl;
        private System.Windows.Forms.ToolStripLabel labelAmplScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnArrow;
    }
}
