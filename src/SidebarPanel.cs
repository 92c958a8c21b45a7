using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App
{
    /// <summary>
    /// The close mark of a frame window's top bar. It only draws the mark; the window that holds
    /// it handles the click and places it by its ActualWidth.
    /// </summary>
    public class SidebarPanel : System.Windows.Controls.UserControl
    {
        public SidebarPanel()
        {
            Width = 16;
            Height = 16;
            Background = Brushes.Transparent;
            Cursor = Cursors.Hand;
            Path mark = new Path();
            mark.Data = Geometry.Parse("M3,3 L13,13 M13,3 L3,13");
            mark.Stroke = Brushes.Gray;
            mark.StrokeThickness = 2;
            Content = mark;
        }
    }
}
