/*
 * Edits the monitor's settings in a modal dialog. The constructor fills m_Settings with defaults,
 * FormSetting_Load copies m_Settings into the controls, and btn_Apply_Click copies the controls
 * back and closes with OK. Whatever m_Settings holds when the form loads is what appears, so
 * values set after construction replace the defaults. The five alarm rows map to AlarmTemp entries
 * 0 to 4: max, min, then points 1 to 3. The Ref buttons only change text boxes, and Cancel leaves
 * m_Settings untouched.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SeekCamMon
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Public, so the opener can fill it before showing the form and read it after OK. The
        /// constructor writes its fields without creating it, so stSettings is a value type. Its
        /// AlarmTemp array is still a reference, so a copy assigned here shares its alarm entries
        /// with the source, and Apply writes into them.
        /// </summary>
        public CGlobal.stSettings m_Settings;

        //=====================================================================
        // Constructor
        //=====================================================================
        public FormSetting()
        {
            InitializeComponent();

            // These defaults apply when the opener sets nothing: unit "C", auto trend range, 0 for
            // both bounds, and an empty save dir, which the pickers below then open in.
            m_Settings.TempUnit = "C";
            m_Settings.TrendRangeAuto = true;
            m_Settings.TrendRangeMax = 0;
            m_Settings.TrendRangeMin = 0;
            m_Settings.DataSaveDir = "";
            m_Settings.TempFileName = "SeekCamMon.csv";
            m_Settings.VideoFileName = "SeekCamMon.avi";

            // There is one entry per alarm row. Load and Apply use indices 0 to 4, so POINT_NUM
            // must be at least 5 or they throw IndexOutOfRangeException. Zero UpLow and Hold
            // select the first combo items, "Over" and "Clear".
            m_Settings.AlarmTemp = new CGlobal.stAlarm[Form1.POINT_NUM];
            for (int ii = 0; ii < Form1.POINT_NUM; ii++)
            {
                m_Settings.AlarmTemp[ii].AlarmEnable = false;
                m_Settings.AlarmTemp[ii].AlarmTemp = 0;
                m_Settings.AlarmTemp[ii].AlarmUpLow = 0;
                m_Settings.AlarmTemp[ii].AlarmHold = 0;
                m_Settings.AlarmTemp[ii].AlarmBeep = false;
            }
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            // Every unit label shows TempUnit as stored, replacing the designer's ℃; with the
            // default it reads "C".
            lbl_TrendMaxUnit.Text =
            lbl_TrendMinUnit.Text =
            lbl_AlarmMaxTempUnit.Text =
            lbl_AlarmMinTempUnit.Text =
            lbl_AlarmPnt1Unit.Text =
            lbl_AlarmPnt2Unit.Text =
            lbl_AlarmPnt3Unit.Text = m_Settings.TempUnit;

            //Trend Graph
            chk_TrendAuto.Checked = m_Settings.TrendRangeAuto;
            // The boxes take -40 to 626, the -40 to 330 °C span in any of the three units
            // (233.15 to 603.15 K, -40 to 626 °F).
            num_TrendRangeMax.Value = Convert.ToDecimal(m_Settings.TrendRangeMax);
            // Setting NumericUpDown.Value outside its Minimum and Maximum throws
            // ArgumentOutOfRangeException, so a stored bound or alarm temperature beyond -40 to
            // 626 stops Load here or at the alarm rows below.
            num_TrendRangeMin.Value = Convert.ToDecimal(m_Settings.TrendRangeMin);

            //Max Temp Alarm
            chk_AlarmMaxTemp.Checked =  m_Settings.AlarmTemp[0].AlarmEnable;
            num_AlarmMaxTemp.Value = Convert.ToDecimal(m_Settings.AlarmTemp[0].AlarmTemp);
            // With these two-item lists, SelectedIndex accepts only -1, 0 or 1. Index 0 is "Over"
            // or "Clear" and 1 is "Under" or "Hold"; any other stored value throws
            // ArgumentOutOfRangeException.
            cmb_AlarmMaxUpLow.SelectedIndex = m_Settings.AlarmTemp[0].AlarmUpLow;
            cmb_AlarmMaxHold.SelectedIndex = m_Settings.AlarmTemp[0].AlarmHold;
            chk_AlarmMaxBeep.Checked = m_Settings.AlarmTemp[0].AlarmBeep;

            //Min Temp Alarm
            chk_AlarmMinTemp.Checked = m_Settings.AlarmTemp[1].AlarmEnable;
            num_AlarmMinTemp.Value = Convert.ToDecimal(m_Settings.AlarmTemp[1].AlarmTemp);
            cmb_AlarmMinUpLow.SelectedIndex = m_Settings.AlarmTemp[1].AlarmUpLow;
            cmb_AlarmMinHold.SelectedIndex = m_Settings.AlarmTemp[1].AlarmHold;
            chk_AlarmMinBeep.Checked = m_Settings.AlarmTemp[1].AlarmBeep;

            //Point1 Temp Alarm
            chk_AlarmPnt1.Checked = m_Settings.AlarmTemp[2].AlarmEnable;
            num_AlarmPnt1.Value = Convert.ToDecimal(m_Settings.AlarmTemp[2].AlarmTemp);
            cmb_AlarmPnt1UpLow.SelectedIndex = m_Settings.AlarmTemp[2].AlarmUpLow;
            cmb_AlarmPnt1Hold.SelectedIndex = m_Settings.AlarmTemp[2].AlarmHold;
            chk_AlarmPnt1Beep.Checked = m_Settings.AlarmTemp[2].AlarmBeep;

            //Point2 Temp Alarm
            chk_AlarmPnt2.Checked = m_Settings.AlarmTemp[3].AlarmEnable;
            num_AlarmPnt2.Value = Convert.ToDecimal(m_Settings.AlarmTemp[3].AlarmTemp);
            cmb_AlarmPnt2UpLow.SelectedIndex = m_Settings.AlarmTemp[3].AlarmUpLow;
            cmb_AlarmPnt2Hold.SelectedIndex = m_Settings.AlarmTemp[3].AlarmHold;
            chk_AlarmPnt2Beep.Checked = m_Settings.AlarmTemp[3].AlarmBeep;

            //Point3 Temp Alarm
            chk_AlarmPnt3.Checked = m_Settings.AlarmTemp[4].AlarmEnable;
            num_AlarmPnt3.Value = Convert.ToDecimal(m_Settings.AlarmTemp[4].AlarmTemp);
            cmb_AlarmPnt3UpLow.SelectedIndex = m_Settings.AlarmTemp[4].AlarmUpLow;
            cmb_AlarmPnt3Hold.SelectedIndex = m_Settings.AlarmTemp[4].AlarmHold;
            chk_AlarmPnt3Beep.Checked = m_Settings.AlarmTemp[4].AlarmBeep;

            //File
            txt_SaveDir.Text = m_Settings.DataSaveDir;
            txt_TempFile.Text = m_Settings.TempFileName;
            txt_VideoFile.Text = m_Settings.VideoFileName;
            // These overwrite the designer captions "Video File:" and "CSV File:".
            lbl_VideoFile.Text = "AVI File";
            lbl_TempFile.Text = "CSV File";
        }

        /// <summary>
        /// Validates first, then copies each control back into m_Settings with the same indices
        /// Load reads, and closes with OK. The check runs before any write, so a rejected click
        /// leaves m_Settings as it was and the dialog open.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            //Min/Max Check
            if((chk_TrendAuto.Checked == false) && (num_TrendRangeMax.Value <= num_TrendRangeMin.Value))
            {
                // Bounds are compared only when auto range is off, and equal values are rejected
                // too: Max 30.0 with Min 30.0 fails because 30.0 <= 30.0, while Max 30.1 passes.
                MessageBox.Show("Trend Range Max must be greater than Trend Range Min");
                return;
            }

            //Trend Graph
            m_Settings.TrendRangeAuto = chk_TrendAuto.Checked;
            m_Settings.TrendRangeMax = decimal.ToDouble(num_TrendRangeMax.Value);
            m_Settings.TrendRangeMin = decimal.ToDouble(num_TrendRangeMin.Value);

            //Max Temp Alarm
            m_Settings.AlarmTemp[0].AlarmEnable = chk_AlarmMaxTemp.Checked;
            m_Settings.AlarmTemp[0].AlarmTemp = decimal.ToDouble(num_AlarmMaxTemp.Value);
            m_Settings.AlarmTemp[0].AlarmUpLow = cmb_AlarmMaxUpLow.SelectedIndex;
            m_Settings.AlarmTemp[0].AlarmHold = cmb_AlarmMaxHold.SelectedIndex;
            m_Settings.AlarmTemp[0].AlarmBeep = chk_AlarmMaxBeep.Checked;

            //Min Temp Alarm
            m_Settings.AlarmTemp[1].AlarmEnable = chk_AlarmMinTemp.Checked;
            m_Settings.AlarmTemp[1].AlarmTemp = decimal.ToDouble(num_AlarmMinTemp.Value);
            m_Settings.AlarmTemp[1].AlarmUpLow = cmb_AlarmMinUpLow.SelectedIndex;
            m_Settings.AlarmTemp[1].AlarmHold = cmb_AlarmMinHold.SelectedIndex;
            m_Settings.AlarmTemp[1].AlarmBeep = chk_AlarmMinBeep.Checked;

            //Point1 Temp Alarm
            m_Settings.AlarmTemp[2].AlarmEnable = chk_AlarmPnt1.Checked;
            m_Settings.AlarmTemp[2].AlarmTemp = decimal.ToDouble(num_AlarmPnt1.Value);
            m_Settings.AlarmTemp[2].AlarmUpLow = cmb_AlarmPnt1UpLow.SelectedIndex;
            m_Settings.AlarmTemp[2].AlarmHold = cmb_AlarmPnt1Hold.SelectedIndex;
            m_Settings.AlarmTemp[2].AlarmBeep = chk_AlarmPnt1Beep.Checked;

            //Point2 Temp Alarm
            m_Settings.AlarmTemp[3].AlarmEnable = chk_AlarmPnt2.Checked;
            m_Settings.AlarmTemp[3].AlarmTemp = decimal.ToDouble(num_AlarmPnt2.Value);
            m_Settings.AlarmTemp[3].AlarmUpLow = cmb_AlarmPnt2UpLow.SelectedIndex;
            m_Settings.AlarmTemp[3].AlarmHold = cmb_AlarmPnt2Hold.SelectedIndex;
            m_Settings.AlarmTemp[3].AlarmBeep = chk_AlarmPnt2Beep.Checked;

            //Point3 Temp Alarm
            m_Settings.AlarmTemp[4].AlarmEnable = chk_AlarmPnt3.Checked;
            m_Settings.AlarmTemp[4].AlarmTemp = decimal.ToDouble(num_AlarmPnt3.Value);
            m_Settings.AlarmTemp[4].AlarmUpLow = cmb_AlarmPnt3UpLow.SelectedIndex;
            m_Settings.AlarmTemp[4].AlarmHold = cmb_AlarmPnt3Hold.SelectedIndex;
            m_Settings.AlarmTemp[4].AlarmBeep = chk_AlarmPnt3Beep.Checked;

            //File
            m_Settings.DataSaveDir = txt_SaveDir.Text;
            m_Settings.TempFileName = txt_TempFile.Text;
            m_Settings.VideoFileName = txt_VideoFile.Text;

            //Go Main Form
            this.DialogResult = DialogResult.OK;
            // Setting DialogResult first makes ShowDialog return OK, which is how the opener can
            // tell Apply from Cancel or the window's close box.
            this.Close();
        }

        /// <summary>
        /// Only Apply writes to m_Settings, so anything changed in the boxes or pickers is dropped
        /// here.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The browser opens at, and names in its description, the last applied DataSaveDir, not
        /// what is typed in txt_SaveDir. Only OK updates the text box, and m_Settings changes only
        /// on Apply.
        /// </summary>
        private void btn_SaveFolderRef_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Select capture image save folder." + Environment.NewLine + "Current :  " + m_Settings.DataSaveDir;
            dlg.RootFolder = System.Environment.SpecialFolder.Desktop;
            dlg.SelectedPath = m_Settings.DataSaveDir;
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txt_SaveDir.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Chooses the CSV name through a save dialog that starts in the applied DataSaveDir.
        /// OverwritePrompt asks for confirmation when an existing file is picked.
        /// </summary>
        private void btn_TempFileRef_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.FileName = "SeekCamMon.csv";
            dlg.InitialDirectory = m_Settings.DataSaveDir;
            dlg.Filter = "CSV File(*.csv)|*.csv|All Files(*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.Title = "Select CSV File";
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            dlg.RestoreDirectory = true;

            // Only the name part is kept, so choosing C:\data\run1.csv stores run1.csv and the
            // folder picked in the dialog is discarded.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //ファイル名の取り出し
                this.txt_TempFile.Text = Path.GetFileName(dlg.FileName);
            }
        }

        /// <summary>
        /// This follows the same flow as the CSV picker, with the AVI filter and default name, and
        /// again keeps only the file name.
        /// </summary>
        private void btn_VideoFileRef_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.FileName = "SeekCamMon.avi";
            dlg.InitialDirectory = m_Settings.DataSaveDir;
            dlg.Filter = "AVI File(*.avi)|*.avi|All Files(*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.Title = "Select AVI File";
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //ファイル名の取り出し
                this.txt_VideoFile.Text = Path.GetFileName(dlg.FileName);
            }
        }
    }
}
