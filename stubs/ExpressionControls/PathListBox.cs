// Stand-in for the PathListBox of the Expression Blend controls (not served by any registry here).
// It holds only what the project uses: a list box whose items are laid out one after another in a
// row, the straight path that RotatingGalleryView spells a winner's text along, one letter per item.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/controls", "Microsoft.Expression.Controls")]

namespace Microsoft.Expression.Controls
{
    public class PathListBox : ListBox
    {
        public PathListBox()
        {
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(row);
            HorizontalContentAlignment = HorizontalAlignment.Center;
        }
    }
}
