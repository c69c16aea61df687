namespace SeekCamMon
{
    partial class FormSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_TrendMax = new System.Windows.Forms.Label();
            this.lbl_TrendMin = new System.Windows.Forms.Label();
            this.num_TrendRangeMax = new System.Windows.Forms.NumericUpDown();
            this.num_TrendRangeMin = new System.Windows.Forms.NumericUpDown();
            this.grp_Trend = new System.Windows.Forms.GroupBox();
            this.chk_TrendAuto = new System.Windows.Forms.CheckBox();
            this.lbl_TrendMinUnit = new System.Windows.Forms.Label();
            this.lbl_TrendMaxUnit = new System.Windows.Forms.Label();
            this.grp_Alarm = new System.Windows.Forms.GroupBox();
            this.cmb_AlarmPnt3UpLow = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmPnt2UpLow = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmPnt3Hold = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmPnt1UpLow = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmPnt2Hold = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmMinUpLow = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmPnt1Hold = new System.Windows.Forms.ComboBox();
            this.cmb_AlarmMinHold = new System.Windows.Forms.ComboBox();
            this.chk_AlarmPnt3 = new System.Windows.Forms.CheckBox();
            this.cmb_AlarmMaxHold = new System.Windows.Forms.ComboBox();
            this.chk_AlarmPnt2 = new System.Windows.Forms.CheckBox();
            this.cmb_AlarmMaxUpLow = new System.Windows.Forms.ComboBox();
            this.chk_AlarmPnt3Beep = new System.Windows.Forms.CheckBox();
            this.chk_AlarmPnt1 = new System.Windows.Forms.CheckBox();
            this.chk_AlarmPnt2Beep = new System.Windows.Forms.CheckBox();
            this.chk_AlarmMinTemp = new System.Windows.Forms.CheckBox();
            this.chk_AlarmPnt1Beep = new System.Windows.Forms.CheckBox();
            this.chk_AlarmMinBeep = new System.Windows.Forms.CheckBox();
            this.num_AlarmPnt3 = new System.Windows.Forms.NumericUpDown();
            this.chk_AlarmMaxBeep = new System.Windows.Forms.CheckBox();
            this.num_AlarmPnt2 = new System.Windows.Forms.NumericUpDown();
            this.chk_AlarmMaxTemp = new System.Windows.Forms.CheckBox();
            this.num_AlarmPnt1 = new System.Windows.Forms.NumericUpDown();
            this.lbl_AlarmPnt3Unit = new System.Windows.Forms.Label();
            this.num_AlarmMinTemp = new System.Windows.Forms.NumericUpDown();
            this.lbl_AlarmPnt2Unit = new System.Windows.Forms.Label();
            this.num_AlarmMaxTemp = new System.Windows.Forms.NumericUpDown();
            this.lbl_AlarmPnt1Unit = new System.Windows.Forms.Label();
            this.lbl_AlarmMinTempUnit = new System.Windows.Forms.Label();
            this.lbl_AlarmMaxTempUnit = new System.Windows.Forms.Label();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.grp_File = new System.Windows.Forms.GroupBox();
            this.txt_VideoFile = new System.Windows.Forms.TextBox();
            this.lbl_VideoFile = new System.Windows.Forms.Label();
            this.txt_TempFile = new System.Windows.Forms.TextBox();
            this.lbl_TempFile = new System.Windows.Forms.Label();
            this.btn_VideoFileRef = new System.Windows.Forms.Button();
            this.txt_SaveDir = new System.Windows.Forms.TextBox();
            this.btn_TempFileRef = new System.Windows.Forms.Button();
            this.lbl_SaveDir = new System.Windows.Forms.Label();
            this.btn_SaveDirRef = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_TrendRangeMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TrendRangeMin)).BeginInit();
            this.grp_Trend.SuspendLayout();
            this.grp_Alarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmPnt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmPnt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmPnt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmMinTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmMaxTemp)).BeginInit();
            this.grp_File.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_TrendMax
            // 
            this.lbl_TrendMax.Location = new System.Drawing.Point(8, 44);
            this.lbl_TrendMax.Name = "lbl_TrendMax";
            this.lbl_TrendMax.Size = new System.Drawing.Size(100, 20);
            this.lbl_TrendMax.TabIndex = 0;
            this.lbl_TrendMax.Text = "Trend Range Max";
            this.lbl_TrendMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_TrendMin
            // 
            this.lbl_TrendMin.Location = new System.Drawing.Point(208, 44);
            this.lbl_TrendMin.Name = "lbl_TrendMin";
            this.lbl_TrendMin.Size = new System.Drawing.Size(100, 20);
            this.lbl_TrendMin.TabIndex = 0;
            this.lbl_TrendMin.Text = "Trend Range Min";
            this.lbl_TrendMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_TrendRangeMax
            // 
            this.num_TrendRangeMax.DecimalPlaces = 1;
            this.num_TrendRangeMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_TrendRangeMax.Location = new System.Drawing.Point(112, 44);
            this.num_TrendRangeMax.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_TrendRangeMax.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_TrendRangeMax.Name = "num_TrendRangeMax";
            this.num_TrendRangeMax.Size = new System.Drawing.Size(60, 19);
            this.num_TrendRangeMax.TabIndex = 1;
            // 
            // num_TrendRangeMin
            // 
            this.num_TrendRangeMin.DecimalPlaces = 1;
            this.num_TrendRangeMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_TrendRangeMin.Location = new System.Drawing.Point(312, 44);
            this.num_TrendRangeMin.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_TrendRangeMin.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_TrendRangeMin.Name = "num_TrendRangeMin";
            this.num_TrendRangeMin.Size = new System.Drawing.Size(60, 19);
            this.num_TrendRangeMin.TabIndex = 1;
            // 
            // grp_Trend
            // 
            this.grp_Trend.Controls.Add(this.chk_TrendAuto);
            this.grp_Trend.Controls.Add(this.num_TrendRangeMax);
            this.grp_Trend.Controls.Add(this.lbl_TrendMinUnit);
            this.grp_Trend.Controls.Add(this.lbl_TrendMaxUnit);
            this.grp_Trend.Controls.Add(this.num_TrendRangeMin);
            this.grp_Trend.Controls.Add(this.lbl_TrendMax);
            this.grp_Trend.Controls.Add(this.lbl_TrendMin);
            this.grp_Trend.Location = new System.Drawing.Point(12, 12);
            this.grp_Trend.Name = "grp_Trend";
            this.grp_Trend.Size = new System.Drawing.Size(408, 76);
            this.grp_Trend.TabIndex = 2;
            this.grp_Trend.TabStop = false;
            this.grp_Trend.Text = "Trend Graph Range";
            // 
            // chk_TrendAuto
            // 
            this.chk_TrendAuto.Location = new System.Drawing.Point(8, 20);
            this.chk_TrendAuto.Name = "chk_TrendAuto";
            this.chk_TrendAuto.Size = new System.Drawing.Size(152, 20);
            this.chk_TrendAuto.TabIndex = 2;
            this.chk_TrendAuto.Text = "Auto Range";
            this.chk_TrendAuto.UseVisualStyleBackColor = true;
            // 
            // lbl_TrendMinUnit
            // 
            this.lbl_TrendMinUnit.Location = new System.Drawing.Point(376, 44);
            this.lbl_TrendMinUnit.Name = "lbl_TrendMinUnit";
            this.lbl_TrendMinUnit.Size = new System.Drawing.Size(24, 20);
            this.lbl_TrendMinUnit.TabIndex = 0;
            this.lbl_TrendMinUnit.Text = "℃";
            this.lbl_TrendMinUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_TrendMaxUnit
            // 
            this.lbl_TrendMaxUnit.Location = new System.Drawing.Point(176, 44);
            this.lbl_TrendMaxUnit.Name = "lbl_TrendMaxUnit";
            this.lbl_TrendMaxUnit.Size = new System.Drawing.Size(24, 20);
            this.lbl_TrendMaxUnit.TabIndex = 0;
            this.lbl_TrendMaxUnit.Text = "℃";
            this.lbl_TrendMaxUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grp_Alarm
            // 
            this.grp_Alarm.Controls.Add(this.cmb_AlarmPnt3UpLow);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmPnt2UpLow);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmPnt3Hold);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmPnt1UpLow);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmPnt2Hold);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmMinUpLow);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmPnt1Hold);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmMinHold);
            this.grp_Alarm.Controls.Add(this.chk_AlarmPnt3);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmMaxHold);
            this.grp_Alarm.Controls.Add(this.chk_AlarmPnt2);
            this.grp_Alarm.Controls.Add(this.cmb_AlarmMaxUpLow);
            this.grp_Alarm.Controls.Add(this.chk_AlarmPnt3Beep);
            this.grp_Alarm.Controls.Add(this.chk_AlarmPnt1);
            this.grp_Alarm.Controls.Add(this.chk_AlarmPnt2Beep);
            this.grp_Alarm.Controls.Add(this.chk_AlarmMinTemp);
            this.grp_Alarm.Controls.Add(this.chk_AlarmPnt1Beep);
            this.grp_Alarm.Controls.Add(this.chk_AlarmMinBeep);
            this.grp_Alarm.Controls.Add(this.num_AlarmPnt3);
            this.grp_Alarm.Controls.Add(this.chk_AlarmMaxBeep);
            this.grp_Alarm.Controls.Add(this.num_AlarmPnt2);
            this.grp_Alarm.Controls.Add(this.chk_AlarmMaxTemp);
            this.grp_Alarm.Controls.Add(this.num_AlarmPnt1);
            this.grp_Alarm.Controls.Add(this.lbl_AlarmPnt3Unit);
            this.grp_Alarm.Controls.Add(this.num_AlarmMinTemp);
            this.grp_Alarm.Controls.Add(this.lbl_AlarmPnt2Unit);
            this.grp_Alarm.Controls.Add(this.num_AlarmMaxTemp);
            this.grp_Alarm.Controls.Add(this.lbl_AlarmPnt1Unit);
            this.grp_Alarm.Controls.Add(this.lbl_AlarmMinTempUnit);
            this.grp_Alarm.Controls.Add(this.lbl_AlarmMaxTempUnit);
            this.grp_Alarm.Location = new System.Drawing.Point(12, 100);
            this.grp_Alarm.Name = "grp_Alarm";
            this.grp_Alarm.Size = new System.Drawing.Size(408, 148);
            this.grp_Alarm.TabIndex = 3;
            this.grp_Alarm.TabStop = false;
            this.grp_Alarm.Text = "Alarm";
            // 
            // cmb_AlarmPnt3UpLow
            // 
            this.cmb_AlarmPnt3UpLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmPnt3UpLow.FormattingEnabled = true;
            this.cmb_AlarmPnt3UpLow.Items.AddRange(new object[] { "Over", "Under" });
            this.cmb_AlarmPnt3UpLow.Location = new System.Drawing.Point(208, 116);
            this.cmb_AlarmPnt3UpLow.Name = "cmb_AlarmPnt3UpLow";
            this.cmb_AlarmPnt3UpLow.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmPnt3UpLow.TabIndex = 4;
            // 
            // cmb_AlarmPnt2UpLow
            // 
            this.cmb_AlarmPnt2UpLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmPnt2UpLow.FormattingEnabled = true;
            this.cmb_AlarmPnt2UpLow.Items.AddRange(new object[] { "Over", "Under" });
            this.cmb_AlarmPnt2UpLow.Location = new System.Drawing.Point(208, 92);
            this.cmb_AlarmPnt2UpLow.Name = "cmb_AlarmPnt2UpLow";
            this.cmb_AlarmPnt2UpLow.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmPnt2UpLow.TabIndex = 4;
            // 
            // cmb_AlarmPnt3Hold
            // 
            this.cmb_AlarmPnt3Hold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmPnt3Hold.FormattingEnabled = true;
            this.cmb_AlarmPnt3Hold.Items.AddRange(new object[] { "Clear", "Hold" });
            this.cmb_AlarmPnt3Hold.Location = new System.Drawing.Point(280, 116);
            this.cmb_AlarmPnt3Hold.Name = "cmb_AlarmPnt3Hold";
            this.cmb_AlarmPnt3Hold.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmPnt3Hold.TabIndex = 4;
            // 
            // cmb_AlarmPnt1UpLow
            // 
            this.cmb_AlarmPnt1UpLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmPnt1UpLow.FormattingEnabled = true;
            this.cmb_AlarmPnt1UpLow.Items.AddRange(new object[] { "Over", "Under" });
            this.cmb_AlarmPnt1UpLow.Location = new System.Drawing.Point(208, 68);
            this.cmb_AlarmPnt1UpLow.Name = "cmb_AlarmPnt1UpLow";
            this.cmb_AlarmPnt1UpLow.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmPnt1UpLow.TabIndex = 4;
            // 
            // cmb_AlarmPnt2Hold
            // 
            this.cmb_AlarmPnt2Hold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmPnt2Hold.FormattingEnabled = true;
            this.cmb_AlarmPnt2Hold.Items.AddRange(new object[] { "Clear", "Hold" });
            this.cmb_AlarmPnt2Hold.Location = new System.Drawing.Point(280, 92);
            this.cmb_AlarmPnt2Hold.Name = "cmb_AlarmPnt2Hold";
            this.cmb_AlarmPnt2Hold.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmPnt2Hold.TabIndex = 4;
            // 
            // cmb_AlarmMinUpLow
            // 
            this.cmb_AlarmMinUpLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmMinUpLow.FormattingEnabled = true;
            this.cmb_AlarmMinUpLow.Items.AddRange(new object[] { "Over", "Under" });
            this.cmb_AlarmMinUpLow.Location = new System.Drawing.Point(208, 44);
            this.cmb_AlarmMinUpLow.Name = "cmb_AlarmMinUpLow";
            this.cmb_AlarmMinUpLow.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmMinUpLow.TabIndex = 4;
            // 
            // cmb_AlarmPnt1Hold
            // 
            this.cmb_AlarmPnt1Hold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmPnt1Hold.FormattingEnabled = true;
            this.cmb_AlarmPnt1Hold.Items.AddRange(new object[] { "Clear", "Hold" });
            this.cmb_AlarmPnt1Hold.Location = new System.Drawing.Point(280, 68);
            this.cmb_AlarmPnt1Hold.Name = "cmb_AlarmPnt1Hold";
            this.cmb_AlarmPnt1Hold.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmPnt1Hold.TabIndex = 4;
            // 
            // cmb_AlarmMinHold
            // 
            this.cmb_AlarmMinHold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmMinHold.FormattingEnabled = true;
            this.cmb_AlarmMinHold.Items.AddRange(new object[] { "Clear", "Hold" });
            this.cmb_AlarmMinHold.Location = new System.Drawing.Point(280, 44);
            this.cmb_AlarmMinHold.Name = "cmb_AlarmMinHold";
            this.cmb_AlarmMinHold.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmMinHold.TabIndex = 4;
            // 
            // chk_AlarmPnt3
            // 
            this.chk_AlarmPnt3.Location = new System.Drawing.Point(12, 116);
            this.chk_AlarmPnt3.Name = "chk_AlarmPnt3";
            this.chk_AlarmPnt3.Size = new System.Drawing.Size(96, 20);
            this.chk_AlarmPnt3.TabIndex = 3;
            this.chk_AlarmPnt3.Text = "Point_3";
            this.chk_AlarmPnt3.UseVisualStyleBackColor = true;
            // 
            // cmb_AlarmMaxHold
            // 
            this.cmb_AlarmMaxHold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmMaxHold.FormattingEnabled = true;
            this.cmb_AlarmMaxHold.Items.AddRange(new object[] { "Clear", "Hold" });
            this.cmb_AlarmMaxHold.Location = new System.Drawing.Point(280, 20);
            this.cmb_AlarmMaxHold.Name = "cmb_AlarmMaxHold";
            this.cmb_AlarmMaxHold.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmMaxHold.TabIndex = 4;
            // 
            // chk_AlarmPnt2
            // 
            this.chk_AlarmPnt2.Location = new System.Drawing.Point(12, 92);
            this.chk_AlarmPnt2.Name = "chk_AlarmPnt2";
            this.chk_AlarmPnt2.Size = new System.Drawing.Size(96, 20);
            this.chk_AlarmPnt2.TabIndex = 3;
            this.chk_AlarmPnt2.Text = "Point_2";
            this.chk_AlarmPnt2.UseVisualStyleBackColor = true;
            // 
            // cmb_AlarmMaxUpLow
            // 
            this.cmb_AlarmMaxUpLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlarmMaxUpLow.FormattingEnabled = true;
            this.cmb_AlarmMaxUpLow.Items.AddRange(new object[] { "Over", "Under" });
            this.cmb_AlarmMaxUpLow.Location = new System.Drawing.Point(208, 20);
            this.cmb_AlarmMaxUpLow.Name = "cmb_AlarmMaxUpLow";
            this.cmb_AlarmMaxUpLow.Size = new System.Drawing.Size(64, 20);
            this.cmb_AlarmMaxUpLow.TabIndex = 4;
            // 
            // chk_AlarmPnt3Beep
            // 
            this.chk_AlarmPnt3Beep.Location = new System.Drawing.Point(348, 116);
            this.chk_AlarmPnt3Beep.Name = "chk_AlarmPnt3Beep";
            this.chk_AlarmPnt3Beep.Size = new System.Drawing.Size(52, 20);
            this.chk_AlarmPnt3Beep.TabIndex = 3;
            this.chk_AlarmPnt3Beep.Text = "Beep";
            this.chk_AlarmPnt3Beep.UseVisualStyleBackColor = true;
            // 
            // chk_AlarmPnt1
            // 
            this.chk_AlarmPnt1.Location = new System.Drawing.Point(12, 68);
            this.chk_AlarmPnt1.Name = "chk_AlarmPnt1";
            this.chk_AlarmPnt1.Size = new System.Drawing.Size(96, 20);
            this.chk_AlarmPnt1.TabIndex = 3;
            this.chk_AlarmPnt1.Text = "Point_1";
            this.chk_AlarmPnt1.UseVisualStyleBackColor = true;
            // 
            // chk_AlarmPnt2Beep
            // 
            this.chk_AlarmPnt2Beep.Location = new System.Drawing.Point(348, 92);
            this.chk_AlarmPnt2Beep.Name = "chk_AlarmPnt2Beep";
            this.chk_AlarmPnt2Beep.Size = new System.Drawing.Size(52, 20);
            this.chk_AlarmPnt2Beep.TabIndex = 3;
            this.chk_AlarmPnt2Beep.Text = "Beep";
            this.chk_AlarmPnt2Beep.UseVisualStyleBackColor = true;
            // 
            // chk_AlarmMinTemp
            // 
            this.chk_AlarmMinTemp.Location = new System.Drawing.Point(12, 44);
            this.chk_AlarmMinTemp.Name = "chk_AlarmMinTemp";
            this.chk_AlarmMinTemp.Size = new System.Drawing.Size(96, 20);
            this.chk_AlarmMinTemp.TabIndex = 3;
            this.chk_AlarmMinTemp.Text = "Min Temp";
            this.chk_AlarmMinTemp.UseVisualStyleBackColor = true;
            // 
            // chk_AlarmPnt1Beep
            // 
            this.chk_AlarmPnt1Beep.Location = new System.Drawing.Point(348, 68);
            this.chk_AlarmPnt1Beep.Name = "chk_AlarmPnt1Beep";
            this.chk_AlarmPnt1Beep.Size = new System.Drawing.Size(52, 20);
            this.chk_AlarmPnt1Beep.TabIndex = 3;
            this.chk_AlarmPnt1Beep.Text = "Beep";
            this.chk_AlarmPnt1Beep.UseVisualStyleBackColor = true;
            // 
            // chk_AlarmMinBeep
            // 
            this.chk_AlarmMinBeep.Location = new System.Drawing.Point(348, 44);
            this.chk_AlarmMinBeep.Name = "chk_AlarmMinBeep";
            this.chk_AlarmMinBeep.Size = new System.Drawing.Size(52, 20);
            this.chk_AlarmMinBeep.TabIndex = 3;
            this.chk_AlarmMinBeep.Text = "Beep";
            this.chk_AlarmMinBeep.UseVisualStyleBackColor = true;
            // 
            // num_AlarmPnt3
            // 
            this.num_AlarmPnt3.DecimalPlaces = 1;
            this.num_AlarmPnt3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_AlarmPnt3.Location = new System.Drawing.Point(112, 116);
            this.num_AlarmPnt3.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_AlarmPnt3.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_AlarmPnt3.Name = "num_AlarmPnt3";
            this.num_AlarmPnt3.Size = new System.Drawing.Size(60, 19);
            this.num_AlarmPnt3.TabIndex = 1;
            // 
            // chk_AlarmMaxBeep
            // 
            this.chk_AlarmMaxBeep.Location = new System.Drawing.Point(348, 20);
            this.chk_AlarmMaxBeep.Name = "chk_AlarmMaxBeep";
            this.chk_AlarmMaxBeep.Size = new System.Drawing.Size(52, 20);
            this.chk_AlarmMaxBeep.TabIndex = 3;
            this.chk_AlarmMaxBeep.Text = "Beep";
            this.chk_AlarmMaxBeep.UseVisualStyleBackColor = true;
            // 
            // num_AlarmPnt2
            // 
            this.num_AlarmPnt2.DecimalPlaces = 1;
            this.num_AlarmPnt2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_AlarmPnt2.Location = new System.Drawing.Point(112, 92);
            this.num_AlarmPnt2.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_AlarmPnt2.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_AlarmPnt2.Name = "num_AlarmPnt2";
            this.num_AlarmPnt2.Size = new System.Drawing.Size(60, 19);
            this.num_AlarmPnt2.TabIndex = 1;
            // 
            // chk_AlarmMaxTemp
            // 
            this.chk_AlarmMaxTemp.Location = new System.Drawing.Point(12, 20);
            this.chk_AlarmMaxTemp.Name = "chk_AlarmMaxTemp";
            this.chk_AlarmMaxTemp.Size = new System.Drawing.Size(96, 20);
            this.chk_AlarmMaxTemp.TabIndex = 3;
            this.chk_AlarmMaxTemp.Text = "Max Temp";
            this.chk_AlarmMaxTemp.UseVisualStyleBackColor = true;
            // 
            // num_AlarmPnt1
            // 
            this.num_AlarmPnt1.DecimalPlaces = 1;
            this.num_AlarmPnt1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_AlarmPnt1.Location = new System.Drawing.Point(112, 68);
            this.num_AlarmPnt1.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_AlarmPnt1.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_AlarmPnt1.Name = "num_AlarmPnt1";
            this.num_AlarmPnt1.Size = new System.Drawing.Size(60, 19);
            this.num_AlarmPnt1.TabIndex = 1;
            // 
            // lbl_AlarmPnt3Unit
            // 
            this.lbl_AlarmPnt3Unit.Location = new System.Drawing.Point(176, 116);
            this.lbl_AlarmPnt3Unit.Name = "lbl_AlarmPnt3Unit";
            this.lbl_AlarmPnt3Unit.Size = new System.Drawing.Size(24, 20);
            this.lbl_AlarmPnt3Unit.TabIndex = 0;
            this.lbl_AlarmPnt3Unit.Text = "℃";
            this.lbl_AlarmPnt3Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_AlarmMinTemp
            // 
            this.num_AlarmMinTemp.DecimalPlaces = 1;
            this.num_AlarmMinTemp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_AlarmMinTemp.Location = new System.Drawing.Point(112, 44);
            this.num_AlarmMinTemp.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_AlarmMinTemp.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_AlarmMinTemp.Name = "num_AlarmMinTemp";
            this.num_AlarmMinTemp.Size = new System.Drawing.Size(60, 19);
            this.num_AlarmMinTemp.TabIndex = 1;
            // 
            // lbl_AlarmPnt2Unit
            // 
            this.lbl_AlarmPnt2Unit.Location = new System.Drawing.Point(176, 92);
            this.lbl_AlarmPnt2Unit.Name = "lbl_AlarmPnt2Unit";
            this.lbl_AlarmPnt2Unit.Size = new System.Drawing.Size(24, 20);
            this.lbl_AlarmPnt2Unit.TabIndex = 0;
            this.lbl_AlarmPnt2Unit.Text = "℃";
            this.lbl_AlarmPnt2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_AlarmMaxTemp
            // 
            this.num_AlarmMaxTemp.DecimalPlaces = 1;
            this.num_AlarmMaxTemp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_AlarmMaxTemp.Location = new System.Drawing.Point(112, 20);
            this.num_AlarmMaxTemp.Maximum = new decimal(new int[] { 626, 0, 0, 0 });
            this.num_AlarmMaxTemp.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num_AlarmMaxTemp.Name = "num_AlarmMaxTemp";
            this.num_AlarmMaxTemp.Size = new System.Drawing.Size(60, 19);
            this.num_AlarmMaxTemp.TabIndex = 1;
            // 
            // lbl_AlarmPnt1Unit
            // 
            this.lbl_AlarmPnt1Unit.Location = new System.Drawing.Point(176, 68);
            this.lbl_AlarmPnt1Unit.Name = "lbl_AlarmPnt1Unit";
            this.lbl_AlarmPnt1Unit.Size = new System.Drawing.Size(24, 20);
            this.lbl_AlarmPnt1Unit.TabIndex = 0;
            this.lbl_AlarmPnt1Unit.Text = "℃";
            this.lbl_AlarmPnt1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_AlarmMinTempUnit
            // 
            this.lbl_AlarmMinTempUnit.Location = new System.Drawing.Point(176, 44);
            this.lbl_AlarmMinTempUnit.Name = "lbl_AlarmMinTempUnit";
            this.lbl_AlarmMinTempUnit.Size = new System.Drawing.Size(24, 20);
            this.lbl_AlarmMinTempUnit.TabIndex = 0;
            this.lbl_AlarmMinTempUnit.Text = "℃";
            this.lbl_AlarmMinTempUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_AlarmMaxTempUnit
            // 
            this.lbl_AlarmMaxTempUnit.Location = new System.Drawing.Point(176, 20);
            this.lbl_AlarmMaxTempUnit.Name = "lbl_AlarmMaxTempUnit";
            this.lbl_AlarmMaxTempUnit.Size = new System.Drawing.Size(24, 20);
            this.lbl_AlarmMaxTempUnit.TabIndex = 0;
            this.lbl_AlarmMaxTempUnit.Text = "℃";
            this.lbl_AlarmMaxTempUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(292, 360);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(60, 28);
            this.btn_Apply.TabIndex = 4;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(360, 360);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 28);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // grp_File
            // 
            this.grp_File.Controls.Add(this.txt_VideoFile);
            this.grp_File.Controls.Add(this.lbl_VideoFile);
            this.grp_File.Controls.Add(this.txt_TempFile);
            this.grp_File.Controls.Add(this.lbl_TempFile);
            this.grp_File.Controls.Add(this.btn_VideoFileRef);
            this.grp_File.Controls.Add(this.txt_SaveDir);
            this.grp_File.Controls.Add(this.btn_TempFileRef);
            this.grp_File.Controls.Add(this.lbl_SaveDir);
            this.grp_File.Controls.Add(this.btn_SaveDirRef);
            this.grp_File.Location = new System.Drawing.Point(12, 252);
            this.grp_File.Name = "grp_File";
            this.grp_File.Size = new System.Drawing.Size(408, 100);
            this.grp_File.TabIndex = 5;
            this.grp_File.TabStop = false;
            this.grp_File.Text = "File";
            // 
            // txt_VideoFile
            // 
            this.txt_VideoFile.Location = new System.Drawing.Point(84, 68);
            this.txt_VideoFile.Name = "txt_VideoFile";
            this.txt_VideoFile.Size = new System.Drawing.Size(264, 19);
            this.txt_VideoFile.TabIndex = 1;
            // 
            // lbl_VideoFile
            // 
            this.lbl_VideoFile.Location = new System.Drawing.Point(12, 68);
            this.lbl_VideoFile.Name = "lbl_VideoFile";
            this.lbl_VideoFile.Size = new System.Drawing.Size(72, 20);
            this.lbl_VideoFile.TabIndex = 0;
            this.lbl_VideoFile.Text = "Video File:";
            this.lbl_VideoFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_TempFile
            // 
            this.txt_TempFile.Location = new System.Drawing.Point(84, 44);
            this.txt_TempFile.Name = "txt_TempFile";
            this.txt_TempFile.Size = new System.Drawing.Size(264, 19);
            this.txt_TempFile.TabIndex = 1;
            // 
            // lbl_TempFile
            // 
            this.lbl_TempFile.Location = new System.Drawing.Point(12, 44);
            this.lbl_TempFile.Name = "lbl_TempFile";
            this.lbl_TempFile.Size = new System.Drawing.Size(72, 20);
            this.lbl_TempFile.TabIndex = 0;
            this.lbl_TempFile.Text = "CSV File:";
            this.lbl_TempFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_VideoFileRef
            // 
            this.btn_VideoFileRef.Location = new System.Drawing.Point(348, 68);
            this.btn_VideoFileRef.Name = "btn_VideoFileRef";
            this.btn_VideoFileRef.Size = new System.Drawing.Size(52, 20);
            this.btn_VideoFileRef.TabIndex = 4;
            this.btn_VideoFileRef.Text = "Ref ...";
            this.btn_VideoFileRef.UseVisualStyleBackColor = true;
            this.btn_VideoFileRef.Click += new System.EventHandler(this.btn_VideoFileRef_Click);
            // 
            // txt_SaveDir
            // 
            this.txt_SaveDir.Location = new System.Drawing.Point(84, 20);
            this.txt_SaveDir.Name = "txt_SaveDir";
            this.txt_SaveDir.Size = new System.Drawing.Size(264, 19);
            this.txt_SaveDir.TabIndex = 1;
            // 
            // btn_TempFileRef
            // 
            this.btn_TempFileRef.Location = new System.Drawing.Point(348, 44);
            this.btn_TempFileRef.Name = "btn_TempFileRef";
            this.btn_TempFileRef.Size = new System.Drawing.Size(52, 20);
            this.btn_TempFileRef.TabIndex = 4;
            this.btn_TempFileRef.Text = "Ref ...";
            this.btn_TempFileRef.UseVisualStyleBackColor = true;
            this.btn_TempFileRef.Click += new System.EventHandler(this.btn_TempFileRef_Click);
            // 
            // lbl_SaveDir
            // 
            this.lbl_SaveDir.Location = new System.Drawing.Point(12, 20);
            this.lbl_SaveDir.Name = "lbl_SaveDir";
            this.lbl_SaveDir.Size = new System.Drawing.Size(72, 20);
            this.lbl_SaveDir.TabIndex = 0;
            this.lbl_SaveDir.Text = "Save Dir:";
            this.lbl_SaveDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_SaveDirRef
            // 
            this.btn_SaveDirRef.Location = new System.Drawing.Point(348, 20);
            this.btn_SaveDirRef.Name = "btn_SaveDirRef";
            this.btn_SaveDirRef.Size = new System.Drawing.Size(52, 20);
            this.btn_SaveDirRef.TabIndex = 4;
            this.btn_SaveDirRef.Text = "Ref ...";
            this.btn_SaveDirRef.UseVisualStyleBackColor = true;
            this.btn_SaveDirRef.Click += new System.EventHandler(this.btn_SaveFolderRef_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 397);
            this.Controls.Add(this.grp_File);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.grp_Alarm);
            this.Controls.Add(this.grp_Trend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetting";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_TrendRangeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TrendRangeMin)).EndInit();
            this.grp_Trend.ResumeLayout(false);
            this.grp_Alarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmPnt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmPnt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmPnt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmMinTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AlarmMaxTemp)).EndInit();
            this.grp_File.ResumeLayout(false);
            this.grp_File.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_TrendMax;
        private System.Windows.Forms.Label lbl_TrendMin;
        private System.Windows.Forms.NumericUpDown num_TrendRangeMax;
        private System.Windows.Forms.NumericUpDown num_TrendRangeMin;
        private System.Windows.Forms.GroupBox grp_Trend;
        private System.Windows.Forms.Label lbl_TrendMinUnit;
        private System.Windows.Forms.Label lbl_TrendMaxUnit;
        private System.Windows.Forms.CheckBox chk_TrendAuto;
        private System.Windows.Forms.GroupBox grp_Alarm;
        private System.Windows.Forms.CheckBox chk_AlarmPnt1;
        private System.Windows.Forms.CheckBox chk_AlarmMinTemp;
        private System.Windows.Forms.CheckBox chk_AlarmMaxTemp;
        private System.Windows.Forms.NumericUpDown num_AlarmPnt1;
        private System.Windows.Forms.NumericUpDown num_AlarmMinTemp;
        private System.Windows.Forms.NumericUpDown num_AlarmMaxTemp;
        private System.Windows.Forms.Label lbl_AlarmPnt1Unit;
        private System.Windows.Forms.Label lbl_AlarmMinTempUnit;
        private System.Windows.Forms.Label lbl_AlarmMaxTempUnit;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ComboBox cmb_AlarmMaxUpLow;
        private System.Windows.Forms.ComboBox cmb_AlarmPnt1UpLow;
        private System.Windows.Forms.ComboBox cmb_AlarmMinUpLow;
        private System.Windows.Forms.ComboBox cmb_AlarmPnt1Hold;
        private System.Windows.Forms.ComboBox cmb_AlarmMinHold;
        private System.Windows.Forms.ComboBox cmb_AlarmMaxHold;
        private System.Windows.Forms.CheckBox chk_AlarmPnt1Beep;
        private System.Windows.Forms.CheckBox chk_AlarmMinBeep;
        private System.Windows.Forms.CheckBox chk_AlarmMaxBeep;
        private System.Windows.Forms.ComboBox cmb_AlarmPnt3UpLow;
        private System.Windows.Forms.ComboBox cmb_AlarmPnt2UpLow;
        private System.Windows.Forms.ComboBox cmb_AlarmPnt3Hold;
        private System.Windows.Forms.ComboBox cmb_AlarmPnt2Hold;
        private System.Windows.Forms.CheckBox chk_AlarmPnt3;
        private System.Windows.Forms.CheckBox chk_AlarmPnt2;
        private System.Windows.Forms.CheckBox chk_AlarmPnt3Beep;
        private System.Windows.Forms.CheckBox chk_AlarmPnt2Beep;
        private System.Windows.Forms.NumericUpDown num_AlarmPnt3;
        private System.Windows.Forms.NumericUpDown num_AlarmPnt2;
        private System.Windows.Forms.Label lbl_AlarmPnt3Unit;
        private System.Windows.Forms.Label lbl_AlarmPnt2Unit;
        private System.Windows.Forms.GroupBox grp_File;
        private System.Windows.Forms.TextBox txt_VideoFile;
        private System.Windows.Forms.Label lbl_VideoFile;
        private System.Windows.Forms.TextBox txt_TempFile;
        private System.Windows.Forms.Label lbl_TempFile;
        private System.Windows.Forms.Button btn_VideoFileRef;
        private System.Windows.Forms.TextBox txt_SaveDir;
        private System.Windows.Forms.Button btn_TempFileRef;
        private System.Windows.Forms.Label lbl_SaveDir;
        private System.Windows.Forms.Button btn_SaveDirRef;
    }
}
