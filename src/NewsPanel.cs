using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App
{
    /// <summary>
    /// The minimise mark of a frame window's top bar. It only draws the mark; the window that
    /// holds it handles the click and places it by its ActualWidth.
    /// </summary>
    public class NewsPanel : System.Windows.Controls.UserControl
    {
        public NewsPanel()
        {
            Width = 16;
            Height = 16;
            Background = Brushes.Transparent;
            Cursor = Cursors.Hand;
            Path mark = new Path();
            mark.Data = Geometry.Parse("M3,12 L13,12");
            mark.Stroke = Brushes.Gray;
            mark.StrokeThickness = 2;
            Content = mark;
        }
    }
}
