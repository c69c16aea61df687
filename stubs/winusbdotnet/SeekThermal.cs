// Stand-in for the Seek Thermal USB camera and its driver library, which need the device.
// It plays a scene file instead: SEEKTHERMAL_SCENE names the file (no file, no camera) and
// SEEKTHERMAL_PRODUCT sets the ProductID (17 is the 320 x 240 camera, anything else 208 x 156).
// The scene is plain text, one line a row of raw sensor counts split by spaces or commas,
// stretched to the sensor size; 0 is a dead pixel. It is read again when the file changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace winusbdotnet.UsbDevices
{
    public class SeekThermalDevice
    {
        public int ProductID { get; set; }
        public string ScenePath { get; set; }
    }

    public class ThermalFrame
    {
        public byte StatusByte { get; set; }
        public ushort[] RawDataU16 { get; set; }
    }

    public class SeekThermal
    {
        const int FrameMilliseconds = 111;
        const int ReferenceEvery = 50;

        readonly SeekThermalDevice device;
        readonly int width, height;
        int frameNumber;
        bool stopped;
        string sceneText;
        ushort[] scene;

        public static IEnumerable<SeekThermalDevice> Enumerate()
        {
            string path = Environment.GetEnvironmentVariable("SEEKTHERMAL_SCENE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                yield break;
            }
            int product;
            int.TryParse(Environment.GetEnvironmentVariable("SEEKTHERMAL_PRODUCT"), out product);
            yield return new SeekThermalDevice { ProductID = product, ScenePath = path };
        }

        public SeekThermal(SeekThermalDevice device)
        {
            this.device = device;
            width = device.ProductID == 17 ? 320 : 208;
            height = device.ProductID == 17 ? 240 : 156;
        }

        /// <summary>
        /// Waits for the next frame: gain (status 4) first, then a reference frame (status 1)
        /// every ReferenceEvery frames, image frames (status 3) between them.
        /// </summary>
        public ThermalFrame GetFrameBlocking()
        {
            Thread.Sleep(FrameMilliseconds);
            var frame = new ThermalFrame { RawDataU16 = new ushort[width * height] };
            if (stopped)
            {
                return frame;
            }
            LoadScene();
            int n = frameNumber++;
            frame.StatusByte = (byte)(n == 0 ? 4 : (n - 1) % ReferenceEvery == 0 ? 1 : 3);
            for (int i = 0; i < frame.RawDataU16.Length; i++)
            {
                if (scene[i] == 0)
                {
                    continue;
                }
                int pattern = (i * 37 + i / width * 11) % 300;
                switch (frame.StatusByte)
                {
                    case 4: frame.RawDataU16[i] = 6000; break;
                    case 1: frame.RawDataU16[i] = (ushort)(7000 + pattern); break;
                    default: frame.RawDataU16[i] = (ushort)(pattern + 7000 + scene[i] - 7500); break;
                }
            }
            return frame;
        }

        public void Deinit()
        {
            stopped = true;
        }

        void LoadScene()
        {
            string text = File.ReadAllText(device.ScenePath);
            if (text == sceneText)
            {
                return;
            }
            ushort[][] grid = text.Split('\n')
                .Select(line => line.Split(new[] { ' ', ',', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(cells => cells.Length > 0)
                .Select(cells => cells.Select(ushort.Parse).ToArray())
                .ToArray();
            var stretched = new ushort[width * height];
            for (int y = 0; y < height; y++)
            {
                ushort[] row = grid[y * grid.Length / height];
                for (int x = 0; x < width; x++)
                {
                    stretched[y * width + x] = row[x * row.Length / width];
                }
            }
            scene = stretched;
            sceneText = text;
        }
    }
}
