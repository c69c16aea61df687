using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeekCamMon.Tests
{
    /// <summary>
    /// The program as Program.Main joins it: a Form1 shown on this thread, the camera stand-in
    /// playing a scene that the test writes, the INI file beside the host exe.
    /// </summary>
    sealed class Running : IDisposable
    {
        public const int Bg = 6950, Hot = 8150, Cold = 6150;   // 25, 55 and 5 °C
        public static readonly string IniPath = Path.ChangeExtension(Application.ExecutablePath, null) + ".ini";
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "seekcammon-" + Guid.NewGuid().ToString("N"));
        public readonly Form1 Form;
        int images;
        Image last;

        /// <summary>A uniform scene; Spots() adds the hot and the cold cell of the example.</summary>
        public static int[,] Scene(int width = 8, int height = 6, int value = Bg)
        {
            var s = new int[height, width];
            for (int y = 0; y < height; y++) for (int x = 0; x < width; x++) s[y, x] = value;
            return s;
        }

        /// <summary>8 x 6 cells of 26 x 26 pixels: hot at cell (1,1), cold at cell (6,4).</summary>
        public static int[,] Spots()
        {
            var s = Scene();
            s[1, 1] = Hot;
            s[4, 6] = Cold;
            return s;
        }

        public Running(int[,] scene = null, string ini = "", string product = null, bool camera = true)
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.WriteAllText(IniPath, "[SETTING]\nDATA_SAVE_DIR=" + Dir + "\n" + ini);
            WriteScene(scene ?? Spots());
            Environment.SetEnvironmentVariable("SEEKTHERMAL_SCENE", camera ? ScenePath : null);
            Environment.SetEnvironmentVariable("SEEKTHERMAL_PRODUCT", product);
            Form = new Form1();
            Form.Paint += (s, e) =>
            {
                var img = Get<PictureBox>("PictImage").Image;
                if (img != null && img != last) { last = img; images++; }
            };
            Form.Show();
        }

        public string ScenePath => Path.Combine(Dir, "scene.txt");

        /// <summary>Replaces the scene file in one step, so the stand-in never reads half of it.</summary>
        public void WriteScene(int[,] scene)
        {
            string tmp = ScenePath + ".tmp";
            File.WriteAllLines(tmp, Enumerable.Range(0, scene.GetLength(0))
                .Select(y => string.Join(" ", Enumerable.Range(0, scene.GetLength(1)).Select(x => scene[y, x]))));
            if (File.Exists(ScenePath)) File.Replace(tmp, ScenePath, null);
            else File.Move(tmp, ScenePath);
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public string Text(string name) => Get<Control>(name).Text.Trim();

        public ToolStripMenuItem Menu(string name) =>
            Get<MenuStrip>("menuStrip1").Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == name);

        public void Click(string name) => Get<Button>(name).PerformClick();

        /// <summary>Raises a mouse event on the image as the control itself does.</summary>
        public void Mouse(string evt, MouseButtons button, int x, int y) => Raise(Get<PictureBox>("PictImage"), "On" + evt, new MouseEventArgs(button, 1, x, y, 0));

        /// <summary>Moves a slider as a user does: the value, then the control's Scroll event.</summary>
        public void Slide(string name, int value)
        {
            var bar = Get<TrackBar>(name);
            bar.Value = value;
            Raise(bar, "OnScroll", EventArgs.Empty);
        }

        static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });

        /// <summary>Pumps messages until the condition holds; false after the timeout.</summary>
        public static bool Until(Func<bool> condition, int ms = 8000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>Waits for n more painted image frames.</summary>
        public void Frames(int n)
        {
            int target = images + n;
            Assert.True(Until(() => images >= target, 3000 + n * 400), "no frames painted");
        }

        public int Painted => images;

        public Bitmap Image => (Bitmap)Get<PictureBox>("PictImage").Image;

        /// <summary>The shown colour at a sensor pixel of the 206 x 156 crop (2x scale).</summary>
        public Color At(int x, int y) => Image.GetPixel(x * 2 + 1, y * 2 + 1);

        public void Palette(string name)
        {
            var combo = Get<ComboBox>("CombpPal");
            combo.SelectedIndex = combo.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(name);
        }

        /// <summary>Runs the action on the next shown form whose type name has the text.</summary>
        public static void OnDialog(string type, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains(type));
                if (dlg == null) return;
                timer.Stop();
                timer.Dispose();
                action(dlg);
            };
            timer.Start();
        }

        /// <summary>The text of a message box (Mono's MessageBox form keeps it in a field).</summary>
        public static string Message(Form box) =>
            (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Records count frames with the box checked until recording stops by itself; returns the file.</summary>
        public string RecordFrames(string box, string pattern, int count)
        {
            Get<CheckBox>(box).Checked = true;
            Get<NumericUpDown>("num_RecFrameCount").Value = count;
            Click("BtnRecord");
            Assert.Equal("Stop Recording", Text("BtnRecord"));
            Assert.True(Until(() => Text("BtnRecord") == "Start Recording"), "recording did not stop");
            return Directory.GetFiles(Dir, pattern).Single();
        }

        /// <summary>Records two frames to CSV and returns the last line's cells; the file is removed.</summary>
        public string[] Record()
        {
            string file = RecordFrames("chk_CsvFile", "*.csv", 2);
            string[] last = File.ReadAllLines(file).Last().Split(',');
            File.Delete(file);
            return last;
        }

        /// <summary>
        /// Whether the trend legend shows a row's value on red: more red pixels in the row's band
        /// right of the plot than its own text has.
        /// </summary>
        public bool Alarmed(int row)
        {
            var trend = (Bitmap)Get<PictureBox>("pictTrend").Image;
            int h;
            using (var g = Graphics.FromImage(trend))
            using (var font = new Font("MS Gothic", 9))
            {
                h = (int)(g.MeasureString("Max", font).Height + 2);
            }
            int red = 0;
            for (int y = h * (row + 1); y < h * (row + 2) - 2; y++)
                for (int x = 413; x < trend.Width; x++)
                    if (trend.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) red++;
            return red > 150;
        }

        public static void Near(double expected, string shown) =>
            Assert.InRange(double.Parse(shown, CultureInfo.InvariantCulture), expected - 0.0501, expected + 0.0501);

        public void Close()
        {
            if (!Form.IsDisposed) Form.Close();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Close();
            Form.Dispose();
            File.Delete(IniPath);
            Directory.Delete(Dir, true);
        }
    }
}
