/*
 * Draws a resize-and-move frame over a FrameworkElement that sits in a Canvas: eight small square
 * thumbs at its corners and edge midpoints, a transparent thumb covering the element, and four
 * gray border lines. Dragging a resize thumb changes the element's Width or Height, and for top or
 * left thumbs also its Canvas.Top or Canvas.Left, so the opposite edge stays put. Dragging the
 * covering thumb shifts Canvas.Left and Canvas.Top. ArrangeThumbs places every child, both on each
 * layout pass and after each resize step, and any finished drag raises Changed.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App
{
    /// <summary>
    /// Children are kept in a fixed order: the eight resize thumbs, then the move thumb, then the
    /// four border lines, and ArrangeThumbs relies on the lines being last.
    /// </summary>
    internal class ResizeAdorner : Adorner
    {
        public ResizeAdorner(FrameworkElement adornedElement) : base(adornedElement)
        {
            visualChildren = new VisualCollection(this);
            visualChildren.Add(topLeft = CreateResizeThumb(Cursors.SizeNWSE, HorizontalAlignment.Left, VerticalAlignment.Top));
            visualChildren.Add(topRight = CreateResizeThumb(Cursors.SizeNESW, HorizontalAlignment.Right, VerticalAlignment.Top));
            visualChildren.Add(bottomLeft = CreateResizeThumb(Cursors.SizeNESW, HorizontalAlignment.Left, VerticalAlignment.Bottom));
            visualChildren.Add(bottomRight = CreateResizeThumb(Cursors.SizeNWSE, HorizontalAlignment.Right, VerticalAlignment.Bottom));
            visualChildren.Add(topCenter = CreateResizeThumb(Cursors.SizeNS, HorizontalAlignment.Center, VerticalAlignment.Top));
            visualChildren.Add(bottomCenter = CreateResizeThumb(Cursors.SizeNS, HorizontalAlignment.Center, VerticalAlignment.Bottom));
            visualChildren.Add(leftCenter = CreateResizeThumb(Cursors.SizeWE, HorizontalAlignment.Left, VerticalAlignment.Center));
            visualChildren.Add(rightCenter = CreateResizeThumb(Cursors.SizeWE, HorizontalAlignment.Right, VerticalAlignment.Center));
            visualChildren.Add(moveThumb = CreateMoveThumb());
            topLine = new Line();
            rightLine = new Line();
            bottomLine = new Line();
            leftLine = new Line();
            visualChildren.Add(topLine);
            visualChildren.Add(rightLine);
            visualChildren.Add(bottomLine);
            visualChildren.Add(leftLine);
            // Opacity 0 hides the move thumb while it still takes mouse input, so the element's
            // whole area works as a drag handle.
            moveThumb.Opacity = 0.0;
        }

        /// <summary>
        /// Raised with no arguments; handlers read the element's new size and position themselves.
        /// </summary>
        public event ChangedHandler Changed;

        /// <summary>
        /// Draws the border in the adorner's coordinates, from (0,0) to (Width, Height), so it
        /// needs Width and Height to be real numbers, which ArrangeThumbs ensures first.
        /// </summary>
        private void UpdateLines(FrameworkElement element)
        {
            topLine.Stroke = Brushes.Gray;
            topLine.StrokeThickness = lineThickness;
            topLine.X1 = 0.0;
            topLine.Y1 = 0.0;
            topLine.X2 = element.Width;
            topLine.Y2 = 0.0;
            rightLine.Stroke = Brushes.Gray;
            rightLine.StrokeThickness = lineThickness;
            rightLine.X1 = element.Width;
            rightLine.Y1 = 0.0;
            rightLine.X2 = element.Width;
            rightLine.Y2 = element.Height;
            bottomLine.Stroke = Brushes.Gray;
            bottomLine.StrokeThickness = lineThickness;
            bottomLine.X1 = 0.0;
            bottomLine.Y1 = element.Height;
            bottomLine.X2 = element.Width;
            bottomLine.Y2 = element.Height;
            leftLine.Stroke = Brushes.Gray;
            leftLine.StrokeThickness = lineThickness;
            leftLine.X1 = 0.0;
            leftLine.Y1 = 0.0;
            leftLine.X2 = 0.0;
            leftLine.Y2 = element.Height;
        }

        /// <summary>
        /// Takes all the space offered; placement is done in ArrangeOverride.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            return availableSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            ArrangeThumbs();
            return finalSize;
        }

        private void ArrangeThumbs()
        {
            ArrangeThumbs(0.0, 0.0);
        }

        /// <summary>
        /// When Width or Height is NaN (auto), the rendered ActualWidth or ActualHeight is copied
        /// into it, which fixes the element's size from then on. The resize code needs real numbers
        /// to add deltas to.
        /// </summary>
        private void ArrangeThumbs(double offsetX, double offsetY)
        {
            FrameworkElement element = AdornedElement as FrameworkElement;
            if (double.IsNaN(element.Width))
            {
                element.Width = element.ActualWidth;
            }
            if (double.IsNaN(element.Height))
            {
                element.Height = element.ActualHeight;
            }
            // Each 6x6 thumb is shifted by half its size to sit over its point. For a 100x50
            // element the bottom-right rect starts at (97, 47) and the top-centre rect at x = (100
            // - 3) / 2 = 48.5.
            double half = 3.0;
            Size size = new Size(6.0, 6.0);
            topLeft.Arrange(new Rect(new Point(-half, -half), size));
            topRight.Arrange(new Rect(new Point(element.Width - half, -half), size));
            bottomLeft.Arrange(new Rect(new Point(-half, element.Height - half), size));
            bottomRight.Arrange(new Rect(new Point(element.Width - half, element.Height - half), size));
            topCenter.Arrange(new Rect(new Point((element.Width - half) / 2.0, -half), size));
            bottomCenter.Arrange(new Rect(new Point((element.Width - half) / 2.0, element.Height - half), size));
            leftCenter.Arrange(new Rect(new Point(-half, (element.Height - half) / 2.0), size));
            rightCenter.Arrange(new Rect(new Point(element.Width - half, (element.Height - half) / 2.0), size));
            Size size2 = new Size(element.Width, element.Height);
            // With non-zero offsets the move thumb is shifted back by half of each offset; the
            // parameterless overload passes zeros.
            if (offsetX == 0.0 && offsetY == 0.0)
            {
                moveThumb.Arrange(new Rect(new Point(0.0, 0.0), size2));
            }
            else
            {
                moveThumb.Arrange(new Rect(new Point(-offsetX / 2.0, -offsetY / 2.0), size2));
            }
            moveThumb.Width = element.Width;
            moveThumb.Height = element.Height;
            UpdateLines(element);
            Rect rect = default(Rect);
            rect.Width = element.Width;
            rect.Height = element.Height;
            Rect rect2 = rect;
            // The last four children are the border lines from the constructor; each gets an
            // element-sized rect so the coordinates from UpdateLines map straight onto the
            // element. Adding children after the lines would make this arrange the wrong visuals.
            if (VisualChildrenCount > 0)
            {
                UIElement e2 = GetVisualChild(VisualChildrenCount - 1) as UIElement;
                e2.Arrange(rect2);
                UIElement e3 = GetVisualChild(VisualChildrenCount - 2) as UIElement;
                e3.Arrange(rect2);
                UIElement e4 = GetVisualChild(VisualChildrenCount - 3) as UIElement;
                e4.Arrange(rect2);
                UIElement e5 = GetVisualChild(VisualChildrenCount - 4) as UIElement;
                e5.Arrange(rect2);
            }
        }

        /// <summary>
        /// Sized from the rendered size, or 6 when nothing has rendered yet; ArrangeThumbs later
        /// resets it to Width and Height.
        /// </summary>
        private Thumb CreateMoveThumb()
        {
            FrameworkElement frameworkElement = AdornedElement as FrameworkElement;
            Thumb thumb = new Thumb
            {
                Width = (frameworkElement.ActualWidth == 0.0 ? 6.0 : frameworkElement.ActualWidth),
                Height = ((frameworkElement.ActualHeight == 0.0) ? 6.0 : frameworkElement.ActualHeight),
                Cursor = Cursors.SizeAll
            };
            thumb.DragDelta += new DragDeltaEventHandler(MoveThumb_DragDelta);
            thumb.DragCompleted += delegate(object s, DragCompletedEventArgs e)
            {
                if (Changed != null)
                {
                    Changed();
                }
            };
            return thumb;
        }

        /// <summary>
        /// Each thumb is arranged into a rect of exactly its own size, so its alignments do not
        /// change where it appears; ResizeByDelta reads them to choose which edges move. The
        /// ThumbDragContext ties the thumb to this adorner for its DragDelta handler.
        /// </summary>
        private Thumb CreateResizeThumb(Cursor cursor, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment)
        {
            ResizeAdorner.ThumbDragContext context = new ResizeAdorner.ThumbDragContext();
            context.owner = this;

            Thumb thumb = new Thumb
            {
                Width = 6.0,
                Height = 6.0,
                HorizontalAlignment = horizontalAlignment,
                VerticalAlignment = verticalAlignment,
                Cursor = cursor
            };
            // Replaces the default Thumb look with a white rectangle with a 1-unit black outline.
            ControlTemplate template = new ControlTemplate(typeof(Thumb));
            template.VisualTree = this.CreateThumbVisual(new SolidColorBrush(Colors.White));
            thumb.Template = template;
            context.thumb = thumb;
            context.thumb.DragStarted += new DragStartedEventHandler(this.thumb_DragStarted);
            context.thumb.DragDelta += new DragDeltaEventHandler(context.ResizeByDelta);
            context.thumb.DragCompleted += delegate(object s, DragCompletedEventArgs e)
            {
                if (Changed != null)
                {
                    Changed();
                }
            };

            return context.thumb;
        }

        /// <summary>
        /// Attached only to resize thumbs; stores the element's size and the screen cursor position
        /// when a resize drag begins.
        /// </summary>
        private void thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            FrameworkElement frameworkElement = AdornedElement as FrameworkElement;
            startWidth = frameworkElement.Width;
            startHeight = frameworkElement.Height;
            GetCursorPos(out startCursorPosition);
        }

        /// <summary>
        /// The brush passed in is itself changed to opacity 1 before the template shares it.
        /// </summary>
        private FrameworkElementFactory CreateThumbVisual(Brush fill)
        {
            fill.Opacity = 1.0;
            FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(Rectangle));
            frameworkElementFactory.SetValue(Shape.FillProperty, fill);
            frameworkElementFactory.SetValue(Shape.StrokeProperty, Brushes.Black);
            frameworkElementFactory.SetValue(Shape.StrokeThicknessProperty, 1.0);
            return frameworkElementFactory;
        }

        /// <summary>
        /// These overrides expose visualChildren to WPF; without them the thumbs and lines are
        /// neither drawn nor hit-tested.
        /// </summary>
        protected override Visual GetVisualChild(int index)
        {
            return visualChildren[index];
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return visualChildren.Count;
            }
        }

        /// <summary>
        /// Canvas.GetLeft and GetTop return NaN when unset, and NaN plus a change stays NaN, so
        /// moving needs both attached values set beforehand.
        /// </summary>
        private void MoveThumb_DragDelta(object s, DragDeltaEventArgs e)
        {
            FrameworkElement frameworkElement = AdornedElement as FrameworkElement;
            if (frameworkElement == null)
            {
                return;
            }
            Canvas.SetLeft(frameworkElement, Canvas.GetLeft(frameworkElement) + e.HorizontalChange);
            Canvas.SetTop(frameworkElement, Canvas.GetTop(frameworkElement) + e.VerticalChange);
        }

        /// <summary>
        /// Two ints in declaration order, matching the Win32 POINT that GetCursorPos fills with
        /// screen coordinates.
        /// </summary>
        public struct IntPoint
        {
            public IntPoint(int x, int y)
            {
                X = x;
                Y = y;
            }

            public int X;

            public int Y;
        }

        public delegate void ChangedHandler();

        private Thumb topLeft;

        private Thumb topRight;

        private Thumb bottomLeft;

        private Thumb bottomRight;

        private Thumb topCenter;

        private Thumb bottomCenter;

        private Thumb leftCenter;

        private Thumb rightCenter;

        private Thumb moveThumb;

        private VisualCollection visualChildren;

        private Line topLine;

        private Line rightLine;

        private Line bottomLine;

        private Line leftLine;

        private ResizeAdorner.IntPoint startCursorPosition;

        private double startWidth;

        private double startHeight;

        private double lineThickness = 0.2;

        /// <summary>
        /// Win32 call writing the cursor position in screen pixels; it returns false on failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos", CharSet = CharSet.Auto)]
        public static extern bool GetCursorPos(out ResizeAdorner.IntPoint point);

        /// <summary>
        /// Pairs one resize thumb with its adorner so the DragDelta handler knows which handle
        /// moved.
        /// </summary>
        private sealed class ThumbDragContext
        {
            /// <summary>
            /// Vertical alignment picks the edge: Top shrinks Height and moves Canvas.Top by the
            /// same change, keeping the bottom edge fixed, while Bottom only grows Height.
            /// Horizontal alignment works the same way with Left and Right. Center matches no case,
            /// so edge-midpoint handles change only one dimension.
            /// </summary>
            public void ResizeByDelta(object sender, DragDeltaEventArgs e)
            {
                FrameworkElement frameworkElement = owner.AdornedElement as FrameworkElement;
                if (frameworkElement == null)
                {
                    return;
                }
                switch (thumb.VerticalAlignment)
                {
                    case VerticalAlignment.Top:
                        // A step that would make the height zero or negative is dropped whole. For
                        // example, Height 50 and Top 10 with change +20 give Height 30 and Top 30,
                        // so the bottom stays at 60; a change of +60 would give -10, so nothing
                        // moves.
                        if (frameworkElement.Height - e.VerticalChange > 0.0)
                        {
                            frameworkElement.Height = frameworkElement.Height - e.VerticalChange;
                            Canvas.SetTop(frameworkElement, Canvas.GetTop(frameworkElement) + e.VerticalChange);
                        }
                        break;
                    case VerticalAlignment.Bottom:
                        if (frameworkElement.Height + e.VerticalChange > 0.0)
                        {
                            frameworkElement.Height = frameworkElement.Height + e.VerticalChange;
                        }
                        break;
                }
                switch (thumb.HorizontalAlignment)
                {
                    case HorizontalAlignment.Left:
                        if (frameworkElement.Width - e.HorizontalChange > 0.0)
                        {
                            frameworkElement.Width = frameworkElement.Width - e.HorizontalChange;
                            Canvas.SetLeft(frameworkElement, Canvas.GetLeft(frameworkElement) + e.HorizontalChange);
                        }
                        break;
                    case HorizontalAlignment.Right:
                        if (frameworkElement.Width + e.HorizontalChange > 0.0)
                        {
                            frameworkElement.Width = frameworkElement.Width + e.HorizontalChange;
                        }
                        break;
                }
                // Marks the drag step handled, then places the thumbs and lines at once instead of
                // on the next layout pass.
                e.Handled = true;
                owner.ArrangeThumbs();
            }

            public Thumb thumb;

            public ResizeAdorner owner;
        }
    }
}
