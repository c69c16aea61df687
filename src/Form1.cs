/*
 * Runs the main window of a thermal camera monitor. A background thread pulls frames from the
 * first device that SeekThermal.Enumerate finds. It corrects each frame against calibration frames
 * and turns the corrected raw values into a palette-coloured pixel buffer. The UI thread's Paint
 * handler copies that buffer into a bitmap, enlarges it, draws markers on it and stores the
 * frame's readings in a ring buffer drawn as a trend chart. How a frame is handled depends on its
 * StatusByte: status 4 frames set per-pixel gains, status 1 frames (or one status 3 frame on
 * request) set the offset frame, and the other status 3 frames are displayed. Settings are read
 * from an INI file beside the executable at start-up and written back on close, and a recording
 * writes one CSV line and one video frame per painted frame.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using winusbdotnet.UsbDevices;
using AForge.Imaging;
using AForge.Imaging.Filters;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System.IO;
using System.Diagnostics;
using Point = System.Drawing.Point;

namespace SeekCamMon
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Palette combo entry. Key holds the full PNG path that ComboPal_SelectedIndexChanged
        /// loads, and Value holds the file name without ".png". ToString returns Value because a
        /// ComboBox shows each item's ToString text.
        /// </summary>
        private class ComboItem
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public ComboItem(string key, string value)
            {
                this.Key = key;
                this.Value = value;
            }
            public override string ToString()
            {
                return Value;
            }
        }

        /// <summary>
        /// Private window message that the capture thread posts to this form. WM_USER is the
        /// Windows base for application-defined messages. WP_THREAD_EXT_CAL in wParam tells WndProc
        /// that an external calibration frame has been taken.
        /// </summary>
        public const uint WM_USER = 0x00000400;
        public const uint WM_THREAD_MSG = WM_USER + 1;
        public const uint WP_THREAD_EXT_CAL = 1;

        /// <summary>
        /// Sensor geometry: 208×156 for one device type and 320×240 when the device's ProductID is
        /// 17. The constructor copies one of the two sets into the m_Img* fields. Cropping removes
        /// two columns and no rows. The 412×312 window is exactly twice 206×156, so both scale
        /// factors are 2.0 for the smaller sensor; for 318×240 they are about 1.296 and 1.3.
        /// </summary>
        public const Int32 IMG_WIDTH = 208;
        public const Int32 IMG_HEIGHT = 156;
        public const Int32 PRO_IMG_WIDTH = 320;
        public const Int32 PRO_IMG_HEIGHT = 240;
        public const Int32 IMG_PIX_SIZE = IMG_WIDTH * IMG_HEIGHT;
        public const Int32 PRO_IMG_PIX_SIZE = PRO_IMG_WIDTH * PRO_IMG_HEIGHT;
        public const Int32 IMG_CROPPED_WIDTH = 206;
        public const Int32 IMG_CROPPED_HEIGHT = 156;
        public const Int32 PRO_IMG_CROPPED_WIDTH = 318;
        public const Int32 PRO_IMG_CROPPED_HEIGHT = 240;
        public const Int32 IMG_WND_WIDTH = 412;
        public const Int32 IMG_WND_HEIGHT = 312;

        /// <summary>
        /// The five tracked values use the same index order everywhere: 0 Max, 1 Min, 2 to 4 the
        /// three user points. This holds for gValName, m_valPen, m_valBrush, the rows of
        /// m_PntValArr, m_bAlarmStat and the alarm settings. PNT_VAL_NUM gives one trend sample per
        /// pixel column of the 412-wide plot.
        /// </summary>
        public const Int32 POINT_NUM = 5;
        public const Int32 PNT_VAL_NUM = IMG_WND_WIDTH;


        /// <summary>
        /// Celsius span shown on the labels beside the range sliders. The unit handlers convert it
        /// to the current unit for display only.
        /// </summary>
        public const Double TEMP_RANGE_MAX = 330.0;
        public const Double TEMP_RANGE_MIN = -40.0;

        /// <summary>
        /// Shared between the capture thread and the UI. thermal stays null when no device was
        /// found, and that also keeps the thread loop from running. currentFrame is the frame being
        /// processed. Paint draws only once lastUsableFrame is no longer null.
        /// </summary>
        SeekThermal thermal = null;
        System.Threading.Thread thermalThread = null;
        ManualResetEvent m_pauseEvent;
        ThermalFrame currentFrame = null;
        ThermalFrame lastUsableFrame = null;
        /// <summary>
        /// Histogram results from GetHistogram, in raw counts. gModePeakIx is the raw value of the
        /// peak bin, and gModeLeft and gModeRight bound the range mapped onto the palette. The
        /// Manual pair holds the slider choice. In auto range GetHistogram copies the automatic
        /// edges into that pair, so switching to manual starts from the last automatic range.
        /// </summary>
        ushort gModePeakIx = 0, gModePeakCnt = 0, gModeLeft = 0, gModeRight = 0;
        ushort gModeLeftManual = 0, gModeRightManual = 0;
        ushort avgID4 = 0, maxTempRaw = 0;
        int gTurnAngle = 0;
        /// <summary>
        /// GetHistogram replaces this array with its 2100-bin histogram, scaled so the peak bin
        /// reads 100.
        /// </summary>
        private ushort[] gMode = new ushort[1000];

        /// <summary>
        /// Palette lookup with 1001 RGB rows, filled from the chosen PNG. FillImgBuffer's palette
        /// index runs from 0 to 1000 inclusive, which needs 1001 rows.
        /// </summary>
        private ushort[,] palleteArr = new ushort[1001, 3];
        /// <summary>
        /// Per-frame readings that FillImgBuffer sets, in the current unit: the hottest and coldest
        /// pixel with their sensor positions, and the value at each user point. A gPoint entry of
        /// (-1, -1) means that point is unset. m_DragPntIdx is -1 unless a point is being dragged.
        /// </summary>
        private double gfMaxTempVal = -9999.9;
        private double gfMinTempVal = +9999.9;
        private double[] gfPntTempVal = new double[3];
        private Point gMaxPnt = new Point(-1, -1);
        private Point gMinPnt = new Point(-1, -1);
        private Point[] gPoint = { new Point(-1, -1), new Point(-1, -1), new Point(-1, -1) };
        private int m_DragPntIdx = -1;

        /// <summary>
        /// Geometry that depends on the device, set in the constructor. The m_MinPos and m_MaxPos
        /// bounds are exclusive. They limit the min/max search in FillImgBuffer and decide which
        /// point coordinates LoadIniFile accepts.
        /// </summary>
        private int m_ImgWidth;
        private int m_ImgHeight;
        private int m_ImgCropW;
        private int m_ImgCropH;
        private int m_ImgPixSize;
        private int m_MinPosX;
        private int m_MinPosY;
        private int m_MaxPosX;
        private int m_MaxPosY;
        private double m_fImgScaleW;
        private double m_fImgScaleH;
        /// <summary>
        /// Calibration and frame arrays. arrID4 feeds gainCalArr, arrID1 is the offset frame
        /// subtracted from each image frame, and arrID3 is the image frame being corrected. Flags
        /// in badPixelArr are only ever set, never cleared, so a pixel once flagged stays bad for
        /// the rest of the run.
        /// </summary>
        private ushort[] arrID4;
        private ushort[] arrID1;
        private ushort[] arrID3;
        private bool[] badPixelArr;
        private double[] gainCalArr;

        /// <summary>
        /// Sentinels. Each reading starts at the opposite limit so that any real value replaces it.
        /// The trend range fields start inverted, with the maximum at the low limit and the minimum
        /// at the high limit, so Draw_Trend sees the range as unset and recomputes its axis.
        /// </summary>
        public const double fMIN_TEMP_LIMIT = -9999.9;
        public const double fMAX_TEMP_LIMIT = +9999.9;
        public const int MIN_TREND_LIMIT = -9999;
        public const int MAX_TREND_LIMIT = +9999;
        public const int TREND_Y_MIN = -999;
        public const int TREND_Y_MAX = +999;

        /// <summary>
        /// Exclusive bounds for the smaller sensor: x from 1 to 205 and y from 1 to 153. For the
        /// larger sensor: x from 1 to 317 and y from 1 to 237.
        /// </summary>
        public const int MIN_POS_X = 0;
        public const int MIN_POS_Y = 0;
        public const int MAX_POS_X = 206;
        public const int MAX_POS_Y = 154;
        public const int PRO_MIN_POS_X = 0;
        public const int PRO_MIN_POS_Y = 0;
        public const int PRO_MAX_POS_X = 318;
        public const int PRO_MAX_POS_Y = 238;


        /// <summary>
        /// Set in Form1_Load. While it is zero the capture thread posts nothing, so no message is
        /// posted before the form has a handle.
        /// </summary>
        IntPtr m_hWnd;

        /// <summary>
        /// Flags written by UI handlers and read by the capture thread or by Paint.
        /// grabExternalReference asks for the next status 3 frame to become the offset frame. After
        /// that, usignExternalCal stops status 1 frames from replacing it. saveImage is a one-time
        /// request that Paint clears.
        /// </summary>
        bool m_isRunning = true;
        bool stopThread = false;
        bool autoRange = true;
        bool grabExternalReference = false, usignExternalCal = false;
        bool saveImage = false;
        bool showMinVal = false;
        bool showMaxVal = false;
        bool dynSliders = false;
        bool SharpenImage = false;

        /// <summary>
        /// Held by Frame3stuff while it rewrites the frame's buffers and readings, and by Paint
        /// while it reads them.
        /// </summary>
        private readonly object m_FrameLock = new object();
        /// <summary>
        /// Drawing chain used by Paint. bitmap receives imgBuffer at sensor size. cropFilter cuts
        /// it to the cropped size from the top-left corner. bilinearResize then enlarges that into
        /// bigBitmap at 412×312.
        /// </summary>
        private Bitmap bitmap;
        private Bitmap croppedBitmap;
        private AForge.Imaging.Filters.Crop cropFilter;
        private BitmapData bitmap_data;
        private CIniFile m_IniFile;

        private string m_sModuleDir;
        private string sIniFileName;
        private string sAppName;
        private string sProgVer;
        /// <summary>
        /// Index of the palette in the combo box. It is loaded from the INI file, updated on each
        /// selection and saved on close.
        /// </summary>
        int nPaletteIndex;

        Bitmap bigBitmap = new Bitmap(IMG_WND_WIDTH, IMG_WND_HEIGHT, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        AForge.Imaging.Filters.ResizeBilinear bilinearResize = new AForge.Imaging.Filters.ResizeBilinear(IMG_WND_WIDTH, IMG_WND_HEIGHT);
        AForge.Imaging.Filters.Sharpen sfilter = new AForge.Imaging.Filters.Sharpen();

        /// <summary>
        /// Holds three bytes per sensor pixel in B, G, R order, which is the memory order of
        /// Format24bppRgb.
        /// </summary>
        private byte[] imgBuffer;
        private Bitmap m_TrendBmp;

        /// <summary>
        /// Recording state. m_RecFrameCount is the frame limit taken when recording starts, where 0
        /// means no limit. m_FrameCount counts the frames written so far.
        /// </summary>
        private VideoWriter m_AviFile;
        private bool m_isRecording;
        private bool m_bAviFileOpen;
        private StreamWriter m_CsvFile;
        private bool m_bCsvFileOpen;
        private int m_RecFrameCount;
        private int m_FrameCount;
        /// <summary>
        /// Trend ring buffer with one row per tracked value and one column per sample. m_PntValIdx
        /// is the next column to write, and m_PntValNum counts the valid samples up to 412. Once
        /// the buffer is full, m_PntValIdx also points at the oldest sample.
        /// </summary>
        private double[,] m_PntValArr = new double[POINT_NUM, PNT_VAL_NUM];
        private int m_PntValNum;
        private int m_PntValIdx;
        private double m_RangeMax = fMIN_TEMP_LIMIT;
        private double m_RangeMin = fMAX_TEMP_LIMIT;
        private int m_TrendMax = MIN_TREND_LIMIT;
        private int m_TrendMin = MAX_TREND_LIMIT;
        /// <summary>
        /// m_TrendMax and m_TrendMin bound the chart's vertical axis in whole degrees, and
        /// m_TrendSize is their inclusive span. m_MaxY and m_MinY are the pixel rows of the range
        /// grid lines. The X fields are text column offsets measured in Form1_Load.
        /// </summary>
        private int m_TrendSize;
        private int m_TrendHeight;
        private int m_TrendStrH;
        private int m_MaxY = TREND_Y_MIN;
        private int m_MinY = TREND_Y_MAX;
        private int m_TrendNameX;
        private int m_TrendValX;
        private int m_TrendPosX;
        /// <summary>
        /// Alarm state per tracked value. m_bAlarmEnable is the master switch toggled by the alarm
        /// button. m_bAlarmBeep is the beep request that Paint sets, and m_bPlayBeep is the on/off
        /// phase that Timer1_Tick alternates.
        /// </summary>
        private bool[] m_bAlarmStat = new bool[POINT_NUM];
        private bool m_bAlarmEnable = true;
        private bool m_bAlarmBeep = false;
        private bool m_bPlayBeep = false;

        private string[] gValName = { "Max", "Min", "Point1", "Point2", "Point3" };
        private Pen m_gridPen = new Pen(Color.Gray);
        private Pen[] m_valPen = new Pen[]{new Pen(Color.Red),new Pen(Color.Blue),new Pen(Color.Orange),
                                            new Pen(Color.Green),new Pen(Color.Cyan)};
        private SolidBrush[] m_valBrush = new SolidBrush[]{new SolidBrush(Color.Red),new SolidBrush(Color.Blue),new SolidBrush(Color.Orange),
                                                            new SolidBrush(Color.Green),new SolidBrush(Color.Cyan)};
        private SolidBrush m_AlarmBrush = new SolidBrush(Color.Red);
        private SolidBrush m_AlarmValBrush = new SolidBrush(Color.White);
        private Font m_TrendFnt = new Font("MS Gothic", 9);
        private Font m_PntFnt = new Font("Arial", 9);
        private Pen m_PointPen = new Pen(Color.White);
        private Pen m_ShadowPen = new Pen(Color.Black);
        /// <summary>
        /// Current settings. Its temperatures, the alarm thresholds and the manual trend range, are
        /// stored in the unit named by TempUnit.
        /// </summary>
        private CGlobal.stSettings m_Settings;

        /// <summary>
        /// Win32 PostMessage queues a message for the window and returns at once. This lets the
        /// capture thread hand work to the UI thread without waiting.
        /// </summary>
        [DllImport("User32.dll")]

        public static extern int PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]

        protected override void WndProc(ref Message m)
        {
            // Handles the capture thread's notice that an external calibration frame was taken by
            // moving the menu check marks on the UI thread. Every message, this one included, is
            // still passed to base.WndProc.
            if (m.Msg == WM_THREAD_MSG)
            {
                if (m.WParam == (IntPtr)WP_THREAD_EXT_CAL)
                {
                    MenuItemEXTCal.Checked = true;
                    MenuItemINTCal.Checked = false;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Defaults for every setting. They are applied before LoadIniFile, so any key that is
        /// missing or cannot be parsed keeps these values. All five alarms start disabled with a
        /// threshold of 0, set to fire above it, without hold and without beep.
        /// </summary>
        private void InitData(string sModuleDir)
        {
            m_hWnd = IntPtr.Zero;
            m_Settings.TempUnit = "C";
            m_Settings.TrendRangeAuto = true;
            m_Settings.TrendRangeMax = 0;
            m_Settings.TrendRangeMin = 0;
            m_Settings.AlarmTemp = new CGlobal.stAlarm[POINT_NUM];
            for (int i = 0; i < POINT_NUM; ++i)
            {
                m_Settings.AlarmTemp[i].AlarmEnable = false;
                m_Settings.AlarmTemp[i].AlarmTemp = 0.0;
                m_Settings.AlarmTemp[i].AlarmUpLow = 0;
                m_Settings.AlarmTemp[i].AlarmHold = 0;
                m_Settings.AlarmTemp[i].AlarmBeep = false;
            }
            m_Settings.DataSaveDir = Path.Combine(sModuleDir, "export");
            m_Settings.TempFileName = "SeekCamMon.csv";
            m_Settings.VideoFileName = "SeekCamMon.avi";
            m_Settings.SaveTempFile = false;
            m_Settings.SaveVideoFile = false;
            m_Settings.SaveRecCount = 0;
        }

        public Form1()
        {
            InitializeComponent();
            string sPropName;
            string sNumber = "";

            // Builds the version text from the product version. A build part above zero becomes a
            // letter, 1 as A and 2 as B, so major 1, minor 2 and build 3 read "1.02C".
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (fileVersionInfo.ProductBuildPart > 0)
            {
                int n = Convert.ToInt32('A') + (fileVersionInfo.ProductBuildPart - 1);
                sNumber += Convert.ToChar(n).ToString();
            }
            sProgVer = fileVersionInfo.ProductMajorPart.ToString("0") + "." + fileVersionInfo.ProductMinorPart.ToString("00") + sNumber;
            sAppName = System.Windows.Forms.Application.ProductName;
            sPropName = System.Windows.Forms.Application.ExecutablePath;
            m_sModuleDir = System.IO.Path.GetDirectoryName(sPropName);
            // The INI file sits beside the executable with the extension changed, so App.exe uses
            // App.ini.
            sIniFileName = System.IO.Path.ChangeExtension(sPropName, null) + ".ini";
            m_IniFile = new CIniFile(sIniFileName);
            InitData(m_sModuleDir);
            // Created in the signalled state, so the capture thread runs until the Stop Capture
            // button resets it.
            m_pauseEvent = new ManualResetEvent(true);

            var devices = SeekThermal.Enumerate();
            var device = devices.FirstOrDefault();
            // Without a device the constructor stops here: no capture thread is started, no frame
            // buffers are allocated and the INI file is neither read nor written. lastUsableFrame
            // stays null, so Paint draws nothing.
            if (device == null)
            {
                System.Windows.Forms.MessageBox.Show("No Seek Thermal devices found.");
                return;
            }

            thermal = new SeekThermal(device); // first seek device found
            // A ProductID of 17 selects the 320×240 geometry, and any other device uses 208×156.
            // All later buffers, bounds and scale factors come from this choice.
            if (device.ProductID == 17)
            {
                m_ImgWidth = PRO_IMG_WIDTH;
                m_ImgHeight = PRO_IMG_HEIGHT;
                m_ImgCropW = PRO_IMG_CROPPED_WIDTH;
                m_ImgCropH = PRO_IMG_CROPPED_HEIGHT;
                m_MinPosX = PRO_MIN_POS_X;
                m_MinPosY = PRO_MIN_POS_Y;
                m_MaxPosX = PRO_MAX_POS_X;
                m_MaxPosY = PRO_MAX_POS_Y;
            }
            else
            {
                m_ImgWidth = IMG_WIDTH;
                m_ImgHeight = IMG_HEIGHT;
                m_ImgCropW = IMG_CROPPED_WIDTH;
                m_ImgCropH = IMG_CROPPED_HEIGHT;
                m_MinPosX = MIN_POS_X;
                m_MinPosY = MIN_POS_Y;
                m_MaxPosX = MAX_POS_X;
                m_MaxPosY = MAX_POS_Y;
            }
            m_ImgPixSize = m_ImgWidth * m_ImgHeight;
            // Scale from cropped sensor pixels to window pixels. The mouse handlers divide by it
            // and Paint multiplies by it. With a scale of 2.0, a click at window x 100 becomes
            // sensor x 50, and sensor x 50 is drawn at window x 100.
            m_fImgScaleW = (double)IMG_WND_WIDTH / m_ImgCropW;
            m_fImgScaleH = (double)IMG_WND_HEIGHT / m_ImgCropH;

            // Allocated once at sensor size. The frame handlers later point arrID4, arrID1 and
            // arrID3 at each frame's RawDataU16 array.
            arrID4 = new ushort[m_ImgPixSize];
            arrID1 = new ushort[m_ImgPixSize];
            arrID3 = new ushort[m_ImgPixSize];
            badPixelArr = new bool[m_ImgPixSize];
            imgBuffer = new byte[m_ImgPixSize * 3];
            gainCalArr = new double[m_ImgPixSize];

            bitmap = new Bitmap(m_ImgWidth, m_ImgHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            croppedBitmap = new Bitmap(m_ImgCropW, m_ImgCropH, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // The crop keeps the top-left m_ImgCropW×m_ImgCropH area. That drops the sensor's two
            // rightmost columns and keeps every row.
            cropFilter = new AForge.Imaging.Filters.Crop(new Rectangle(0, 0, m_ImgCropW, m_ImgCropH));

            // Called only after the geometry is set, because point coordinates from the file are
            // checked against m_MinPos and m_MaxPos.
            LoadIniFile();

            try
            {
                // ディレクトリがなければ作成する
                Directory.CreateDirectory(m_Settings.DataSaveDir);
            }
            catch
            {
                // フォルダが作成出来ないときはexportとする
                m_Settings.DataSaveDir = Path.Combine(m_sModuleDir, "export");
                Directory.CreateDirectory(m_Settings.DataSaveDir);
            }
            
            thermalThread = new System.Threading.Thread(ThermalThreadProc);
            // Close thread when application shuts down
            thermalThread.IsBackground = true;
            thermalThread.Start();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Every PNG in the "palette" folder under the current working directory becomes a
            // combo item, in the order GetFiles returns them. The folder must exist, because
            // GetFiles throws on a missing folder.
            foreach (FileInfo file in new DirectoryInfo(Path.Combine(Directory.GetCurrentDirectory(), "palette")).GetFiles("*.png"))
            {
                CombpPal.Items.Add(new ComboItem(file.FullName, file.Name.Replace(".png", "") ));
            }

            this.Text = sAppName + " Ver." + sProgVer;

            // The saved palette index is used when it is in range; otherwise index 1 is selected
            // and stored. Setting SelectedIndex raises SelectedIndexChanged, which loads that
            // palette into palleteArr and the colour bar.
            if (0 <= nPaletteIndex && nPaletteIndex < CombpPal.Items.Count)
            {
                CombpPal.SelectedIndex = nPaletteIndex;
            }
            else
            {
                CombpPal.SelectedIndex = 1;
                nPaletteIndex = CombpPal.SelectedIndex;
            }
            // From here on the capture thread may post WM_THREAD_MSG.
            m_hWnd = this.Handle;

            MenuItemMinTemp.Checked = showMinVal;
            MenuItemMaxTemp.Checked = showMaxVal;
            MenuItemSharpnessFilter.Checked = SharpenImage;
            MenuItemAutoRange.Checked = autoRange;
            // Relative sliders are offered only in manual range, and auto range also turns them
            // off.
            if (autoRange)
            {
                dynSliders = false;
                MenuItemRelativeSlider.Visible = false;
            }
            else
            {
                MenuItemRelativeSlider.Visible = true;
            }
            MenuItemRelativeSlider.Checked = dynSliders;

            // Menu check marks and range labels follow the loaded unit. Any unit other than C or F
            // is shown as K.
            switch (m_Settings.TempUnit)
            {
                case "C":
                    MenuItemUnitK.Checked = false;
                    MenuItemUnitF.Checked = false;
                    MenuItemUnitC.Checked = true;
                    lbl_RangeMax.Text = string.Format("{0,6:0.0}", TEMP_RANGE_MAX);
                    lbl_RangeMin.Text = string.Format("{0,6:0.0}", TEMP_RANGE_MIN);
                    break;
                case "F":
                    MenuItemUnitK.Checked = false;
                    MenuItemUnitC.Checked = false;
                    MenuItemUnitF.Checked = true;
                    lbl_RangeMax.Text = string.Format("{0,6:0.0}", CtoF(TEMP_RANGE_MAX));
                    lbl_RangeMin.Text = string.Format("{0,6:0.0}", CtoF(TEMP_RANGE_MIN));
                    break;
                default:
                    MenuItemUnitC.Checked = false;
                    MenuItemUnitF.Checked = false;
                    MenuItemUnitK.Checked = true;
                    lbl_RangeMax.Text = string.Format("{0,6:0.0}", CtoK(TEMP_RANGE_MAX));
                    lbl_RangeMin.Text = string.Format("{0,6:0.0}", CtoK(TEMP_RANGE_MIN));
                    break;
            }
            lblUnit.Text = "°" + m_Settings.TempUnit;

            MenuItemEXTCal.Checked = false;
            MenuItemINTCal.Checked = true;

            // Measures the trend font once to lay out the chart. The plot height leaves one text
            // line plus 2 pixels at the bottom for the x-axis labels. To the right of the
            // 412-pixel plot, the text columns are name, value and position, each placed after the
            // widths measured here.
            m_TrendBmp = new Bitmap(pictTrend.Width, pictTrend.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_PointPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            m_ShadowPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            m_gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Graphics graph = Graphics.FromImage(m_TrendBmp);
            string sWidthStr = String.Format(" {0,6:F1} ", 0.0);
            SizeF size = graph.MeasureString(sWidthStr, m_TrendFnt);
            int nValStrW = (int)(size.Width);
            m_TrendStrH = (int)(size.Height);
            m_TrendNameX = nValStrW;
            m_TrendHeight = m_TrendBmp.Height - (int)(size.Height + 2);
            int nNameStrW = 0;
            // Only the first three names are measured; Point2 and Point3 are as long as Point1.
            for (int i = 0; i < 3; ++i)
            {
                size = graph.MeasureString(gValName[i], m_TrendFnt);
                if ((int)(size.Width) > nNameStrW)
                {
                    nNameStrW = (int)size.Width;
                }
            }
            m_TrendValX = m_TrendNameX + nNameStrW;
            m_TrendPosX = m_TrendValX + nValStrW + 1;

            // The record options start from the loaded settings, and Form1_FormClosing copies
            // their state back.
            chk_CsvFile.Text = "CSV File";
            chk_AviFile.Text = "AVI File";
            chk_CsvFile.Checked = m_Settings.SaveTempFile;
            chk_AviFile.Checked = m_Settings.SaveVideoFile;
            num_RecFrameCount.Value = m_Settings.SaveRecCount;
            lbl_FrameCount.Text = "";
            BtnStopAlarm.Text = "Stop Alarm";

            // The timer only drives the alarm beep, ticking every 100 ms.
            timer1.Interval = 100;
            timer1.Start();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the record options from the controls into m_Settings so SaveIniFile stores
            // them. Without a camera LoadIniFile never ran, so the saved settings are left as they
            // are.
            m_Settings.SaveTempFile = chk_CsvFile.Checked;
            m_Settings.SaveVideoFile = chk_AviFile.Checked;
            m_Settings.SaveRecCount = decimal.ToInt32(num_RecFrameCount.Value);
            if (thermal != null)
            {
                SaveIniFile();
            }
            // Stops a recording still running, so its files are completed.
            if (m_isRecording)
            {
                BtnRecord_Click(sender, e);
            }

            // The paused thread is released so it can reach the stopThread check. Join waits at
            // most 500 ms, and because it is a background thread it cannot keep the process alive.
            stopThread = true;
            if (thermal != null)
            {
                // resume thread if paused
                m_pauseEvent.Set();
                thermalThread.Join(500);
                thermal.Deinit();
            }
            // m_TrendBmp is created in Form1_Load, which runs with or without a camera, so it
            // exists here.
            m_TrendBmp.Dispose();

            m_gridPen.Dispose();
            m_valPen[0].Dispose();
            m_valPen[1].Dispose();
            m_valPen[2].Dispose();
            m_valBrush[0].Dispose();
            m_valBrush[1].Dispose();
            m_valBrush[2].Dispose();
            m_TrendFnt.Dispose();
            m_PntFnt.Dispose();
            m_PointPen.Dispose();
            m_ShadowPen.Dispose();
        }

        private void BtnStartStop_Click(object sender, EventArgs e)
        {
            // Pausing resets m_pauseEvent, so the capture thread blocks at WaitOne before it reads
            // the next frame. Resuming clears the trend history and marks the trend range unset.
            // The chart then restarts, and Draw_Trend recomputes its axis from the first new
            // frame.
            if (m_isRunning == true)
            {
                m_pauseEvent.Reset();
                BtnStartStop.Text = "Start Capture";
            }
            else
            {
                m_TrendMax = MIN_TREND_LIMIT;
                m_TrendMin = MAX_TREND_LIMIT;
                m_RangeMax = fMIN_TEMP_LIMIT;
                m_RangeMin = fMAX_TEMP_LIMIT;
                m_PntValNum = 0;
                m_PntValIdx = 0;
                m_MaxY = TREND_Y_MIN;
                m_MinY = TREND_Y_MAX;

                m_pauseEvent.Set();
                BtnStartStop.Text = "Stop Capture";
            }

            m_isRunning = !m_isRunning;
        }

        private void BtnSaveImage_Click(object sender, EventArgs e)
        {
            // Only a request: the next Paint that draws a frame saves bigBitmap with its markers
            // and clears the flag.
            saveImage = true;
        }

        private void TrackRangeMax_Scroll(object sender, EventArgs e)
        {
            // In manual range the upper slider must stay more than 10 raw counts above the lower
            // one; 10 counts is 0.25 K by RawToK. Otherwise it is pushed back to exactly 10 above
            // and gModeRightManual is left unchanged. For example, with the lower slider at 7000,
            // dragging the upper one to 7005 sets it to 7010. In auto range Paint overwrites the
            // sliders.
            if (!autoRange)
            {
                if (TrackRangeMax.Value > (TrackRangeMin.Value + 10))
                {
                    gModeRightManual = (ushort)TrackRangeMax.Value;
                }
                else
                {
                    TrackRangeMax.Value = TrackRangeMin.Value + 10;
                }
            }
        }

        private void TrackRangeMin_Scroll(object sender, EventArgs e)
        {
            // Mirror of TrackRangeMax_Scroll: the lower slider must stay more than 10 counts below
            // the upper one, or it is pushed back to exactly 10 below without changing
            // gModeLeftManual.
            if (!autoRange)
            {
                if (TrackRangeMin.Value < (TrackRangeMax.Value - 10))
                {
                    gModeLeftManual = (ushort)TrackRangeMin.Value;
                }
                else
                {
                    TrackRangeMin.Value = TrackRangeMax.Value - 10;
                }
            }
        }

        /// <summary>
        /// With relative sliders on, each slider's range becomes a window around the current pair,
        /// clamped to 4000..20000. The lower slider spans min − diff to min + 2·diff, and the upper
        /// spans max − 2·diff to max + diff. For example, min 7000 and max 8000 (diff 1000) give
        /// both sliders 6000..9000. Otherwise both sliders return to the full 4000..20000 span.
        /// </summary>
        private void DynSlidres_Changed()
        {
            int nMin = TrackRangeMin.Value;
            int nMax = TrackRangeMax.Value;
            int nDiff = nMax - nMin;

            if (dynSliders)
            {
                MenuItemRelativeSlider.Checked = true;
                if ((nMin - nDiff) > 4000)
                {
                    TrackRangeMin.Minimum = nMin - nDiff;
                }
                else
                {
                    TrackRangeMin.Minimum = 4000;
                }


                if ((nMin + (nDiff * 2)) < 20000)
                {
                    TrackRangeMin.Maximum = nMin + (nDiff * 2);
                }
                else
                {
                    TrackRangeMin.Maximum = 20000;
                }

                if ((nMax - (nDiff * 2)) > 4000)
                {
                    TrackRangeMax.Minimum = nMax - (nDiff * 2);
                }
                else
                {
                    TrackRangeMax.Minimum = 4000;
                }

                if ((nMax + nDiff) < 20000)
                {
                    TrackRangeMax.Maximum = nMax + nDiff;
                }
                else
                {
                    TrackRangeMax.Maximum = 20000;
                }
            }
            else
            {
                MenuItemRelativeSlider.Checked = false;
                TrackRangeMax.Minimum = 4000;
                TrackRangeMin.Minimum = 4000;
                TrackRangeMax.Maximum = 20000;
                TrackRangeMin.Maximum = 20000;
            }
        }

        private void ComboPal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ushort i;

            // Reads the first 1001 pixels of row 0 as the palette, with index 0 for the cold end.
            // The PNG must be at least 1001 pixels wide, because GetPixel throws outside the
            // image.
            Bitmap bmp = new Bitmap(((ComboItem)CombpPal.SelectedItem).Key);
            for (i = 0; i < 1001; ++i)
            {
                Color c = bmp.GetPixel(i, 0);
                palleteArr[i, 0] = c.R;
                palleteArr[i, 1] = c.G;
                palleteArr[i, 2] = c.B;
            }
            // Rotating 270° clockwise turns row 0 into a vertical strip with index 0 at the
            // bottom. The colour bar then runs from the low end beside lblMinTemp up to the high
            // end beside lblMaxTemp.
            bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            // Releases the previous palette's bitmap and its PNG file.
            if (pictColorBar.Image != null)
            {
                pictColorBar.Image.Dispose();
            }
            pictColorBar.Image = bmp;
            nPaletteIndex = CombpPal.SelectedIndex;
        }

        private void PictImage_MouseClick(object sender, MouseEventArgs e)
        {
            int i, n;
            // Converts window coordinates to sensor coordinates, truncated. At a scale of 2.0,
            // window (101, 51) becomes (50, 25).
            int nX = (int)(e.X / m_fImgScaleW);
            int nY = (int)(e.Y / m_fImgScaleH);

            if (e.Button == MouseButtons.Left)
            {
                // A click within ±2 sensor pixels of any set point adds none, since dragging is
                // handled by MouseDown/Up. Otherwise the first free slot takes the point, and
                // with all three slots set the click is ignored.
                bool bNear = false;
                for (i = 0; i < 3; ++i)
                {
                    if (gPoint[i].X >= 0 && gPoint[i].Y >= 0)
                    {
                        Point p;
                        // Stored points are in sensor orientation. With the image turned 180°,
                        // each one is turned the same way before it is compared with the click.
                        if (gTurnAngle > 0)
                        {
                            p = RotatePoint(gPoint[i], m_ImgCropW, m_ImgCropH, gTurnAngle);
                        }
                        else
                        {
                            p = gPoint[i];
                        }
                        if (((p.X - 2) <= nX && nX <= (p.X + 2)) && ((p.Y - 2) <= nY && nY <= (p.Y + 2)))
                        {
                            bNear = true;
                            break;
                        }
                    }
                }
                for (i = 0; i < 3 && !bNear; ++i)
                {
                    if (gPoint[i].X < 0 && gPoint[i].Y < 0)
                    {
                        gPoint[i].X = nX;
                        gPoint[i].Y = nY;
                        // The click is in displayed orientation, so it is turned back before it is
                        // stored. A 180° turn is its own inverse, so RotatePoint works in both
                        // directions.
                        if (gTurnAngle > 0)
                        {
                            gPoint[i] = RotatePoint(gPoint[i], m_ImgCropW, m_ImgCropH, gTurnAngle);
                        }
                        break;
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                for (i = 0; i < 3; ++i)
                {
                    if (gPoint[i].X >= 0 && gPoint[i].Y >= 0)
                    {
                        Point p;
                        if (gTurnAngle > 0)
                        {
                            p = RotatePoint(gPoint[i], m_ImgCropW, m_ImgCropH, gTurnAngle);
                        }
                        else
                        {
                            p = gPoint[i];
                        }
                        if (((p.X - 2) <= nX && nX <= (p.X + 2)) && ((p.Y - 2) <= nY && nY <= (p.Y + 2)))
                        {
                            // Unsetting a point also fills its trend row with the low sentinel. If
                            // the slot is reused, Draw_TrendLine then skips the old samples as
                            // leading gaps.
                            gPoint[i].X = -1;
                            gPoint[i].Y = -1;
                            for (n = 0; n < PNT_VAL_NUM; ++n)
                            {
                                m_PntValArr[2 + i, n] = fMIN_TEMP_LIMIT;
                            }
                            break;
                        }
                    }
                }
            }
        }

        private void PictImage_MouseDown(object sender, MouseEventArgs e)
        {
            int i;
            int nX = (int)(e.X / m_fImgScaleW);
            int nY = (int)(e.Y / m_fImgScaleH);

            if (e.Button == MouseButtons.Left)
            {
                // A left press within ±2 sensor pixels of a set point starts dragging that point;
                // the comparison is made in displayed orientation. The first match in slot order
                // wins.
                for (i = 0; i < 3; ++i)
                {
                    if (gPoint[i].X >= 0 && gPoint[i].Y >= 0)
                    {
                        Point p;
                        if (gTurnAngle > 0)
                        {
                            p = RotatePoint(gPoint[i], m_ImgCropW, m_ImgCropH, gTurnAngle);
                        }
                        else
                        {
                            p = gPoint[i];
                        }
                        if (((p.X -2) <= nX && nX <= (p.X+2)) && ((p.Y - 2) <= nY && nY <= (p.Y + 2)))
                        {
                            m_DragPntIdx = i;
                            break;
                        }
                    }
                }
            }
        }

        private void PictImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Places the dragged point at the release position, turned back to sensor
                // orientation, then ends the drag and repaints the picture box.
                if (m_DragPntIdx >= 0)
                {
                    int nPosX = (int)(e.X / m_fImgScaleW);
                    int nPosY = (int)(e.Y / m_fImgScaleH);
                    Point p = new Point(nPosX, nPosY);
                    if (gTurnAngle > 0)
                    {
                        p = RotatePoint(p, m_ImgCropW, m_ImgCropH, gTurnAngle);
                    }
                    gPoint[m_DragPntIdx] = p;
                    m_DragPntIdx = -1;
                    PictImage.Invalidate();
                }
            }
        }

        private void PictImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // While dragging, the point follows the pointer, and FillImgBuffer reads its value
                // at the new position on the next frame.
                if (m_DragPntIdx >= 0)
                {
                    int nPosX = (int)(e.X / m_fImgScaleW);
                    int nPosY = (int)(e.Y / m_fImgScaleH);
                    Point p = new Point(nPosX, nPosY);
                    if (gTurnAngle > 0)
                    {
                        p = RotatePoint(p, m_ImgCropW, m_ImgCropH, gTurnAngle);
                    }
                    gPoint[m_DragPntIdx] = p;
                    PictImage.Invalidate();
                }
            }
        }

        private void MenuItemExitApp_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuItemMinTemp_Click(object sender, EventArgs e)
        {
            // Paint and Draw_Trend read showMinVal on every frame, so the min marker and trend
            // line appear or disappear with the next frame.
            showMinVal = !showMinVal;
            if (showMinVal)
            {
                MenuItemMinTemp.Checked = true;
            }
            else
            {
                MenuItemMinTemp.Checked = false;
            }
        }

        private void MenuItemMaxTemp_Click(object sender, EventArgs e)
        {
            showMaxVal = !showMaxVal;
            if (showMaxVal)
            {
                MenuItemMaxTemp.Checked = true;
            }
            else
            {
                MenuItemMaxTemp.Checked = false;
            }
        }

        private void MenuItemAutoRange_Click(object sender, EventArgs e)
        {
            // Turning auto range on hides and turns off the relative sliders, restores their full
            // span and marks the trend range unset so the axis is rebuilt. Turning it off keeps
            // the current manual pair, which GetHistogram last set to the automatic edges.
            autoRange = !autoRange;
            if (autoRange)
            {
                MenuItemAutoRange.Checked = true;
                MenuItemRelativeSlider.Visible = false;
                dynSliders = false;
                DynSlidres_Changed();
                m_RangeMax = fMIN_TEMP_LIMIT;
                m_RangeMin = fMAX_TEMP_LIMIT;
            }
            else
            {
                MenuItemAutoRange.Checked = false;
                MenuItemRelativeSlider.Visible = true;
                DynSlidres_Changed();
            }
        }

        private void MenuItemSharpnessFilter_Click(object sender, EventArgs e)
        {
            SharpenImage = !SharpenImage;
            if (SharpenImage)
            {
                MenuItemSharpnessFilter.Checked = true;
            }
            else
            {
                MenuItemSharpnessFilter.Checked = false;
            }
        }

        private void MenuItemRelativeSlider_Click(object sender, EventArgs e)
        {
            // DynSlidres_Changed sets the menu check mark and recomputes the slider spans for the
            // new state.
            dynSliders = !dynSliders;
            DynSlidres_Changed();
        }

        private void MenuItemUnitK_Click(object sender, EventArgs e)
        {
            // Switching to K converts the stored temperatures from the old unit. The manual trend
            // range is converted only when the trend range is not automatic, and alarm thresholds
            // only for enabled alarms; thresholds of disabled alarms are left unchanged. The trend
            // history is hidden by zeroing its counters, and the trend range is marked unset,
            // because old samples are in the old unit.
            if (m_Settings.TempUnit != "K")
            {
                switch (m_Settings.TempUnit)
                {
                    case "F":
                        if (!m_Settings.TrendRangeAuto)
                        {
                            m_Settings.TrendRangeMax = FtoK(m_Settings.TrendRangeMax);
                            m_Settings.TrendRangeMin = FtoK(m_Settings.TrendRangeMin);
                        }
                        for (int i = 0; i < POINT_NUM; ++i)
                        {
                            if (m_Settings.AlarmTemp[i].AlarmEnable)
                            {
                                m_Settings.AlarmTemp[i].AlarmTemp = FtoK(m_Settings.AlarmTemp[i].AlarmTemp);
                            }
                        }
                        break;
                    case "C":
                        if (!m_Settings.TrendRangeAuto)
                        {
                            m_Settings.TrendRangeMax = CtoK(m_Settings.TrendRangeMax);
                            m_Settings.TrendRangeMin = CtoK(m_Settings.TrendRangeMin);
                        }
                        for (int i = 0; i < POINT_NUM; ++i)
                        {
                            if (m_Settings.AlarmTemp[i].AlarmEnable)
                            {
                                m_Settings.AlarmTemp[i].AlarmTemp = CtoK(m_Settings.AlarmTemp[i].AlarmTemp);
                            }
                        }
                        break;
                }
                m_Settings.TempUnit = "K";
                lbl_RangeMax.Text = string.Format("{0,6:0.0}", CtoK(TEMP_RANGE_MAX));
                lbl_RangeMin.Text = string.Format("{0,6:0.0}", CtoK(TEMP_RANGE_MIN));
                MenuItemUnitC.Checked = false;
                MenuItemUnitF.Checked = false;
                MenuItemUnitK.Checked = true;
                lblUnit.Text = "°" + m_Settings.TempUnit;

                m_RangeMax = fMIN_TEMP_LIMIT;
                m_RangeMin = fMAX_TEMP_LIMIT;
                m_PntValNum = 0;
                m_PntValIdx = 0;
            }
        }

        private void MenuItemUnitC_Click(object sender, EventArgs e)
        {
            // Same steps as MenuItemUnitK_Click, converting into Celsius; for example, a 300.0 K
            // threshold becomes 26.85 °C.
            if (m_Settings.TempUnit != "C")
            {
                switch (m_Settings.TempUnit)
                {
                    case "K":
                        if (!m_Settings.TrendRangeAuto)
                        {
                            m_Settings.TrendRangeMax = KtoC(m_Settings.TrendRangeMax);
                            m_Settings.TrendRangeMin = KtoC(m_Settings.TrendRangeMin);
                        }
                        for (int i = 0; i < POINT_NUM; ++i)
                        {
                            if (m_Settings.AlarmTemp[i].AlarmEnable)
                            {
                                m_Settings.AlarmTemp[i].AlarmTemp = KtoC(m_Settings.AlarmTemp[i].AlarmTemp);
                            }
                        }
                        break;
                    case "F":
                        if (!m_Settings.TrendRangeAuto)
                        {
                            m_Settings.TrendRangeMax = FtoC(m_Settings.TrendRangeMax);
                            m_Settings.TrendRangeMin = FtoC(m_Settings.TrendRangeMin);
                        }
                        for (int i = 0; i < POINT_NUM; ++i)
                        {
                            if (m_Settings.AlarmTemp[i].AlarmEnable)
                            {
                                m_Settings.AlarmTemp[i].AlarmTemp = FtoC(m_Settings.AlarmTemp[i].AlarmTemp);
                            }
                        }
                        break;
                }
                m_Settings.TempUnit = "C";
                lbl_RangeMax.Text = string.Format("{0,6:0.0}", TEMP_RANGE_MAX);
                lbl_RangeMin.Text = string.Format("{0,6:0.0}", TEMP_RANGE_MIN);

                MenuItemUnitK.Checked = false;
                MenuItemUnitF.Checked = false;
                MenuItemUnitC.Checked = true;
                lblUnit.Text = "°" + m_Settings.TempUnit;

                m_RangeMax = fMIN_TEMP_LIMIT;
                m_RangeMin = fMAX_TEMP_LIMIT;
                m_PntValNum = 0;
                m_PntValIdx = 0;
            }
        }

        private void MenuItemUnitF_Click(object sender, EventArgs e)
        {
            // Same steps as MenuItemUnitK_Click, converting into Fahrenheit; for example, a 25 °C
            // threshold becomes 77 °F.
            if (m_Settings.TempUnit != "F")
            {
                switch (m_Settings.TempUnit)
                {
                    case "K":
                        if (!m_Settings.TrendRangeAuto)
                        {
                            m_Settings.TrendRangeMax = KtoF(m_Settings.TrendRangeMax);
                            m_Settings.TrendRangeMin = KtoF(m_Settings.TrendRangeMin);
                        }
                        for (int i = 0; i < POINT_NUM; ++i)
                        {
                            if (m_Settings.AlarmTemp[i].AlarmEnable)
                            {
                                m_Settings.AlarmTemp[i].AlarmTemp = KtoF(m_Settings.AlarmTemp[i].AlarmTemp);
                            }
                        }
                        break;
                    case "C":
                        if (!m_Settings.TrendRangeAuto)
                        {
                            m_Settings.TrendRangeMax = CtoF(m_Settings.TrendRangeMax);
                            m_Settings.TrendRangeMin = CtoF(m_Settings.TrendRangeMin);
                        }
                        for (int i = 0; i < POINT_NUM; ++i)
                        {
                            if (m_Settings.AlarmTemp[i].AlarmEnable)
                            {
                                m_Settings.AlarmTemp[i].AlarmTemp = CtoF(m_Settings.AlarmTemp[i].AlarmTemp);
                            }
                        }
                        break;
                }
                m_Settings.TempUnit = "F";
                lbl_RangeMax.Text = string.Format("{0,6:0.0}", CtoF(TEMP_RANGE_MAX));
                lbl_RangeMin.Text = string.Format("{0,6:0.0}", CtoF(TEMP_RANGE_MIN));
                MenuItemUnitK.Checked = false;
                MenuItemUnitC.Checked = false;
                MenuItemUnitF.Checked = true;
                lblUnit.Text = "°" + m_Settings.TempUnit;

                m_RangeMax = fMIN_TEMP_LIMIT;
                m_RangeMin = fMAX_TEMP_LIMIT;
                m_PntValNum = 0;
                m_PntValIdx = 0;
            }
        }

        private void MenuItemINTCal_Click(object sender, EventArgs e)
        {
            // Returns to internal calibration: status 1 frames again replace the offset frame.
            usignExternalCal = false;
            MenuItemEXTCal.Checked = false;
            MenuItemINTCal.Checked = true;
        }

        private void MenuItemEXTCal_Click(object sender, EventArgs e)
        {
            // Only a request. The capture thread uses the next status 3 frame as the offset frame,
            // then posts WM_THREAD_MSG so WndProc moves the check mark.
            grabExternalReference = true;
        }


        private void MenuItemTurn180_Click(object sender, EventArgs e)
        {
            // Only 0 and 180 are set here. Paint and the mouse handlers turn points whenever the
            // angle is above 0, and Paint also handles 90 and 270.
            if (gTurnAngle == 180)
            {
                gTurnAngle = 0;
                MenuItemTurn180.Checked = false;
            }
            else
            {
                gTurnAngle = 180;
                MenuItemTurn180.Checked = true;
            }
        }

        /// <summary>
        /// Every key follows one pattern in section SETTING. An empty read writes the current
        /// default back to the file. A value that parses replaces the default. Anything else leaves
        /// the default in place without touching the file.
        /// </summary>
        private void LoadIniFile()
        {
            bool bWork;
            int nWork;
            string sWork;
            double dVal;

            sWork = m_IniFile["SETTING", "SHOW_MIN"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "SHOW_MIN"] = showMinVal.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                showMinVal = bWork;
            }
            sWork = m_IniFile["SETTING", "SHOW_MAX"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "SHOW_MAX"] = showMaxVal.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                showMaxVal = bWork;
            }
            sWork = m_IniFile["SETTING", "SHARPEN_IMAGE"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "SHARPEN_IMAGE"] = SharpenImage.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                SharpenImage = bWork;
            }
            sWork = m_IniFile["SETTING", "AUTO_RANGE"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "AUTO_RANGE"] = autoRange.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                autoRange = bWork;
            }
            sWork = m_IniFile["SETTING", "TEMP_UNIT"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "TEMP_UNIT"] = m_Settings.TempUnit;
            }
            else if (sWork == "K" || sWork == "C" || sWork == "F")
            {
                m_Settings.TempUnit = sWork;
            }
            sWork = m_IniFile["SETTING", "PALETTE"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "PALETTE"] = nPaletteIndex.ToString();
            }
            else if (int.TryParse(sWork, out nWork))
            {
                nPaletteIndex = nWork;
            }
            string sPntNum;
            for (int i = 0; i < 3; ++i)
            {
                sPntNum = "POINT_" + (i + 1).ToString() + "_X";
                sWork = m_IniFile["SETTING", sPntNum];
                if (sWork == "")
                {
                        m_IniFile["SETTING", sPntNum] = gPoint[i].X.ToString();
                }
                else if (int.TryParse(sWork, out nWork))
                {
                    // A saved coordinate is used only when it lies strictly inside the device
                    // bounds, so -1 and border values leave the default of -1. X and Y are checked
                    // separately.
                    if ((m_MinPosX < nWork) && (nWork < m_MaxPosX))
                    {
                        gPoint[i].X = nWork;
                    }
                }
                sPntNum = "POINT_" + (i + 1).ToString() + "_Y";
                sWork = m_IniFile["SETTING", sPntNum];
                if (sWork == "")
                {
                        m_IniFile["SETTING", sPntNum] = gPoint[i].Y.ToString();
                }
                else if (int.TryParse(sWork, out nWork))
                {
                    if ((m_MinPosY < nWork) && (nWork < m_MaxPosY))
                    {
                        gPoint[i].Y = nWork;
                    }
                }
            }

            sWork = m_IniFile["SETTING", "TREND_RANGE_AUTO"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "TREND_RANGE_AUTO"] = m_Settings.TrendRangeAuto.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                m_Settings.TrendRangeAuto = bWork;
            }
            sWork = m_IniFile["SETTING", "TREND_RANGE_MAX"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "TREND_RANGE_MAX"] = String.Format("{0:0.0}", m_Settings.TrendRangeMax);
            }
            else if (double.TryParse(sWork, out dVal))
            {
                m_Settings.TrendRangeMax = dVal;
            }
            sWork = m_IniFile["SETTING", "TREND_RANGE_MIN"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "TREND_RANGE_MIN"] = String.Format("{0:0.0}", m_Settings.TrendRangeMin);
            }
            else if (double.TryParse(sWork, out dVal))
            {
                m_Settings.TrendRangeMin = dVal;
            }
            string sAlarmVal;
            for (int i = 0; i < POINT_NUM; ++i)
            {
                // Alarm keys are a prefix plus the value's name, for example AlarmTempPoint2 for
                // index 3.
                sAlarmVal = "AlarmEnable" + gValName[i];
                sWork = m_IniFile["SETTING", sAlarmVal];
                if (sWork == "")
                {
                        m_IniFile["SETTING", sAlarmVal] = m_Settings.AlarmTemp[i].AlarmEnable.ToString();
                }
                else if (bool.TryParse(sWork, out bWork))
                {
                    m_Settings.AlarmTemp[i].AlarmEnable = bWork;
                }
                sAlarmVal = "AlarmTemp" + gValName[i];
                sWork = m_IniFile["SETTING", sAlarmVal];
                if (sWork == "")
                {
                        m_IniFile["SETTING", sAlarmVal] = String.Format("{0:0.0}", m_Settings.AlarmTemp[i].AlarmTemp);
                }
                else if (double.TryParse(sWork, out dVal))
                {
                    m_Settings.AlarmTemp[i].AlarmTemp = dVal;
                }
                sAlarmVal = "AlarmUpLow" + gValName[i];
                sWork = m_IniFile["SETTING", sAlarmVal];
                if (sWork == "")
                {
                        m_IniFile["SETTING", sAlarmVal] = m_Settings.AlarmTemp[i].AlarmUpLow.ToString();
                }
                else if (int.TryParse(sWork, out nWork))
                {
                    m_Settings.AlarmTemp[i].AlarmUpLow = nWork;
                }
                sAlarmVal = "AlarmHold" + gValName[i];
                sWork = m_IniFile["SETTING", sAlarmVal];
                if (sWork == "")
                {
                        m_IniFile["SETTING", sAlarmVal] = m_Settings.AlarmTemp[i].AlarmHold.ToString();
                }
                else if (int.TryParse(sWork, out nWork))
                {
                    m_Settings.AlarmTemp[i].AlarmHold = nWork;
                }
            }
            // An empty directory or file name falls back to the built-in default, and that default
            // is also written to the file.
            sWork = m_IniFile["SETTING", "DATA_SAVE_DIR"];
            if (sWork != "")
            {
                m_Settings.DataSaveDir = sWork;
            }
            else
            {
                m_Settings.DataSaveDir = Path.Combine(m_sModuleDir, "export");
                m_IniFile["SETTING", "DATA_SAVE_DIR"] = m_Settings.DataSaveDir;
            }
            sWork = m_IniFile["SETTING", "TEMP_FILE_NAME"];
            if (sWork != "")
            {
                m_Settings.TempFileName = sWork;
            }
            else
            {
                m_Settings.TempFileName = "SeekCamMon.csv";
                m_IniFile["SETTING", "TEMP_FILE_NAME"] = m_Settings.TempFileName;
            }
            sWork = m_IniFile["SETTING", "VIDEO_FILE_NAME"];
            if (sWork != "")
            {
                m_Settings.VideoFileName = sWork;
            }
            else
            {
                m_Settings.VideoFileName = "SeekCamMon.avi";
                m_IniFile["SETTING", "VIDEO_FILE_NAME"] = m_Settings.VideoFileName;
            }
            sWork = m_IniFile["SETTING", "SAVE_TEMP_FILE"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "SAVE_TEMP_FILE"] = m_Settings.SaveTempFile.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                m_Settings.SaveTempFile = bWork;
            }
            sWork = m_IniFile["SETTING", "SAVE_VIDEO_FILE"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "SAVE_VIDEO_FILE"] = m_Settings.SaveVideoFile.ToString();
            }
            else if (bool.TryParse(sWork, out bWork))
            {
                m_Settings.SaveVideoFile = bWork;
            }
            sWork = m_IniFile["SETTING", "SAVE_REC_COUNT"];
            if (sWork == "")
            {
                    m_IniFile["SETTING", "SAVE_REC_COUNT"] = m_Settings.SaveRecCount.ToString();
            }
            else if (int.TryParse(sWork, out nWork))
            {
                m_Settings.SaveRecCount = nWork;
            }
        }

        /// <summary>
        /// Writes every key that LoadIniFile reads. Temperatures are formatted to one decimal, so
        /// they come back rounded to 0.1 on the next start.
        /// </summary>
        private void SaveIniFile()
        {
            m_IniFile["SETTING", "SHOW_MIN"] = showMinVal.ToString();
            m_IniFile["SETTING", "SHOW_MAX"] = showMaxVal.ToString();
            m_IniFile["SETTING", "SHARPEN_IMAGE"] = SharpenImage.ToString();
            m_IniFile["SETTING", "AUTO_RANGE"] = autoRange.ToString();
            m_IniFile["SETTING", "TEMP_UNIT"] = m_Settings.TempUnit;
            m_IniFile["SETTING", "PALETTE"] = nPaletteIndex.ToString();
            string sPntNum;
            for (int i = 0; i < 3; ++i)
            {
                sPntNum = "POINT_" + (i + 1).ToString() + "_X";
                m_IniFile["SETTING", sPntNum] = gPoint[i].X.ToString();
                sPntNum = "POINT_" + (i + 1).ToString() + "_Y";
                m_IniFile["SETTING", sPntNum] = gPoint[i].Y.ToString();
            }
            m_IniFile["SETTING", "TREND_RANGE_AUTO"] = m_Settings.TrendRangeAuto.ToString();
            m_IniFile["SETTING", "TREND_RANGE_MAX"] = String.Format("{0:0.0}", m_Settings.TrendRangeMax);
            m_IniFile["SETTING", "TREND_RANGE_MIN"] = String.Format("{0:0.0}", m_Settings.TrendRangeMin);
            string sAlarmVal;
            for (int i = 0; i < POINT_NUM; ++i)
            {
                sAlarmVal = "AlarmEnable" + gValName[i];
                m_IniFile["SETTING", sAlarmVal] = m_Settings.AlarmTemp[i].AlarmEnable.ToString();
                sAlarmVal = "AlarmTemp" + gValName[i];
                m_IniFile["SETTING", sAlarmVal] = String.Format("{0:0.0}", m_Settings.AlarmTemp[i].AlarmTemp);
                sAlarmVal = "AlarmUpLow" + gValName[i];
                m_IniFile["SETTING", sAlarmVal] = m_Settings.AlarmTemp[i].AlarmUpLow.ToString();
                sAlarmVal = "AlarmHold" + gValName[i];
                m_IniFile["SETTING", sAlarmVal] = m_Settings.AlarmTemp[i].AlarmHold.ToString();
            }
            m_IniFile["SETTING", "DATA_SAVE_DIR"] = m_Settings.DataSaveDir;
            m_IniFile["SETTING", "TEMP_FILE_NAME"] = m_Settings.TempFileName;
            m_IniFile["SETTING", "VIDEO_FILE_NAME"] = m_Settings.VideoFileName;
            m_IniFile["SETTING", "SAVE_TEMP_FILE"] = m_Settings.SaveTempFile.ToString();
            m_IniFile["SETTING", "SAVE_VIDEO_FILE"] = m_Settings.SaveVideoFile.ToString();
            m_IniFile["SETTING", "SAVE_REC_COUNT"] = m_Settings.SaveRecCount.ToString();
        }

        /// <summary>
        /// Capture loop on the background thread. Each pass waits while paused, blocks for the next
        /// frame and dispatches it by StatusByte. Only a displayed frame triggers a repaint, and
        /// frames with any other status are dropped.
        /// </summary>
        private void ThermalThreadProc()
        {
            while (!stopThread && thermal != null)
            {
                bool redrawFlag = false;
                m_pauseEvent.WaitOne(Timeout.Infinite);
                currentFrame = thermal.GetFrameBlocking();
                switch (currentFrame.StatusByte)
                {
                    case 4:
                        Frame4stuff();
                        break;
                    case 1:
                        // Status 1: bad pixels are marked, and unless external calibration is in
                        // use the frame becomes the offset frame.
                        MarkBadPixels();
                        if (!usignExternalCal)
                        {
                            Frame1stuff();
                        }
                        break;
                    case 3:
                        MarkBadPixels();
                        // A pending external calibration request uses this status 3 frame as the
                        // offset frame instead of showing it. usignExternalCal then keeps later
                        // status 1 frames from replacing it until INT Cal is chosen. The menu
                        // change is left to WndProc through PostMessage, because this thread must
                        // not touch controls.
                        if (grabExternalReference)
                        {
                            grabExternalReference = false;
                            usignExternalCal = true;
                            Frame1stuff();
                            if (m_hWnd != IntPtr.Zero)
                            {
                                PostMessage(m_hWnd, WM_THREAD_MSG, WP_THREAD_EXT_CAL, 1);
                            }
                        }
                        else
                        {
                            // Other status 3 frames are corrected and rendered under the frame
                            // lock, then handed to Paint through lastUsableFrame.
                            lock (m_FrameLock)
                            {
                                Frame3stuff();
                            }
                            lastUsableFrame = currentFrame;
                            redrawFlag = true;
                        }
                        break;
                    default:
                        break;
                }

                if (redrawFlag)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Builds a per-pixel gain that pulls each pixel toward the frame's mode: gain = mode /
        /// value. A mode of 5400 and a pixel of 6000 give a gain of 0.9. Pixels outside the open
        /// range 2000..8000 get a gain of 1.0 and are flagged bad.
        /// </summary>
        private void Frame4stuff()
        {
            arrID4 = currentFrame.RawDataU16;
            avgID4 = GetMode(arrID4);

            for (int idx = 0; idx < m_ImgPixSize; idx++)
            {
                if (arrID4[idx] > 2000 && arrID4[idx] < 8000)
                {
                    gainCalArr[idx] = (double)avgID4 / arrID4[idx];
                }
                else
                {
                    gainCalArr[idx] = 1.0;
                    badPixelArr[idx] = true;
                }
            }
        }

        private void Frame1stuff()
        {
            /* flat field correction frame: keep it for the following frames */
            arrID1 = currentFrame.RawDataU16;
        }

        private void Frame3stuff()
        {
            /* normal frame: correct it against the calibration frames, fix bad pixels, filter noise,
             *               and then build the histogram and the display buffer. */
            arrID3 = currentFrame.RawDataU16;
            // Each pixel above 2000 becomes (value − offset) × gain + 7500. For example, 6100 with
            // an offset of 6000 and a gain of 0.9 gives 7590. A pixel equal to its offset lands on
            // 7500, which RawToK reads as 38.75 °C. Pixels at or below 2000 are set to 0 and
            // flagged for FixBadPixels.
            for (int idx = 0; idx < m_ImgPixSize; idx++)
            {
                if (arrID3[idx] > 2000)
                {
                    arrID3[idx] = (ushort)(((arrID3[idx] - arrID1[idx]) * gainCalArr[idx]) + 7500.0);
                }
                else
                {
                    arrID3[idx] = 0;
                    badPixelArr[idx] = true;
                }
            }
            // Order matters here. Zeroed and flagged pixels are refilled before the noise filter
            // takes its neighbour estimates. The histogram then sets gModeLeft and gModeRight,
            // which FillImgBuffer maps onto the palette.
            FixBadPixels();
            RemoveNoise();
            GetHistogram();
            FillImgBuffer();
        }

        /// <summary>
        /// Linear map from corrected raw counts: 40 counts per kelvin, with 5950 at 273.15 K (0
        /// °C). For example, 7500 gives 311.9 K.
        /// </summary>
        private double RawToK(int val)
        {
            return ((val - 5950) / 40.0) + 273.15;
        }
        private double KtoC(double val)
        {
            return val - 273.15;
        }
        private double KtoF(double val)
        {
            return ((val - 273.15) * 1.8) + 32;
        }
        private double CtoK(double val)
        {
            return val + 273.15;
        }
        private double FtoK(double val)
        {
            return ((val - 32) / 1.8) + 273.15;
        }
        private double CtoF(double val)
        {
            return (val * 1.8) + 32;
        }
        private double FtoC(double val)
        {
            return ((val - 32) / 1.8);
        }

        /// <summary>
        /// Any unit other than C or F returns kelvin.
        /// </summary>
        private double RawToTempVal( int val )
        {
            double fTempVal = RawToK(val);
            switch (m_Settings.TempUnit)
            {
                case "C":
                    fTempVal = KtoC(fTempVal);
                    break;
                case "F":
                    fTempVal = KtoF(fTempVal);
                    break;
            }
            return fTempVal;
        }
        /// <summary>
        /// The invariant culture keeps a dot as the decimal mark whatever the system locale.
        /// </summary>
        private string RawToTemp(int val)
        {
            return RawToTempVal(val).ToString("F1", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Exclusive limits for the min/max search in FillImgBuffer.
        /// </summary>
        private double GetMinTempLimit()
        {
            return fMIN_TEMP_LIMIT;
        }
        private double GetMaxTempLimit()
        {
            return fMAX_TEMP_LIMIT;
        }

        /// <summary>
        /// In one pass over every sensor pixel, converts the value to the current unit and records
        /// the three user points by exact position. It also tracks the coldest and hottest pixel
        /// strictly inside the m_MinPos/m_MaxPos bounds, where the first pixel found wins a tie,
        /// and writes the pixel's palette colour.
        /// </summary>
        private void FillImgBuffer()
        {
            ushort nVal = 0;
            ushort nIdx = 0;
            int x = -1, y = -1;
            double dVal;
            int n, i;
            // Raw counts per palette step, with the range split into 1000 steps. For example, left
            // 7200 and right 8200 give 1.0, so a pixel of 7700 uses palette row 500. Values are
            // clamped to the range first, which keeps the row within 0..1000.
            double fScale = (gModeRight - gModeLeft) / 1000.0;
            gMinPnt.X = -1;
            gMinPnt.Y = -1;
            gMaxPnt.X = -1;
            gMaxPnt.Y = -1;
            gfMaxTempVal = fMIN_TEMP_LIMIT;
            gfMinTempVal = fMAX_TEMP_LIMIT;
            gfPntTempVal[0] = fMIN_TEMP_LIMIT; gfPntTempVal[1] = fMIN_TEMP_LIMIT; gfPntTempVal[2] = fMIN_TEMP_LIMIT;
            for (n = 0; n < m_ImgPixSize; ++n)
            {
                x = n % m_ImgWidth;
                y = n / m_ImgWidth;
                nVal = arrID3[n];
                dVal = RawToTempVal(nVal);
                for (i = 0; i < 3; ++i)
                {
                    if (gPoint[i].X == x && gPoint[i].Y == y)
                    {
                        gfPntTempVal[i] = dVal;
                    }
                }
                if ((m_MinPosY < y && y < m_MaxPosY) && (m_MinPosX < x && x < m_MaxPosX))
                {
                    if (dVal > GetMinTempLimit() && dVal < gfMinTempVal)
                    {
                        gfMinTempVal = dVal;
                        gMinPnt.X = x;
                        gMinPnt.Y = y;
                    }
                    if (dVal < GetMaxTempLimit() && dVal > gfMaxTempVal)
                    {
                        gfMaxTempVal = dVal;
                        gMaxPnt.X = x;
                        gMaxPnt.Y = y;
                    }
                }

                if (nVal < gModeLeft) nVal = gModeLeft;
                if (nVal > gModeRight) nVal = gModeRight;
                nVal -= gModeLeft;
                nIdx = (ushort)(nVal / fScale);
                // Palette columns are R, G, B, and the buffer stores them as B, G, R.
                imgBuffer[n * 3] = (byte)palleteArr[nIdx, 2];
                imgBuffer[n * 3 + 1] = (byte)palleteArr[nIdx, 1];
                imgBuffer[n * 3 + 2] = (byte)palleteArr[nIdx, 0];
            }
        }

        /// <summary>
        /// Flags every raw value below 2000 or above 22000 in the current frame and keeps earlier
        /// flags.
        /// </summary>
        private void MarkBadPixels()
        {
            ushort[] badPixelArray = currentFrame.RawDataU16;

            for (int idx = 0; idx < badPixelArray.Length; idx++)
            {
                if (badPixelArray[idx] < 2000 || badPixelArray[idx] > 22000) badPixelArr[idx] = true;
            }
        }

        /// <summary>
        /// Replaces each flagged pixel within the cropped columns with the integer mean of its
        /// unflagged up, down, left and right neighbours. For example, neighbours of 7500, 7600 and
        /// 7700 give 7600. Flags stay set, so a pixel fixed earlier in the scan is never used as a
        /// neighbour. A pixel with no usable neighbour keeps its value, and the right neighbour is
        /// taken only inside the crop.
        /// </summary>
        private void FixBadPixels()
        {
            ushort row, column;
            int idx = 0;
            ushort badCount;
            int badSum;

            for (row = 0; row < m_ImgHeight; row++)
            {
                column = 0;
                while (column < m_ImgWidth)
                {
                    if (badPixelArr[idx] && column < m_ImgCropW)
                    {
                        badCount = 0;
                        badSum = 0;

                        if (row > 0 && !badPixelArr[idx - m_ImgWidth])
                        {
                            badSum += arrID3[idx - m_ImgWidth];
                            badCount++;
                        }
                        if (row < (m_ImgHeight - 1) && !badPixelArr[idx + m_ImgWidth])
                        {
                            badSum += arrID3[idx + m_ImgWidth];
                            badCount++;
                        }
                        if (column > 0 && !badPixelArr[idx - 1])
                        {
                            badSum += arrID3[idx - 1];
                            badCount++;
                        }
                        if (column < (m_ImgCropW - 1) && !badPixelArr[idx + 1])
                        {
                            badSum += arrID3[idx + 1];
                            badCount++;
                        }
                        if (badCount > 0)
                        {
                            badSum /= badCount;
                            arrID3[idx] = (ushort)badSum;
                        }
                    }
                    column++;
                    idx++;
                }
            }
        }

        /// <summary>
        /// For rows 1 to height − 2 and columns 1 to the last cropped column, the estimate is the
        /// mean of the middle two of the four neighbours, found by dropping the highest and the
        /// lowest. For example, 7500, 7520, 7540 and 8000 give (30560 − 8000 − 7500) / 2 = 7530. A
        /// pixel more than 100 counts (2.5 K) from its estimate is replaced. The array changes in
        /// place, so pixels already replaced feed later estimates.
        /// </summary>
        private void RemoveNoise()
        {
            ushort row, column;
            int idx = 0;
            ushort Estimate;
            ushort[] neighbor = new ushort[4];
            row = 0;
            while (row < m_ImgHeight)
            {
                column = 0;
                while (column < m_ImgWidth)
                {
                    if ((column > 0) && (column < m_ImgCropW) && (row > 0) && (row < (m_ImgCropH - 1)))
                    {
                        neighbor[0] = arrID3[idx - m_ImgWidth];
                        neighbor[1] = arrID3[idx + m_ImgWidth];
                        neighbor[2] = arrID3[idx - 1];
                        neighbor[3] = arrID3[idx + 1];
                        Estimate = (ushort)((neighbor[0] + neighbor[1] + neighbor[2] + neighbor[3]
                                    - Highest(neighbor) - Lowest(neighbor)) / 2);
                        if ((Math.Abs(Estimate - arrID3[idx]) > 100) && (Estimate != 0))
                        {
                            arrID3[idx] = Estimate;
                        }
                    }
                    column++;
                    idx++;
                }
                row++;
            }
        }

        /// <summary>
        /// Expects exactly four entries; Highest and Lowest together trim the neighbour set for
        /// RemoveNoise.
        /// </summary>
        private ushort Highest(ushort[] numbers)
        {
            ushort highNumber = 0;
            for (ushort i = 0; i < 4; i++)
            {
                if (numbers[i] > highNumber)
                {
                    highNumber = numbers[i];
                }
            }
            return highNumber;
        }

        private ushort Lowest(ushort[] numbers)
        {
            ushort lowNumber = 30000;
            for (ushort i = 0; i < 4; i++)
            {
                if (numbers[i] < lowNumber)
                {
                    lowNumber = numbers[i];
                }
            }
            return lowNumber;
        }

        /// <summary>
        /// Mode of the values above 1000, in bins of 100 counts, returned as the bin's lower edge.
        /// If most pixels read 5400..5499, the result is 5400. A tie goes to the lowest bin,
        /// because Array.IndexOf returns the first match.
        /// </summary>
        public ushort GetMode(ushort[] arr)
        {
            // using index bins of 100's digit gives us better resolution. 
            ushort[] results = new ushort[320];
            for (int n = 0; n < m_ImgPixSize; ++n)
            {
                if (arr[n] > 1000)
                {
                    if (arr[n] / 100 != 0)
                    {
                        results[arr[n] / 100]++;
                    }
                }
            }
            return (ushort)(Array.IndexOf(results, results.Max()) * 100);
        }

        public void GetHistogram()
        {
            maxTempRaw = arrID3.Max();
            // Bins of 10 raw counts (0.25 K), 2100 of them, covering raw values up to 20999.
            ushort[] results = new ushort[2100];
            ushort n, max;
            for (int idx = 0; idx < m_ImgPixSize; ++idx)
            {
                // Raw values of 1000 or below, those past the last bin (21000 and above), and
                // pixels flagged bad, stay out of the histogram, so they cannot move the peak or
                // the range edges.
                if (arrID3[idx] > 1000 && arrID3[idx] < 21000)
                {
                    if (arrID3[idx] / 10 != 0 && !badPixelArr[idx])
                    {
                        results[arrID3[idx] / 10]++;
                    }
                }
            }

            // The peak bin; a tie goes to the lowest bin.
            max = (ushort)Array.IndexOf(results, results.Max());

            // gMode and results are now the same array, so the scaling below also rewrites
            // results. Each bin becomes its percentage of the peak count, truncated, with the peak
            // at 100. gModePeakCnt is read before that happens.
            gMode = results;

            gModePeakCnt = results.Max();
            gModePeakIx = (ushort)(max * 10);
            for (n = 0; n < 2100; ++n)
            {
                gMode[n] = (ushort)((double)results[n] / gModePeakCnt * 100);
            }

            // The automatic edges are the outermost bins whose scaled value exceeds 1, which after
            // truncation means at least 2% of the peak. They are searched from each end toward the
            // peak, and if none qualifies the edge stays at the peak. For example, a peak at bin
            // 750 with qualifying bins at 720 and 820 gives gModeLeft 7200 and gModeRight 8200.
            if (autoRange)
            {
                gModeLeft = gModePeakIx;
                gModeRight = gModePeakIx;
                for (n = 0; n < max; ++n)
                {
                    if (results[n] > (results[max] * 0.01))
                    {
                        gModeLeft = (ushort)(n * 10);
                        break;
                    }
                }
                for (n = 2099; n > max; n--)
                {
                    if (results[n] > (results[max] * 0.01))
                    {
                        gModeRight = (ushort)(n * 10);
                        break;
                    }
                }
                gModeLeftManual = gModeLeft;
                gModeRightManual = gModeRight;
            }
            else
            {
                // In manual range the slider values are used as they are.
                gModeLeft = gModeLeftManual;
                gModeRight = gModeRightManual;
            }
        }

        /// <summary>
        /// Turns a point about the centre of a width×height image by angle degrees, in the image's
        /// y-down coordinates, and truncates the result. For 180 it maps (x, y) to about (width −
        /// x, height − y). For example, (50, 20) in a 206×156 image maps to about (156, 136).
        /// </summary>
        private Point RotatePoint(Point pnt, int width, int height, int angle)
        {

            Point retP = new Point();

            double angleRad = (360 - angle) * Math.PI / 180.0;
            double cx = width / 2.0;
            double cy = height / 2.0;
            double x = pnt.X - cx;
            double y = (pnt.Y - cy) * -1;
            double dx = (x * Math.Cos(angleRad)) - (y * Math.Sin(angleRad));
            double dy = (y * Math.Cos(angleRad)) + (x * Math.Sin(angleRad));
            retP.X = (int)(cx + dx);
            retP.Y = (int)(cy - dy);

            return retP;
        }

        /// <summary>
        /// Draws one tracked value's trend from the ring buffer, oldest first from column idx, so
        /// the newest sample sits at the right edge; with 100 samples they fill x 312..411. Leading
        /// samples that still hold a sentinel are skipped, and after the first valid one each
        /// sample is joined to the previous one. Then the newest value, its name and its position
        /// are written in that value's text row to the right of the plot.
        /// </summary>
        private void Draw_TrendLine(Graphics graph, int no, int idx)
        {
            double fVal = 0;
            double fQ;
            int nX = 0;
            int nY;
            int nCnt, nPnt, nH2;
            int nX2 = -1;
            int nY2 = -1;
            string sStr;
            SizeF size;

            Rectangle ClipRect = new Rectangle(0, 0, IMG_WND_WIDTH, m_TrendHeight);
            graph.SetClip(ClipRect, System.Drawing.Drawing2D.CombineMode.Replace);
            nPnt = idx;
            for (nCnt = 0; nCnt < m_PntValNum; ++nCnt)          // グラフ線分の描画
            {
                fVal = m_PntValArr[no, nPnt];
                // x位置
                nX = IMG_WND_WIDTH - m_PntValNum + nCnt;
                fQ = fVal - m_TrendMin; 
                // Maps a value to a pixel row: the trend minimum sits at the bottom of the plot
                // and larger values lie higher, rounded to the nearest row.
                nY = m_TrendHeight - (int)((m_TrendHeight * fQ / m_TrendSize) + 0.5);
                if (nX2 < 0)
                {
                    if (fMIN_TEMP_LIMIT < fVal && fVal < fMAX_TEMP_LIMIT)
                    {
                        nX2 = nX;
                    }
                }
                else
                {
                    graph.DrawLine(m_valPen[no], nX2, nY2, nX, nY);
                    nX2 = nX;
                }
                nY2 = nY;
                ++nPnt;
                if (nPnt >= PNT_VAL_NUM) { nPnt = 0; }
            }
            graph.ResetClip();

            if (m_PntValNum > 0)                                    // 最新値タグの描画
            {
                size = graph.MeasureString(gValName[0], m_TrendFnt);
                // Text rows start one line below the header, one row per tracked value in index
                // order.
                nH2 = (int)(size.Height + 2) * (no + 1);
                nX = IMG_WND_WIDTH + m_TrendNameX;
                graph.DrawString(gValName[no], m_TrendFnt, m_valBrush[no], nX, nH2);
                nX = IMG_WND_WIDTH + m_TrendValX;
                sStr = string.Format(" {0,6:F1} ", fVal);
                size = graph.MeasureString(sStr, m_TrendFnt);
                // A value in alarm is shown in white on a red box sized to the text.
                if (m_bAlarmStat[no])
                {
                    graph.FillRectangle(m_AlarmBrush, nX, nH2, size.Width, size.Height);
                    graph.DrawString(sStr, m_TrendFnt, m_AlarmValBrush, nX, nH2);
                }
                else
                {
                    graph.DrawString(sStr, m_TrendFnt, m_valBrush[no], nX, nH2);
                }
                switch( no )
                {
                    case 0: sStr = string.Format("({0,3:0},{1,3:0})", gMaxPnt.X, gMaxPnt.Y); break;
                    case 2: sStr = string.Format("({0,3:0},{1,3:0})", gPoint[no-2].X, gPoint[no-2].Y); break;
                    case 3: sStr = string.Format("({0,3:0},{1,3:0})", gPoint[no-2].X, gPoint[no-2].Y); break;
                    case 4: sStr = string.Format("({0,3:0},{1,3:0})", gPoint[no-2].X, gPoint[no-2].Y); break;
                    case 1: sStr = string.Format("({0,3:0},{1,3:0})", gMinPnt.X, gMinPnt.Y); break;
                }
                nX = IMG_WND_WIDTH + m_TrendPosX;
                graph.DrawString(sStr, m_TrendFnt, m_valBrush[no], nX, nH2);
            }
        }

        /// <summary>
        /// Redraws the whole trend bitmap on each frame. When the trend range is unset, it is taken
        /// from the current palette range. In auto mode that range is widened by twice its span on
        /// each side, so 25.0..35.0 gives an axis of 4..55 with m_TrendSize 52. Otherwise the
        /// manual settings are used, truncated to whole degrees. The grid rows m_MaxY and m_MinY
        /// keep marking that first range until the next reset.
        /// </summary>
        private void Draw_Trend()
        {
            Double fMin = RawToTempVal(gModeLeft);
            Double fMax = RawToTempVal(gModeRight);
            Double fTrendRange = m_RangeMax - m_RangeMin;

            Graphics graph = Graphics.FromImage(m_TrendBmp);

            if (m_RangeMax <= fMIN_TEMP_LIMIT || m_RangeMin >= fMAX_TEMP_LIMIT)
            {
                m_RangeMax = fMax;
                m_RangeMin = fMin;
                fTrendRange = m_RangeMax - m_RangeMin;
                if (m_Settings.TrendRangeAuto)
                {
                    m_TrendMax = (int)(m_RangeMax + (fTrendRange * 2) + 0.5);
                    m_TrendMin = (int)(m_RangeMin - (fTrendRange * 2) - 0.5);
                    m_TrendSize = m_TrendMax - m_TrendMin + 1;
                }
                else
                {
                    m_TrendMax = (int)m_Settings.TrendRangeMax;
                    m_TrendMin = (int)m_Settings.TrendRangeMin;
                }
                m_TrendSize = m_TrendMax - m_TrendMin + 1;
                double fMinQ = m_RangeMin - m_TrendMin;
                double fMaxQ = m_RangeMax - m_TrendMin;
                m_MinY = m_TrendHeight - (int)((m_TrendHeight * fMinQ / m_TrendSize) + 0.5);
                m_MaxY = m_TrendHeight - (int)((m_TrendHeight * fMaxQ / m_TrendSize) + 0.5);
            }

            graph.FillRectangle(Brushes.White, 0, 0, m_TrendBmp.Width, m_TrendBmp.Height);   // 背景を白に塗りつぶす
            graph.DrawLine(m_gridPen, 0, m_MaxY, IMG_WND_WIDTH, m_MaxY);                 // Max値グリッドを描く
            graph.DrawLine(m_gridPen, 0, m_MinY, IMG_WND_WIDTH, m_MinY);                 // Min値グリッドを描く

            graph.DrawRectangle(m_gridPen, 0, 0, IMG_WND_WIDTH, m_TrendHeight);              // 波形表示枠を描く
            string sStr = m_TrendMax.ToString("F1", CultureInfo.InvariantCulture);
            SizeF size = graph.MeasureString(sStr, m_TrendFnt);
            graph.DrawString(sStr, m_TrendFnt, Brushes.Black, IMG_WND_WIDTH + 2, 0);    // Max値を描く
            sStr = m_TrendMin.ToString("F1", CultureInfo.InvariantCulture);
            size = graph.MeasureString(sStr, m_TrendFnt);
            graph.DrawString(sStr, m_TrendFnt, Brushes.Black, IMG_WND_WIDTH + 2, (int)(m_TrendHeight - (size.Height / 2))); // Min値を描く
            int nX;
            // Vertical grid lines every 50 samples from the right edge, labelled 0, -50, -100 and
            // so on, counting samples back from the newest.
            for (int x = 0; x < IMG_WND_WIDTH; x += 50)
            {
                nX = IMG_WND_WIDTH - x;
                graph.DrawLine(m_gridPen, nX, 0, nX, m_TrendHeight);          // 間隔線を描く
                if (x > 0)
                {
                    sStr = (x * -1).ToString("D", CultureInfo.InvariantCulture); // 数値を変換
                }
                else
                {
                    sStr = x.ToString("D", CultureInfo.InvariantCulture); // 数値を変換
                }
                size = graph.MeasureString(sStr, m_TrendFnt);
                graph.DrawString(sStr, m_TrendFnt, Brushes.Black, nX - (size.Width / 2), m_TrendHeight + 1); // X軸タグを描く
            }
            // Column headers for the value and position text beside the plot.
            graph.DrawString("  Temp", m_TrendFnt, Brushes.Black, IMG_WND_WIDTH + m_TrendValX, 0);      // 最新値前のタグを描く
            graph.DrawString("( X , Y )", m_TrendFnt, Brushes.Black, IMG_WND_WIDTH + m_TrendPosX, 0);      // 最新値前のタグを描く
            int nPdx;
            // Start column of the oldest sample: 0 until the ring buffer is full, then the next
            // column to be written.
            if (m_PntValNum < PNT_VAL_NUM)
            {
                nPdx = 0;
            }
            else
            {
                nPdx = m_PntValIdx;
                if (nPdx >= PNT_VAL_NUM) { nPdx = 0; }
            }
            // Min is drawn last, so its line lies on top of the others.
            if (showMaxVal) { 
                Draw_TrendLine(graph, 0, nPdx);         // グラフ線分&最新値タグの描画 - 最高値
            }
            for (int i = 0; i < 3; ++i)
            {
                if (gPoint[i].X >= 0 && gPoint[i].Y >= 0)
                    Draw_TrendLine(graph, 2 + i, nPdx);     // 計測点
            }
            if (showMinVal)
            {
                Draw_TrendLine(graph, 1, nPdx);         // グラフ線分&最新値タグの描画 - 最低値
            }

            pictTrend.Image = m_TrendBmp;
            graph.Dispose();
        }

        private void MenuItemSettings_Click(object sender, EventArgs e)
        {
            // On OK the dialog's settings are taken over. A change to the trend range mode or
            // limits clears the trend history and marks the range unset so the axis is rebuilt.
            FormSetting dlg = new FormSetting();
            dlg.m_Settings = m_Settings;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CGlobal.stSettings TempSettings = m_Settings;
                m_Settings = dlg.m_Settings;
                if (TempSettings.TrendRangeAuto != m_Settings.TrendRangeAuto || TempSettings.TrendRangeMax != m_Settings.TrendRangeMax || TempSettings.TrendRangeMin != m_Settings.TrendRangeMin)
                {
                    m_RangeMax = fMIN_TEMP_LIMIT;
                    m_RangeMin = fMAX_TEMP_LIMIT;
                    m_PntValNum = 0;
                    m_PntValIdx = 0;
                }
                this.Invalidate();
            }
        }

        private void BtnClearAlarm_Click(object sender, EventArgs e)
        {
            // Clears latched alarms. A value still past its threshold sets its alarm again on the
            // next painted frame.
            for(int i = 0; i < POINT_NUM; ++i) {
                m_bAlarmStat[i] = false;
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // While a beeping alarm is active and alarms are enabled, beeps on every other tick,
            // so a 440 Hz tone of 100 ms sounds at most once per 200 ms. The phase resets once the
            // beep request stops.
            if( m_bAlarmBeep && m_bAlarmEnable )
            {
                if( m_bPlayBeep )
                {
                    m_bPlayBeep = false;
                } else
                {
                    Console.Beep(440, 100);
                    m_bPlayBeep = true;
                }
            } else
            {
                m_bPlayBeep = false;
            }
        }

        private void BtnStopAlarm_Click(object sender, EventArgs e)
        {
            // With alarms stopped, Paint clears every alarm state on each frame and requests no
            // beep.
            if( m_bAlarmEnable )
            {
                m_bAlarmEnable = false;
                BtnStopAlarm.Text = "Start Alarm";
            } else
            {
                m_bAlarmEnable = true;
                BtnStopAlarm.Text = "Stop Alarm";
            }
        }

        private void BtnRecord_Click(object sender, EventArgs e)
        {
            // Toggles recording, and stopping closes whichever files are open. Starting opens a
            // CSV file, an AVI file or both in DataSaveDir, each named from the setting's base
            // name plus _yyyyMMdd_HHmmss. For example, SeekCamMon.csv becomes
            // SeekCamMon_<date>_<time>.csv. If neither box is checked, or both file names are
            // empty, recording does not start.
            if (m_isRecording)
            {
                m_isRecording = false;
                if (m_bCsvFileOpen)
                {
                    m_CsvFile.Close();
                    m_bCsvFileOpen = false;
                }

                if (m_bAviFileOpen)
                {
                    m_AviFile.Dispose();
                    m_bAviFileOpen = false;
                }
                BtnRecord.Text = "Start Recording";
            }
            else
            {
                DateTime dtDate = DateTime.Now;
                bool bCsvOpen = false;
                bool bAviOpen = false;

                // The limit is fixed when recording starts; 0 means record until stopped.
                m_RecFrameCount = decimal.ToInt32(num_RecFrameCount.Value);
                m_FrameCount = 0;
                lbl_FrameCount.Text = m_FrameCount.ToString("0");

                if (chk_CsvFile.Checked && m_Settings.TempFileName != "")
                {
                    string strFileName = System.IO.Path.GetFileNameWithoutExtension(m_Settings.TempFileName);
                    string strFilePath = Path.Combine(m_Settings.DataSaveDir, strFileName + dtDate.ToString("_yyyyMMdd_HHmmss") + ".csv");
                    try
                    {
                        m_CsvFile = new StreamWriter(strFilePath, false, System.Text.Encoding.UTF8);
                    }
                    catch (Exception Ex)
                    {
                        // A failed CSV open cancels the start. A failed AVI open below also closes
                        // the CSV already opened, so neither file is left open.
                        MessageBox.Show("CSV File open error:" + Ex.Message);
                        return;
                    }
                    m_CsvFile.WriteLine("Date, Time, Min, Max, Point1, Point2, Point3");
                    bCsvOpen = true;
                }

                if (chk_AviFile.Checked && m_Settings.VideoFileName != "")
                {
                    string strFileName = System.IO.Path.GetFileNameWithoutExtension(m_Settings.VideoFileName);
                    string strFilePath = Path.Combine(m_Settings.DataSaveDir, strFileName + dtDate.ToString("_yyyyMMdd_HHmmss") + ".avi");
                    try
                    {
                        // Motion-JPEG at 9 frames per second, in colour, sized to bigBitmap's
                        // 412×312.
                        m_AviFile = new VideoWriter(strFilePath, FourCC.MJPG, 9, new OpenCvSharp.Size(bigBitmap.Width, bigBitmap.Height), true);
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show("AVI File open error:" + Ex.Message);
                        if( bCsvOpen )
                        {
                            m_CsvFile.Close();
                            m_CsvFile.Dispose();
                        }
                        return;
                    }
                    bAviOpen = true;
                }
                // The open flags are set only after every requested file has opened.
                if( bCsvOpen || bAviOpen )
                {
                    m_bCsvFileOpen = bCsvOpen;
                    m_bAviFileOpen = bAviOpen;
                    m_isRecording = true;
                    BtnRecord.Text = "Stop Recording";
                } else
                {
                    m_isRecording = false;
                    BtnRecord.Text = "Start Recording";
                }
            }
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until the capture thread has produced its first image frame. The
            // lock keeps the capture thread from rewriting the frame while it is drawn.
            lock (m_FrameLock)
            if (lastUsableFrame != null)
            {
                // The labels show both ends of the palette range in the current unit.
                string min = RawToTemp(gModeLeft);
                string max = RawToTemp(gModeRight);
                lblSliderMin.Text = min ;
                lblSliderMax.Text = max ;
                lblMinTemp.Text = min;
                lblMaxTemp.Text = max;

                // In auto range the sliders follow the histogram range, held within their
                // 4000..20000 span; in manual range they are left to the user.
                if (autoRange)
                {
                    TrackRangeMin.Value = Math.Min(Math.Max(gModeLeft, TrackRangeMin.Minimum), TrackRangeMin.Maximum);
                    TrackRangeMax.Value = Math.Min(Math.Max(gModeRight, TrackRangeMax.Minimum), TrackRangeMax.Maximum);
                }

                // One Marshal.Copy of the whole buffer works because the rows have no padding:
                // 208×3 = 624 and 320×3 = 960 bytes are both multiples of 4, the row alignment
                // GDI+ uses.
                bitmap_data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                                                          ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Runtime.InteropServices.Marshal.Copy(imgBuffer, 0, bitmap_data.Scan0, imgBuffer.Length);
                bitmap.UnlockBits(bitmap_data);

                // Order matters: crop, enlarge, optionally sharpen, then turn. Markers are drawn
                // afterwards in turned coordinates. The previous frame's bitmaps are released.
                croppedBitmap.Dispose();
                croppedBitmap = cropFilter.Apply(bitmap);
                bigBitmap.Dispose();
                bigBitmap = bilinearResize.Apply(croppedBitmap);

                if (SharpenImage)
                {
                    sfilter.ApplyInPlace(bigBitmap);
                }
                Point[] gPnts = new Point[3];
                switch (gTurnAngle)
                {
                    case 90:
                        bigBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 180:
                        bigBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 270:
                        bigBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }
                Point minPnt;
                Point maxPnt;
                // Points and extremes are stored in sensor orientation and are turned about the
                // cropped image's centre to match the displayed image. Unset points keep (-1, -1).
                if (gTurnAngle > 0)
                {
                    for(int n = 0; n < 3; ++n)
                    {
                        if (gPoint[n].X >= 0 && gPoint[n].Y >= 0) {
                            gPnts[n] = RotatePoint(gPoint[n], croppedBitmap.Width, croppedBitmap.Height, gTurnAngle);
                        } else{
                            gPnts[n] = gPoint[n];
                        }
                    }
                    minPnt = RotatePoint(gMinPnt, croppedBitmap.Width, croppedBitmap.Height, gTurnAngle);
                    maxPnt = RotatePoint(gMaxPnt, croppedBitmap.Width, croppedBitmap.Height, gTurnAngle);
                }
                else
                {
                    gPnts = gPoint;
                    minPnt = gMinPnt;
                    maxPnt = gMaxPnt;
                }

                Graphics graph = Graphics.FromImage(bigBitmap);
                int nX, nY;
                for (int n = 0; n < 3; ++n)
                {
                    if (gPnts[n].X >= 0 && gPnts[n].Y >= 0)
                    {
                        // Each set point gets a cross with a shadow offset by 2 pixels and a label
                        // with its number and value. The label moves to the left or above when it
                        // would run past the image edge.
                        nX = (int)(gPnts[n].X * m_fImgScaleW);
                        nY = (int)(gPnts[n].Y * m_fImgScaleH);
                        graph.DrawLine(m_ShadowPen, nX - 5, nY + 2, nX + 5, nY + 2);
                        graph.DrawLine(m_ShadowPen, nX + 2, nY - 5, nX + 2, nY + 5);
                        graph.DrawLine(m_PointPen, nX - 5, nY, nX + 5, nY);
                        graph.DrawLine(m_PointPen, nX, nY - 5, nX, nY + 5);
                        string sTmp = string.Format("({0:0}){1:0.0}", (n + 1), gfPntTempVal[n]);
                        SizeF size = graph.MeasureString(sTmp, m_PntFnt);
                        int nDispX, nDispY;
                        if (nX + size.Width + 4 > bigBitmap.Width)
                        {
                            nDispX = nX - 4 - (int)size.Width;
                        }
                        else
                        {
                            nDispX = nX + 4;
                        }
                        if (nY + size.Height + 4 > bigBitmap.Height)
                        {
                            nDispY = nY - 4 - (int)size.Height;
                        }
                        else
                        {
                            nDispY = nY + 4;
                        }
                        graph.DrawString(sTmp, m_PntFnt, Brushes.Black, nDispX + 2, nDispY + 2);
                        graph.DrawString(sTmp, m_PntFnt, Brushes.White, nDispX, nDispY);
                    }
                }
                // The min and max markers are drawn the same way as the points, labelled with the
                // value only.
                if (showMinVal)
                {
                    string sTmp = gfMinTempVal.ToString("F1", CultureInfo.InvariantCulture);
                    SizeF size = graph.MeasureString(sTmp, m_PntFnt);
                    nX = (int)(minPnt.X * m_fImgScaleW);
                    nY = (int)(minPnt.Y * m_fImgScaleH);
                    graph.DrawLine(m_ShadowPen, nX - 5, nY + 2, nX + 5, nY + 2);
                    graph.DrawLine(m_ShadowPen, nX + 2, nY - 5, nX + 2, nY + 5);
                    graph.DrawLine(m_PointPen, nX - 5, nY, nX + 5, nY);
                    graph.DrawLine(m_PointPen, nX, nY - 5, nX, nY + 5);
                    int nDispX, nDispY;
                    if (nX + size.Width + 4 > bigBitmap.Width)
                    {
                        nDispX = nX - 4 - (int)size.Width;
                    }
                    else
                    {
                        nDispX = nX + 4;
                    }
                    if (nY + size.Height + 4 > bigBitmap.Height)
                    {
                        nDispY = nY - 4 - (int)size.Height;
                    }
                    else
                    {
                        nDispY = nY + 4;
                    }
                    graph.DrawString(sTmp, m_PntFnt, Brushes.Black, nDispX + 2, nDispY + 2);
                    graph.DrawString(sTmp, m_PntFnt, Brushes.White, nDispX, nDispY);
                }

                if (showMaxVal)
                {
                    string sTmp = gfMaxTempVal.ToString("F1", CultureInfo.InvariantCulture);
                    SizeF size = graph.MeasureString(sTmp, m_PntFnt);
                    nX = (int)(maxPnt.X * m_fImgScaleW);
                    nY = (int)(maxPnt.Y * m_fImgScaleH);
                    graph.DrawLine(m_ShadowPen, nX - 5, nY + 2, nX + 5, nY + 2);
                    graph.DrawLine(m_ShadowPen, nX + 2, nY - 5, nX + 2, nY + 5);
                    graph.DrawLine(m_PointPen, nX - 5, nY, nX + 5, nY);
                    graph.DrawLine(m_PointPen, nX, nY - 5, nX, nY + 5);
                    int nDispX, nDispY;
                    if (nX + size.Width + 4 > bigBitmap.Width)
                    {
                        nDispX = nX - 4 - (int)size.Width;
                    }
                    else
                    {
                        nDispX = nX + 4;
                    }
                    if (nY + size.Height + 4 > bigBitmap.Height)
                    {
                        nDispY = nY - 4 - (int)size.Height;
                    }
                    else
                    {
                        nDispY = nY + 4;
                    }
                    graph.DrawString(sTmp, m_PntFnt, Brushes.Black, nDispX + 2, nDispY + 2);
                    graph.DrawString(sTmp, m_PntFnt, Brushes.White, nDispX, nDispY);
                }
                graph.Dispose();

                // The frame's readings go into the ring buffer at the current column, and the
                // alarm checks below read them back from there.
                m_PntValArr[0, m_PntValIdx] = gfMaxTempVal;
                m_PntValArr[2, m_PntValIdx] = gfPntTempVal[0];
                m_PntValArr[3, m_PntValIdx] = gfPntTempVal[1];
                m_PntValArr[4, m_PntValIdx] = gfPntTempVal[2];
                m_PntValArr[1, m_PntValIdx] = gfMinTempVal;
                m_bAlarmBeep = false;
                if (m_bAlarmEnable)
                {
                    for (int i = 0; i < POINT_NUM; ++i)
                    {
                        if (m_Settings.AlarmTemp[i].AlarmEnable) // Max, Min, Point1, Point2, Point3
                        {
                            // AlarmUpLow 0 fires above the threshold and 1 fires below it, both by
                            // strict comparison. With AlarmHold 0 the alarm clears once the value
                            // is back; with any other hold value it stays latched until Clear
                            // Alarm.
                            if (m_Settings.AlarmTemp[i].AlarmUpLow == 0)
                            {     // 0=Up, 1=Low
                                if (m_PntValArr[i, m_PntValIdx] > m_Settings.AlarmTemp[i].AlarmTemp)
                                {
                                    m_bAlarmStat[i] = true;
                                }
                                else if (m_Settings.AlarmTemp[i].AlarmHold == 0)
                                {        // 0=Non Hold, 1=Hold
                                    m_bAlarmStat[i] = false;
                                }
                            }
                            else if (m_Settings.AlarmTemp[i].AlarmUpLow == 1)
                            {    // 0=Up, 1=Low
                                if (m_PntValArr[i, m_PntValIdx] < m_Settings.AlarmTemp[i].AlarmTemp)
                                {
                                    m_bAlarmStat[i] = true;
                                }
                                else if (m_Settings.AlarmTemp[i].AlarmHold == 0)
                                {        // 0=Non Hold, 1=Hold
                                    m_bAlarmStat[i] = false;
                                }
                            }
                        }
                        if (m_bAlarmStat[i] && m_Settings.AlarmTemp[i].AlarmBeep)
                        {
                            m_bAlarmBeep = true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < POINT_NUM; ++i)
                    {
                        m_bAlarmStat[i] = false;
                    }
                }
                // Advances the ring buffer: the index wraps at 412 and the count stops there.
                ++m_PntValIdx;
                if (m_PntValIdx >= PNT_VAL_NUM) { m_PntValIdx = 0; }
                if (m_PntValNum < PNT_VAL_NUM) { ++m_PntValNum; }
                // Files are written once per painted frame, so they follow the display rate.
                if (m_isRecording)
                {
                    if (m_bCsvFileOpen)
                    {
                        string sStr;
                        DateTime dtDate = System.DateTime.Now;
                        // One CSV line per painted frame: date, time with milliseconds, min, max,
                        // then a column for each point, left empty while the point is unset.
                        sStr = dtDate.ToString("yyyy/MM/dd,HH:mm:ss.fff,");
                        sStr += string.Format("{0:0.0},{1:0.0}", gfMinTempVal, gfMaxTempVal);
                        for (int i = 0; i < 3; ++i)
                        {
                            if (gPoint[i].X >= 0 && gPoint[i].Y >= 0)
                            {
                                sStr += string.Format(",{0:0.0}", gfPntTempVal[i]);
                            }
                            else
                            {
                                sStr += ",";
                            }
                        }
                        m_CsvFile.WriteLine(sStr);
                    }

                    if (m_bAviFileOpen)
                    {
                        // A write failure closes the video file. The CSV, if open, keeps
                        // recording.
                        try
                        {
                            Mat imgm2 = BitmapConverter.ToMat(bigBitmap);     // Bitmap → Mat変換
                            m_AviFile.Write(imgm2);                        // AVI 書き込み
                            imgm2.Dispose();
                        }
                        catch (Exception)
                        {
                            m_bAviFileOpen = false;
                            m_AviFile.Dispose();
                        }
                    }
                    ++m_FrameCount;
                    lbl_FrameCount.Text = m_FrameCount.ToString("0");
                    // Reaching the frame limit closes both files and sets the button back to Start
                    // Recording.
                    if (m_RecFrameCount > 0 && m_FrameCount >= m_RecFrameCount )
                    {
                        if (m_bAviFileOpen)
                        {
                            m_bAviFileOpen = false;
                            m_AviFile.Dispose();
                        }

                        if (m_bCsvFileOpen)
                        {
                            m_bCsvFileOpen = false;
                            m_CsvFile.Close();
                            m_CsvFile.Dispose();
                        }
                        BtnRecord.Text = "Start Recording";
                        m_isRecording = false;
                    }
                }

                PictImage.Image = bigBitmap;

                // The trend is redrawn after the new sample is stored, so it includes this frame.
                Draw_Trend();
                // Saved after the markers are drawn, so the PNG shows them. The name includes
                // milliseconds, so saves within the same second get different names. If the
                // directory is missing and cannot be created, the executable's folder is used
                // instead.
                if (saveImage)
                {
                    saveImage = false;
                    string str = "seek_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png";
                    string sPathName;
                    if (!System.IO.Directory.Exists(m_Settings.DataSaveDir))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(m_Settings.DataSaveDir);
                            sPathName = Path.Combine(m_Settings.DataSaveDir, str);
                        }
                        catch (Exception)
                        {
                            sPathName = Path.Combine(m_sModuleDir, str);
                        }
                    }
                    else
                    {
                        sPathName = Path.Combine(m_Settings.DataSaveDir, str);
                    }
                    bigBitmap.Save(sPathName);
                }
            }
        }

    }
}
