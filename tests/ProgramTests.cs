/*
 * Exercises the settings, Program's colour matching and colour helpers, and the swatch window. The
 * matching test writes the static Program._judgeColors, which any other code reading it in the
 * same run also sees.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NewFieldConverter.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SettingsHoldTheEightReferenceColoursAsBytes()
        {
            var colors = new Color[8];
            for (var i = 0; i < 8; i++)
            {
                // Read the way Main reads them: the unboxing cast throws unless each entry is a byte.
                var r = (byte) Properties.Settings.Default["R"+i];
                var g = (byte) Properties.Settings.Default["G"+i];
                var b = (byte) Properties.Settings.Default["B"+i];
                colors[i] = Color.FromArgb(r,g,b);
            }

            Assert.Equal(8, colors.Distinct().Count());
        }

        [Fact]
        public void ConvertColorTakesTheFirstReferenceWithinTheInclusiveToleranceElseEight()
        {
            var convertColor = typeof(Program).GetMethod("ConvertColor", BindingFlags.NonPublic | BindingFlags.Static);
            // Expected results: (115,85,115) is 15 off reference 0 on every channel and gives 0;
            // (116,110,110) is 16 off it in red, so reference 1 matches; (110,110,126) is 16 off
            // both in blue and gives 8.
            Program._judgeColors = new[] {Color.FromArgb(100,100,100), Color.FromArgb(110,110,110)};

            Assert.Equal((byte) 0, convertColor.Invoke(null, new object[] {Color.FromArgb(115,85,115)}));
            Assert.Equal((byte) 1, convertColor.Invoke(null, new object[] {Color.FromArgb(116,110,110)}));
            Assert.Equal((byte) 8, convertColor.Invoke(null, new object[] {Color.FromArgb(110,110,126)}));
        }

        [Fact]
        public void AverageHalvesAsItGoesAndRGBtoHSVGivesHueSaturationBrightness()
        {
            var reds = new[] {Color.FromArgb(0,0,0), Color.FromArgb(0,0,0), Color.FromArgb(0,0,0), Color.FromArgb(80,0,0)};
            // The expected 40 is halving at each step, ((0+0)/2+0)/2 then (0+80)/2, where a plain
            // mean of the reds would be 20.
            Assert.Equal(40, reds.Average().R);

            Color.FromArgb(0,0,255).RGBtoHSV(out var hsv);
            Assert.Equal(240f, hsv.H);
            Assert.Equal(1f, hsv.S);
            // The expected 0.5 equals what GetBrightness gives for pure blue.
            Assert.Equal(0.5f, hsv.V);
        }

        [Fact]
        public void ColourWindowShowsTheReferencesInOrderAndStartsTheSliderAt15()
        {
            var colors = Enumerable.Range(0, 8).Select(i => Color.FromArgb(i * 30, 255 - i * 30, 7)).ToArray();

            using (var form = new Form1(colors))
            {
                var swatches = form.Controls.OfType<Label>().ToArray();
                Assert.Equal(8, swatches.Length);
                for (var i = 0; i < 8; i++)
                {
                    var swatch = swatches.Single(s => s.Text == i.ToString());
                    // ToArgb compares only the packed value, not whether the Color was built as
                    // named or from components.
                    Assert.Equal(colors[i].ToArgb(), swatch.BackColor.ToArgb());
                }

                Assert.Equal(15, form.trackBarShikii.Value);
            }
        }
    }
}
