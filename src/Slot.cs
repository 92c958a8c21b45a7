using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace App
{
    /// <summary>
    /// One of the pieces that fall down RotatingGalleryView's canvas when a round starts. The view
    /// sets FallEnabled from its settings and then calls StartFallAnimation on every Slot.
    /// </summary>
    public class Slot : System.Windows.Controls.UserControl
    {
        private static readonly Random random = new Random();
        private readonly TranslateTransform fallTransform = new TranslateTransform();
        private bool fallEnabled = true;

        public Slot()
        {
            RenderTransform = fallTransform;
            //图片为空白占位
            Content = new Image();
        }

        /// <summary>
        /// Whether the piece falls when StartFallAnimation is called. A piece that does not fall
        /// is hidden.
        /// </summary>
        public bool FallEnabled
        {
            get { return fallEnabled; }
            set { fallEnabled = value; }
        }

        /// <summary>
        /// Stops any fall still running and, when FallEnabled is set, drops the piece from where it
        /// stands to the bottom of the canvas that holds it, after a random delay of up to 2 s and
        /// over a random 2 to 5 s, so the pieces do not fall in step. The piece is hidden once it
        /// has fallen.
        /// </summary>
        public void StartFallAnimation()
        {
            fallTransform.BeginAnimation(TranslateTransform.YProperty, null);
            fallTransform.Y = 0;
            if (!fallEnabled)
            {
                Visibility = Visibility.Hidden;
                return;
            }
            Visibility = Visibility.Visible;
            FrameworkElement canvas = VisualTreeHelper.GetParent(this) as FrameworkElement;
            double top = Canvas.GetTop(this);
            if (double.IsNaN(top))
            {
                top = 0;
            }
            double distance = canvas == null ? 0 : Math.Max(0, canvas.ActualHeight - top);
            DoubleAnimation fall = new DoubleAnimation(0, distance, TimeSpan.FromMilliseconds(random.Next(2000, 5000)));
            fall.BeginTime = TimeSpan.FromMilliseconds(random.Next(0, 2000));
            fall.EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseIn };
            fall.Completed += new EventHandler(fall_Completed);
            fallTransform.BeginAnimation(TranslateTransform.YProperty, fall);
        }

        void fall_Completed(object sender, EventArgs e)
        {
            Visibility = Visibility.Hidden;
        }
    }
}
