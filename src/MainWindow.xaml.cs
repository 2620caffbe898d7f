/*
 * Records the screen positions of left clicks on the canvas, drawing a red dot at each, and on
 * Enter copies them in click order to _points and closes the window. Until Enter is pressed
 * _points stays null.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace InternalFieldConverter
{
    public partial class MainWindow : Window
    {
        public (int,int)[] _points;

        private readonly List<(int,int)> _clicked = new List<(int,int)>();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var position = e.GetPosition(canvas);
            // Screen pixels, the coordinates of the screenshot that Main samples.
            var screen = canvas.PointToScreen(position);
            // The casts truncate, so a screen X of 10.7 is stored as 10.
            _clicked.Add(((int) screen.X, (int) screen.Y));

            var mark = new Ellipse { Width = 6, Height = 6, Fill = Brushes.Red };
            // Offsetting by half the 6-pixel size centres the dot on the click, in canvas
            // coordinates.
            Canvas.SetLeft(mark, position.X - 3);
            Canvas.SetTop(mark, position.Y - 3);
            canvas.Children.Add(mark);
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter)
                return;

            _points = _clicked.ToArray();
            Close();
        }
    }
}
