/*
 * Shows the reference colours as a row of numbered square swatches above the designer's threshold
 * slider.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NewFieldConverter
{
    public partial class Form1 : Form
    {
        public Form1(Color[] judgeColors)
        {
            InitializeComponent();

            // One swatch per reference colour, labelled with the digit the result gives that colour.
            for (var i = 0; i < judgeColors.Length; i++)
            {
                Controls.Add(new Label
                {
                    Text = i.ToString(),
                    BackColor = judgeColors[i],
                    ForeColor = judgeColors[i].GetBrightness() < 0.5f ? Color.White : Color.Black,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Location = new Point(12 + i * 48, 12),
                    Size = new Size(40, 40)
                });
            }
        }
    }
}
