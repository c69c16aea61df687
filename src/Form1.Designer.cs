namespace SeekCamMon
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label5 = new System.Windows.Forms.Label();
            this.TrackRangeMax = new System.Windows.Forms.TrackBar();
            this.TrackRangeMin = new System.Windows.Forms.TrackBar();
            this.pictTrend = new System.Windows.Forms.PictureBox();
            this.lblSliderMin = new System.Windows.Forms.Label();
            this.lblSliderMax = new System.Windows.Forms.Label();
            this.BtnStartStop = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtnSave = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.num_RecFrameCount = new System.Windows.Forms.NumericUpDown();
            this.chk_AviFile = new System.Windows.Forms.CheckBox();
            this.chk_CsvFile = new System.Windows.Forms.CheckBox();
            this.BtnStopAlarm = new System.Windows.Forms.Button();
            this.BtnClearAlarm = new System.Windows.Forms.Button();
            this.CombpPal = new System.Windows.Forms.ComboBox();
            this.lbl_FrameCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Record = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.BtnRecord = new System.Windows.Forms.Button();
            this.PictImage = new System.Windows.Forms.PictureBox();
            this.pictColorBar = new System.Windows.Forms.PictureBox();
            this.lblMaxTemp = new System.Windows.Forms.Label();
            this.lblMinTemp = new System.Windows.Forms.Label();
            this.pnlRangeMask = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblTemperatureUnit = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExitApp = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMinTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMaxTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAutoRange = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSharpnessFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRelativeSlider = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemINTCal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEXTCal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTurn180 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.unitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUnitK = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUnitC = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUnitF = new System.Windows.Forms.ToolStripMenuItem();
            this.lblRangeMin = new System.Windows.Forms.Label();
            this.lblRangeMax = new System.Windows.Forms.Label();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.lbl_RangeMax = new System.Windows.Forms.Label();
            this.lbl_RangeMin = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TrackRangeMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackRangeMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTrend)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_RecFrameCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictColorBar)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.grpRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(480, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 7;
            // 
            // TrackRangeMax
            // 
            this.TrackRangeMax.AutoSize = false;
            this.TrackRangeMax.CausesValidation = false;
            this.TrackRangeMax.LargeChange = 100;
            this.TrackRangeMax.Location = new System.Drawing.Point(40, 24);
            this.TrackRangeMax.Maximum = 20000;
            this.TrackRangeMax.Minimum = 4000;
            this.TrackRangeMax.Name = "TrackRangeMax";
            this.TrackRangeMax.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.TrackRangeMax.Size = new System.Drawing.Size(28, 248);
            this.TrackRangeMax.SmallChange = 10;
            this.TrackRangeMax.TabIndex = 11;
            this.TrackRangeMax.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.TrackRangeMax.Value = 4000;
            this.TrackRangeMax.Scroll += new System.EventHandler(this.TrackRangeMax_Scroll);
            // 
            // TrackRangeMin
            // 
            this.TrackRangeMin.AutoSize = false;
            this.TrackRangeMin.CausesValidation = false;
            this.TrackRangeMin.LargeChange = 100;
            this.TrackRangeMin.Location = new System.Drawing.Point(12, 24);
            this.TrackRangeMin.Maximum = 20000;
            this.TrackRangeMin.Minimum = 4000;
            this.TrackRangeMin.Name = "TrackRangeMin";
            this.TrackRangeMin.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.TrackRangeMin.Size = new System.Drawing.Size(28, 248);
            this.TrackRangeMin.SmallChange = 10;
            this.TrackRangeMin.TabIndex = 12;
            this.TrackRangeMin.TickFrequency = 100;
            this.TrackRangeMin.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackRangeMin.Value = 4000;
            this.TrackRangeMin.Scroll += new System.EventHandler(this.TrackRangeMin_Scroll);
            // 
            // pictTrend
            // 
            this.pictTrend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictTrend.Location = new System.Drawing.Point(12, 348);
            this.pictTrend.Name = "pictTrend";
            this.pictTrend.Size = new System.Drawing.Size(608, 101);
            this.pictTrend.TabIndex = 15;
            this.pictTrend.TabStop = false;
            // 
            // lblSliderMin
            // 
            this.lblSliderMin.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblSliderMin.Location = new System.Drawing.Point(12, 272);
            this.lblSliderMin.Name = "lblSliderMin";
            this.lblSliderMin.Size = new System.Drawing.Size(32, 12);
            this.lblSliderMin.TabIndex = 22;
            this.lblSliderMin.Text = "MIN";
            this.lblSliderMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSliderMax
            // 
            this.lblSliderMax.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblSliderMax.Location = new System.Drawing.Point(48, 272);
            this.lblSliderMax.Name = "lblSliderMax";
            this.lblSliderMax.Size = new System.Drawing.Size(32, 12);
            this.lblSliderMax.TabIndex = 23;
            this.lblSliderMax.Text = "MAX";
            this.lblSliderMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnStartStop
            // 
            this.BtnStartStop.Location = new System.Drawing.Point(168, 9);
            this.BtnStartStop.Name = "BtnStartStop";
            this.BtnStartStop.Size = new System.Drawing.Size(96, 23);
            this.BtnStartStop.TabIndex = 27;
            this.BtnStartStop.Text = "Stop Capture";
            this.toolTip1.SetToolTip(this.BtnStartStop, "Start / Stop Streaming");
            this.BtnStartStop.UseVisualStyleBackColor = true;
            this.BtnStartStop.Click += new System.EventHandler(this.BtnStartStop_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(272, 9);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(120, 23);
            this.BtnSave.TabIndex = 44;
            this.BtnSave.Text = "Save Frame Image";
            this.toolTip1.SetToolTip(this.BtnSave, "Save Capture Image");
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSaveImage_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.num_RecFrameCount);
            this.panel1.Controls.Add(this.chk_AviFile);
            this.panel1.Controls.Add(this.chk_CsvFile);
            this.panel1.Controls.Add(this.BtnStopAlarm);
            this.panel1.Controls.Add(this.BtnClearAlarm);
            this.panel1.Controls.Add(this.BtnSave);
            this.panel1.Controls.Add(this.CombpPal);
            this.panel1.Controls.Add(this.lbl_FrameCount);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl_Record);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.BtnRecord);
            this.panel1.Controls.Add(this.BtnStartStop);
            this.panel1.Location = new System.Drawing.Point(12, 455);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 76);
            this.panel1.TabIndex = 28;
            // 
            // num_RecFrameCount
            // 
            this.num_RecFrameCount.Location = new System.Drawing.Point(376, 43);
            this.num_RecFrameCount.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.num_RecFrameCount.Name = "num_RecFrameCount";
            this.num_RecFrameCount.Size = new System.Drawing.Size(63, 19);
            this.num_RecFrameCount.TabIndex = 46;
            this.num_RecFrameCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_RecFrameCount.Value = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            // 
            // chk_AviFile
            // 
            this.chk_AviFile.Location = new System.Drawing.Point(145, 43);
            this.chk_AviFile.Name = "chk_AviFile";
            this.chk_AviFile.Size = new System.Drawing.Size(84, 19);
            this.chk_AviFile.TabIndex = 45;
            this.chk_AviFile.Text = "Video File";
            this.chk_AviFile.UseVisualStyleBackColor = true;
            // 
            // chk_CsvFile
            // 
            this.chk_CsvFile.Location = new System.Drawing.Point(56, 43);
            this.chk_CsvFile.Name = "chk_CsvFile";
            this.chk_CsvFile.Size = new System.Drawing.Size(84, 19);
            this.chk_CsvFile.TabIndex = 45;
            this.chk_CsvFile.Text = "CSV File";
            this.chk_CsvFile.UseVisualStyleBackColor = true;
            // 
            // BtnStopAlarm
            // 
            this.BtnStopAlarm.Location = new System.Drawing.Point(504, 9);
            this.BtnStopAlarm.Name = "BtnStopAlarm";
            this.BtnStopAlarm.Size = new System.Drawing.Size(96, 23);
            this.BtnStopAlarm.TabIndex = 44;
            this.BtnStopAlarm.Text = "Stop Alarm";
            this.BtnStopAlarm.UseVisualStyleBackColor = true;
            this.BtnStopAlarm.Click += new System.EventHandler(this.BtnStopAlarm_Click);
            // 
            // BtnClearAlarm
            // 
            this.BtnClearAlarm.Location = new System.Drawing.Point(400, 9);
            this.BtnClearAlarm.Name = "BtnClearAlarm";
            this.BtnClearAlarm.Size = new System.Drawing.Size(92, 23);
            this.BtnClearAlarm.TabIndex = 44;
            this.BtnClearAlarm.Text = "Clear Alarm";
            this.BtnClearAlarm.UseVisualStyleBackColor = true;
            this.BtnClearAlarm.Click += new System.EventHandler(this.BtnClearAlarm_Click);
            // 
            // CombpPal
            // 
            this.CombpPal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombpPal.FormattingEnabled = true;
            this.CombpPal.Location = new System.Drawing.Point(54, 10);
            this.CombpPal.Name = "CombpPal";
            this.CombpPal.Size = new System.Drawing.Size(101, 20);
            this.CombpPal.TabIndex = 31;
            this.CombpPal.SelectedIndexChanged += new System.EventHandler(this.ComboPal_SelectedIndexChanged);
            // 
            // lbl_FrameCount
            // 
            this.lbl_FrameCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_FrameCount.Location = new System.Drawing.Point(447, 43);
            this.lbl_FrameCount.Name = "lbl_FrameCount";
            this.lbl_FrameCount.Size = new System.Drawing.Size(48, 19);
            this.lbl_FrameCount.TabIndex = 30;
            this.lbl_FrameCount.Text = "999999";
            this.lbl_FrameCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(240, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 19);
            this.label1.TabIndex = 30;
            this.label1.Text = "Frame count (0=infinity):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Record
            // 
            this.lbl_Record.Location = new System.Drawing.Point(7, 43);
            this.lbl_Record.Name = "lbl_Record";
            this.lbl_Record.Size = new System.Drawing.Size(43, 19);
            this.lbl_Record.TabIndex = 30;
            this.lbl_Record.Text = "Record:";
            this.lbl_Record.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(7, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 20);
            this.label13.TabIndex = 30;
            this.label13.Text = "Palette:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnRecord
            // 
            this.BtnRecord.Location = new System.Drawing.Point(504, 41);
            this.BtnRecord.Name = "BtnRecord";
            this.BtnRecord.Size = new System.Drawing.Size(96, 23);
            this.BtnRecord.TabIndex = 27;
            this.BtnRecord.Text = "Start Recording";
            this.BtnRecord.UseVisualStyleBackColor = true;
            this.BtnRecord.Click += new System.EventHandler(this.BtnRecord_Click);
            // 
            // PictImage
            // 
            this.PictImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictImage.Location = new System.Drawing.Point(12, 28);
            this.PictImage.Name = "PictImage";
            this.PictImage.Size = new System.Drawing.Size(412, 312);
            this.PictImage.TabIndex = 34;
            this.PictImage.TabStop = false;
            this.PictImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictImage_MouseClick);
            this.PictImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictImage_MouseDown);
            this.PictImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictImage_MouseMove);
            this.PictImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictImage_MouseUp);
            // 
            // pictColorBar
            // 
            this.pictColorBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictColorBar.Location = new System.Drawing.Point(440, 68);
            this.pictColorBar.Name = "pictColorBar";
            this.pictColorBar.Size = new System.Drawing.Size(40, 256);
            this.pictColorBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictColorBar.TabIndex = 37;
            this.pictColorBar.TabStop = false;
            // 
            // lblMaxTemp
            // 
            this.lblMaxTemp.Location = new System.Drawing.Point(436, 52);
            this.lblMaxTemp.Name = "lblMaxTemp";
            this.lblMaxTemp.Size = new System.Drawing.Size(44, 12);
            this.lblMaxTemp.TabIndex = 41;
            this.lblMaxTemp.Text = "30.5";
            this.lblMaxTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinTemp
            // 
            this.lblMinTemp.Location = new System.Drawing.Point(436, 328);
            this.lblMinTemp.Name = "lblMinTemp";
            this.lblMinTemp.Size = new System.Drawing.Size(44, 12);
            this.lblMinTemp.TabIndex = 42;
            this.lblMinTemp.Text = "20.5";
            this.lblMinTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRangeMask
            // 
            this.pnlRangeMask.Location = new System.Drawing.Point(33, 28);
            this.pnlRangeMask.Name = "pnlRangeMask";
            this.pnlRangeMask.Size = new System.Drawing.Size(16, 240);
            this.pnlRangeMask.TabIndex = 33;
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblUnit.Location = new System.Drawing.Point(536, 28);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 16);
            this.lblUnit.TabIndex = 23;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemperatureUnit
            // 
            this.lblTemperatureUnit.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTemperatureUnit.Location = new System.Drawing.Point(428, 28);
            this.lblTemperatureUnit.Name = "lblTemperatureUnit";
            this.lblTemperatureUnit.Size = new System.Drawing.Size(108, 16);
            this.lblTemperatureUnit.TabIndex = 23;
            this.lblTemperatureUnit.Text = "Temperature Units :";
            this.lblTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.unitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(630, 24);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemExitApp});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.fileFToolStripMenuItem.Text = "File (&F)";
            // 
            // MenuItemExitApp
            // 
            this.MenuItemExitApp.Name = "MenuItemExitApp";
            this.MenuItemExitApp.Size = new System.Drawing.Size(175, 22);
            this.MenuItemExitApp.Text = "Exit Application (&X)";
            this.MenuItemExitApp.Click += new System.EventHandler(this.MenuItemExitApp_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMinTemp,
            this.MenuItemMaxTemp,
            this.toolStripSeparator2,
            this.MenuItemAutoRange,
            this.MenuItemSharpnessFilter,
            this.MenuItemRelativeSlider,
            this.toolStripSeparator1,
            this.MenuItemINTCal,
            this.MenuItemEXTCal,
            this.MenuItemTurn180,
            this.toolStripSeparator4,
            this.MenuItemSettings});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.optionToolStripMenuItem.Text = "Option (&O)";
            // 
            // MenuItemMinTemp
            // 
            this.MenuItemMinTemp.Name = "MenuItemMinTemp";
            this.MenuItemMinTemp.Size = new System.Drawing.Size(187, 22);
            this.MenuItemMinTemp.Text = "Show MIN Temp";
            this.MenuItemMinTemp.Click += new System.EventHandler(this.MenuItemMinTemp_Click);
            // 
            // MenuItemMaxTemp
            // 
            this.MenuItemMaxTemp.Name = "MenuItemMaxTemp";
            this.MenuItemMaxTemp.Size = new System.Drawing.Size(187, 22);
            this.MenuItemMaxTemp.Text = "Show MAX Temp";
            this.MenuItemMaxTemp.Click += new System.EventHandler(this.MenuItemMaxTemp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
            // 
            // MenuItemAutoRange
            // 
            this.MenuItemAutoRange.Name = "MenuItemAutoRange";
            this.MenuItemAutoRange.Size = new System.Drawing.Size(187, 22);
            this.MenuItemAutoRange.Text = "Auto Range";
            this.MenuItemAutoRange.Click += new System.EventHandler(this.MenuItemAutoRange_Click);
            // 
            // MenuItemSharpnessFilter
            // 
            this.MenuItemSharpnessFilter.Name = "MenuItemSharpnessFilter";
            this.MenuItemSharpnessFilter.Size = new System.Drawing.Size(187, 22);
            this.MenuItemSharpnessFilter.Text = "Apply Sharpness filter";
            this.MenuItemSharpnessFilter.Click += new System.EventHandler(this.MenuItemSharpnessFilter_Click);
            // 
            // MenuItemRelativeSlider
            // 
            this.MenuItemRelativeSlider.Name = "MenuItemRelativeSlider";
            this.MenuItemRelativeSlider.Size = new System.Drawing.Size(187, 22);
            this.MenuItemRelativeSlider.Text = "Enable relative slider";
            this.MenuItemRelativeSlider.Click += new System.EventHandler(this.MenuItemRelativeSlider_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // MenuItemINTCal
            // 
            this.MenuItemINTCal.Name = "MenuItemINTCal";
            this.MenuItemINTCal.Size = new System.Drawing.Size(187, 22);
            this.MenuItemINTCal.Text = "INT Cal";
            this.MenuItemINTCal.Click += new System.EventHandler(this.MenuItemINTCal_Click);
            // 
            // MenuItemEXTCal
            // 
            this.MenuItemEXTCal.Name = "MenuItemEXTCal";
            this.MenuItemEXTCal.Size = new System.Drawing.Size(187, 22);
            this.MenuItemEXTCal.Text = "EXT Cal";
            this.MenuItemEXTCal.Click += new System.EventHandler(this.MenuItemEXTCal_Click);
            // 
            // MenuItemTurn180
            // 
            this.MenuItemTurn180.Name = "MenuItemTurn180";
            this.MenuItemTurn180.Size = new System.Drawing.Size(187, 22);
            this.MenuItemTurn180.Text = "Turn 180 degree";
            this.MenuItemTurn180.Click += new System.EventHandler(this.MenuItemTurn180_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(184, 6);
            // 
            // MenuItemSettings
            // 
            this.MenuItemSettings.Name = "MenuItemSettings";
            this.MenuItemSettings.Size = new System.Drawing.Size(187, 22);
            this.MenuItemSettings.Text = "Settings ...";
            this.MenuItemSettings.Click += new System.EventHandler(this.MenuItemSettings_Click);
            // 
            // unitToolStripMenuItem
            // 
            this.unitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemUnitK,
            this.MenuItemUnitC,
            this.MenuItemUnitF});
            this.unitToolStripMenuItem.Name = "unitToolStripMenuItem";
            this.unitToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.unitToolStripMenuItem.Text = "Unit (&U)";
            // 
            // MenuItemUnitK
            // 
            this.MenuItemUnitK.Name = "MenuItemUnitK";
            this.MenuItemUnitK.Size = new System.Drawing.Size(142, 22);
            this.MenuItemUnitK.Text = "Temp Unit °K";
            this.MenuItemUnitK.Click += new System.EventHandler(this.MenuItemUnitK_Click);
            // 
            // MenuItemUnitC
            // 
            this.MenuItemUnitC.Name = "MenuItemUnitC";
            this.MenuItemUnitC.Size = new System.Drawing.Size(142, 22);
            this.MenuItemUnitC.Text = "Temp unit °C";
            this.MenuItemUnitC.Click += new System.EventHandler(this.MenuItemUnitC_Click);
            // 
            // MenuItemUnitF
            // 
            this.MenuItemUnitF.Name = "MenuItemUnitF";
            this.MenuItemUnitF.Size = new System.Drawing.Size(142, 22);
            this.MenuItemUnitF.Text = "Temp unit °F";
            this.MenuItemUnitF.Click += new System.EventHandler(this.MenuItemUnitF_Click);
            // 
            // lblRangeMin
            // 
            this.lblRangeMin.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblRangeMin.Location = new System.Drawing.Point(12, 16);
            this.lblRangeMin.Name = "lblRangeMin";
            this.lblRangeMin.Size = new System.Drawing.Size(28, 12);
            this.lblRangeMin.TabIndex = 23;
            this.lblRangeMin.Text = "Min";
            this.lblRangeMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRangeMax
            // 
            this.lblRangeMax.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblRangeMax.Location = new System.Drawing.Point(52, 16);
            this.lblRangeMax.Name = "lblRangeMax";
            this.lblRangeMax.Size = new System.Drawing.Size(28, 12);
            this.lblRangeMax.TabIndex = 23;
            this.lblRangeMax.Text = "Max";
            this.lblRangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpRange
            // 
            this.grpRange.Controls.Add(this.lblRangeMax);
            this.grpRange.Controls.Add(this.lblRangeMin);
            this.grpRange.Controls.Add(this.pnlRangeMask);
            this.grpRange.Controls.Add(this.TrackRangeMax);
            this.grpRange.Controls.Add(this.lblSliderMin);
            this.grpRange.Controls.Add(this.TrackRangeMin);
            this.grpRange.Controls.Add(this.lbl_RangeMax);
            this.grpRange.Controls.Add(this.lbl_RangeMin);
            this.grpRange.Controls.Add(this.lblSliderMax);
            this.grpRange.Location = new System.Drawing.Point(500, 52);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(120, 288);
            this.grpRange.TabIndex = 44;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "Range";
            // 
            // lbl_RangeMax
            // 
            this.lbl_RangeMax.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl_RangeMax.Location = new System.Drawing.Point(72, 28);
            this.lbl_RangeMax.Name = "lbl_RangeMax";
            this.lbl_RangeMax.Size = new System.Drawing.Size(40, 12);
            this.lbl_RangeMax.TabIndex = 23;
            this.lbl_RangeMax.Text = "330.0";
            this.lbl_RangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_RangeMin
            // 
            this.lbl_RangeMin.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lbl_RangeMin.Location = new System.Drawing.Point(72, 256);
            this.lbl_RangeMin.Name = "lbl_RangeMin";
            this.lbl_RangeMin.Size = new System.Drawing.Size(40, 12);
            this.lbl_RangeMin.TabIndex = 23;
            this.lbl_RangeMin.Text = "-40.0";
            this.lbl_RangeMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(630, 541);
            this.Controls.Add(this.grpRange);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTemperatureUnit);
            this.Controls.Add(this.lblMinTemp);
            this.Controls.Add(this.lblMaxTemp);
            this.Controls.Add(this.pictColorBar);
            this.Controls.Add(this.PictImage);
            this.Controls.Add(this.pictTrend);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "SeekCamMon v1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.TrackRangeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackRangeMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTrend)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_RecFrameCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictColorBar)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpRange.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar TrackRangeMax;
        private System.Windows.Forms.TrackBar TrackRangeMin;
        private System.Windows.Forms.PictureBox pictTrend;
        private System.Windows.Forms.Label lblSliderMin;
        private System.Windows.Forms.Label lblSliderMax;
        private System.Windows.Forms.Button BtnStartStop;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CombpPal;
        private System.Windows.Forms.PictureBox PictImage;
        private System.Windows.Forms.PictureBox pictColorBar;
        private System.Windows.Forms.Label lblMaxTemp;
        private System.Windows.Forms.Label lblMinTemp;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Panel pnlRangeMask;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMinTemp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMaxTemp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAutoRange;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSharpnessFilter;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRelativeSlider;
        private System.Windows.Forms.ToolStripMenuItem unitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUnitK;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUnitC;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUnitF;
        private System.Windows.Forms.ToolStripMenuItem MenuItemINTCal;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEXTCal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblTemperatureUnit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTurn180;
        private System.Windows.Forms.Label lblRangeMin;
        private System.Windows.Forms.Label lblRangeMax;
        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExitApp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSettings;
        private System.Windows.Forms.Label lbl_RangeMax;
        private System.Windows.Forms.Label lbl_RangeMin;
        private System.Windows.Forms.Button BtnClearAlarm;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button BtnStopAlarm;
        private System.Windows.Forms.Label lbl_Record;
        private System.Windows.Forms.CheckBox chk_AviFile;
        private System.Windows.Forms.CheckBox chk_CsvFile;
        private System.Windows.Forms.Button BtnRecord;
        private System.Windows.Forms.NumericUpDown num_RecFrameCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_FrameCount;
    }
}
