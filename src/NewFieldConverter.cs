/*
 * Reads eight reference colors from the application settings and shows a form, then takes a
 * per-channel tolerance from that form's track bar after it closes. A WPF window then supplies the
 * screen coordinates of each cell in a 10-by-21 grid. The primary screen is captured, and four
 * pixels around each cell point are sampled and averaged. Each average becomes the index of the
 * first reference color within tolerance on R, G and B, or 8 if none match, and the 210 digits are
 * printed to the console.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InternalFieldConverter;
using System.Windows.Forms.Integration;

namespace NewFieldConverter
{
    public static class Program
    {
        public static Color[] _judgeColors;

        public static byte[] resultValues;

        /// <summary>
        /// Indexed as y * WIDTH + x, so it must hold at least 210 points; entries 0 and 1 also set
        /// the sampling margin.
        /// </summary>
        public static (int,int)[] fieldPoints;
        /// <summary>
        /// Allowed difference per RGB channel, replaced by the track bar value before any
        /// comparison.
        /// </summary>
        private static float _gosa = 15;

        private const int WIDTH = 10;
        private const int HEIGHT = 21;
        
        public struct HSV
        {

            public float H;

            public float S;

            public float V;

            public HSV(float h, float s, float v)
            {
                H = h;
                S = s;
                V = v;
            }
        }
        
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            _judgeColors = new Color[8];
            resultValues = new byte[WIDTH*HEIGHT];

            var judgeColors = new List<Color>();

            for (var i = 0; i < 8; i++)
            {
                var r = (byte) Properties.Settings.Default["R"+i];
                var g = (byte) Properties.Settings.Default["G"+i];
                var b = (byte) Properties.Settings.Default["B"+i];
                judgeColors.Add(Color.FromArgb(r,g,b));
            }

            // Fills the static array that ConvertColor reads, so this must happen before
            // classification.
            judgeColors.CopyTo(_judgeColors);
            var colorWindow = new Form1(judgeColors.ToArray());
            Application.Run(colorWindow);

            _gosa = colorWindow.trackBarShikii.Value;

            var wpfWindow = new InternalFieldConverter.MainWindow();
            
            ElementHost.EnableModelessKeyboardInterop(wpfWindow);
            
            wpfWindow.ShowDialog();
            fieldPoints = wpfWindow._points;

            var monitorSize = Screen.PrimaryScreen.Bounds;
            var screenShot = new Bitmap(monitorSize.Width,monitorSize.Height);
            
            var graphics = Graphics.FromImage(screenShot);
            // Sample coordinates must lie inside this bitmap, or GetPixel throws.
            graphics.CopyFromScreen(new Point(0,0),new Point(0,0), screenShot.Size);
            graphics.Dispose();

            for (var y = 0; y < HEIGHT; y++)
            {
                for (var x = 0; x < WIDTH; x++)
                {
                    // Thirty percent of the gap between the first two points, truncated: points at
                    // x = 100 and x = 140 give 12, so the corners sit 12 pixels off in each
                    // direction.
                    var mgn = (int) ((fieldPoints[1].Item1-fieldPoints[0].Item1) * 0.3f);
                    var leftBottom = screenShot.GetPixel(fieldPoints[y * WIDTH + x].Item1-mgn, fieldPoints[y * WIDTH + x].Item2+mgn);
                    var rightBottom = screenShot.GetPixel(fieldPoints[y * WIDTH + x].Item1+mgn, fieldPoints[y * WIDTH + x].Item2+mgn);
                    var rightTop = screenShot.GetPixel(fieldPoints[y * WIDTH + x].Item1+mgn, fieldPoints[y * WIDTH + x].Item2-mgn);
                    var leftTop = screenShot.GetPixel(fieldPoints[y * WIDTH + x].Item1-mgn, fieldPoints[y * WIDTH + x].Item2-mgn);
                    
                    resultValues[y * WIDTH + x] = ConvertColor(Extension.Average(new[] {leftBottom,rightBottom,rightTop,leftTop}));
                }
            }

            var result = string.Empty;

            for (var y = 0;y < HEIGHT;y++)
            {
                for (var x = 0;x < WIDTH;x++)
                {
                    // Each value is one digit from 0 to 8, so the string is exactly 210 characters
                    // with no separators.
                    result += resultValues[y * WIDTH + x].ToString();
                }
            }

            Console.WriteLine(result);
        }
        private static byte ConvertColor(Color color)
        {
            // The first matching color wins when tolerances overlap, so the settings order decides
            // ties.
            for (var i = 0; i < _judgeColors.Length; i++)
                if (AlmostOk(color,_judgeColors[i]))
                    return (byte)i;
            return 8;
        }

        private static bool AlmostOk(Color color, Color judgeColor)
        {
            // Bounds are inclusive: a reference R of 100 with tolerance 15 accepts 85 through 115.
            if (color.R >= judgeColor.R - _gosa && color.R <= judgeColor.R + _gosa)
                if(color.G >= judgeColor.G - _gosa && color.G <= judgeColor.G + _gosa)
                    if(color.B >= judgeColor.B - _gosa && color.B <= judgeColor.B + _gosa)
                        return true;

            return false;
        }
    }

    public static class Extension
    {
        public static void RGBtoHSV(this Color color,out Program.HSV hsv)
        {
            // Hue is in degrees; saturation and brightness range from 0 to 1.
            hsv = new Program.HSV(color.GetHue(),color.GetSaturation(),color.GetBrightness());
        }

        public static Color Average(this Color[] colors)
        {
            // The running halving weights later entries more heavily: R values 0, 0, 0, 200 give
            // 100, not 50. An empty array throws here.
            int r = colors[0].R;
            int g = colors[0].G;
            int b = colors[0].B;
            for (var i = 1; i < colors.Length; i++)
            {
                r += colors[i].R;
                r /= 2;
                g += colors[i].G;
                g /= 2;
                b += colors[i].B;
                b /= 2;
            }

            return Color.FromArgb(r,g,b);
        }
    }
}
