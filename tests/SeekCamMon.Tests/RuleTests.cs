using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SeekCamMon.Tests
{
    /// <summary>The rules that the jobs rest on, grouped.</summary>
    public class RuleTests
    {
        static string Ini => File.ReadAllText(Running.IniPath);

        static double IniValue(string key) =>
            double.Parse(Regex.Match(Ini, "^" + key + "=(.*)$", RegexOptions.Multiline).Groups[1].Value, CultureInfo.InvariantCulture);

        [Fact]
        public void KelvinScaleAndSettingsDialogTakeConvertedValuesInKAndF()
        {
            string ini = "TREND_RANGE_AUTO=False\nTREND_RANGE_MAX=330.0\nTREND_RANGE_MIN=-40.0\n" +
                         "AlarmEnableMax=True\nAlarmTempMax=300.0\n";
            using (var app = new Running(ini: ini))
            {
                app.Menu("MenuItemUnitK").PerformClick();
                app.Frames(2);
                Running.Near(328.15, app.Text("lblMaxTemp"));
                Running.Near(278.15, app.Text("lblMinTemp"));
                Running.Near(603.15, app.Text("lbl_RangeMax"));
                foreach (string unit in new[] { "MenuItemUnitK", "MenuItemUnitF" })
                {
                    app.Menu(unit).PerformClick();
                    decimal shown = 0;
                    Running.OnDialog("FormSetting", dlg =>
                    {
                        shown = Running.Find<NumericUpDown>(dlg, "num_AlarmMaxTemp").Value;
                        Running.Find<Button>(dlg, "btn_Apply").PerformClick();
                    });
                    app.Menu("MenuItemSettings").PerformClick();
                    Assert.Equal(unit == "MenuItemUnitK" ? 573.15m : 572m, shown);
                }
                app.Menu("MenuItemUnitC").PerformClick();
                app.Close();
                Assert.Equal(300.0, IniValue("AlarmTempMax"), 6);
                Assert.Equal(330.0, IniValue("TREND_RANGE_MAX"), 6);
                Assert.Equal(-40.0, IniValue("TREND_RANGE_MIN"), 6);
            }
        }

        [Fact]
        public void CorrectionRemovesPatternFillsDeadPixelAndFiltersNoise()
        {
            var scene = Running.Scene(208, 156);
            scene[0, 100] = 0;          // dead pixel on the top row, read by a point
            scene[60, 60] = 9000;       // a single noisy pixel
            using (var app = new Running(scene))
            {
                app.Frames(1);
                app.Mouse("MouseClick", MouseButtons.Left, 200, 0);
                Assert.Equal(new[] { "25.0", "25.0", "25.0", "", "" }, app.Record().Skip(2));
            }
        }

        [Fact]
        public void ProCameraCorrectsEveryRow()
        {
            var scene = Running.Scene();
            scene[5, 1] = Running.Hot;
            scene[0, 6] = Running.Cold;
            using (var app = new Running(scene, product: "17"))
            {
                app.Frames(2);
                Assert.Equal("55.0", app.Text("lblMaxTemp"));
                Assert.Equal("5.0", app.Text("lblMinTemp"));
            }
        }

        [Fact]
        public void AutoRangeLeavesOutBinsUnderTwoPercentOfThePeak()
        {
            var scene = Running.Scene(208, 156);
            for (int y = 60; y < 80; y++)
                for (int x = 100; x < 120; x++)
                    scene[y, x] = Running.Hot;
            using (var app = new Running(scene))
            {
                app.Frames(1);
                Assert.Equal("55.0", app.Record()[3]);
                Assert.Equal("25.0", app.Text("lblMaxTemp"));
            }
            // 376.5 °C past the histogram's last bin, -54.0 °C below the sliders' span.
            scene = Running.Scene();
            scene[1, 1] = 21010;
            for (int x = 0; x < 8; x++) scene[4, x] = scene[5, x] = 3790;
            using (var app = new Running(scene))
            {
                app.Frames(2);
                Assert.Equal(new[] { "-54.0", "376.5" }, app.Record().Skip(2).Take(2));
                Assert.Equal("25.0", app.Text("lblMaxTemp"));
                Assert.Equal("-54.0", app.Text("lblMinTemp"));
                Assert.Equal(4000, app.Get<TrackBar>("TrackRangeMin").Value);
            }
        }

        [Fact]
        public void AlarmOverWithoutHoldFollowsTheValue()
        {
            string ini = "POINT_1_X=40\nPOINT_1_Y=40\nPOINT_2_X=45\nPOINT_2_Y=45\n" +
                         "AlarmEnablePoint1=True\nAlarmTempPoint1=50.0\nAlarmEnablePoint2=True\nAlarmTempPoint2=60.0\n";
            using (var app = new Running(ini: ini))
            {
                app.Frames(2);
                Assert.True(app.Alarmed(2));
                Assert.False(app.Alarmed(3));
                app.WriteScene(Running.Scene());
                app.Frames(3);
                Assert.False(app.Alarmed(2));
            }
        }

        [Fact]
        public void IniEmptyEntryWritesDefaultBackAndUnparsableKeepsDefault()
        {
            using (var app = new Running(ini: "SHOW_MAX=\nSHOW_MIN=maybe\nTEMP_UNIT=X\nSAVE_REC_COUNT=many\n"))
            {
                Assert.Contains("SHOW_MAX=False", Ini);
                Assert.Contains("SHOW_MIN=maybe", Ini);
                Assert.False(app.Menu("MenuItemMinTemp").Checked);
                Assert.Equal("°C", app.Text("lblUnit"));
                Assert.Equal(0, app.Get<NumericUpDown>("num_RecFrameCount").Value);
            }
        }

        [Fact]
        public void SettingsRefuseMaxNotAboveMinWithoutAutoRange()
        {
            using (var app = new Running())
            {
                string message = null;
                bool stillOpen = false;
                Running.OnDialog("FormSetting", dlg =>
                {
                    Running.Find<CheckBox>(dlg, "chk_TrendAuto").Checked = false;
                    Running.Find<NumericUpDown>(dlg, "num_TrendRangeMax").Value = 30;
                    Running.Find<NumericUpDown>(dlg, "num_TrendRangeMin").Value = 30;
                    Running.OnDialog("MessageBox", box => { message = Running.Message(box); box.Close(); });
                    Running.Find<Button>(dlg, "btn_Apply").PerformClick();
                    stillOpen = dlg.Visible;
                    Running.Find<Button>(dlg, "btn_Cancel").PerformClick();
                });
                app.Menu("MenuItemSettings").PerformClick();
                Assert.Equal("Trend Range Max must be greater than Trend Range Min", message);
                Assert.True(stillOpen);
                app.Close();
                Assert.Contains("TREND_RANGE_AUTO=True", Ini);
                Assert.Contains("TREND_RANGE_MAX=0.0", Ini);
            }
        }

        [Fact]
        public void RecordingWithFrameCountZeroRunsUntilStopped()
        {
            using (var app = new Running())
            {
                app.Get<CheckBox>("chk_CsvFile").Checked = true;
                app.Get<NumericUpDown>("num_RecFrameCount").Value = 0;
                app.Click("BtnRecord");
                app.Frames(6);
                Assert.Equal("Stop Recording", app.Text("BtnRecord"));
                app.Click("BtnRecord");
                Assert.Equal("Start Recording", app.Text("BtnRecord"));
                int lines = File.ReadAllLines(Directory.GetFiles(app.Dir, "*.csv").Single()).Length;
                Assert.True(lines >= 7, lines.ToString());
                app.Frames(2);
                Assert.Equal(lines, File.ReadAllLines(Directory.GetFiles(app.Dir, "*.csv").Single()).Length);
            }
        }
    }
}
