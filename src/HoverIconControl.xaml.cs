/*
 * Makes an image button: HoverImage switches among normal, hover, pressed and gray pictures as the
 * mouse moves, leaves, presses and as IsEnabled changes, and LabelText shows the Txt value over
 * it. On Loaded the label and image are sized to the control and the label is centered vertically
 * through its margins. Txt must be set before Loaded, because it is copied into the label only
 * then.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace App
{
    /// <summary>
    /// HoverIconControl.xaml 的交互逻辑
    /// </summary>
    public partial class HoverIconControl : UserControl
    {
        public HoverIconControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on each mouse movement while enabled; a disabled control keeps the gray image set
        /// in UserControl_IsEnabledChanged.
        /// </summary>
        private void image1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsEnabled)
            {
                this.HoverImage.Source = new BitmapImage(new Uri(@"/LuckDraw/image/btnMx.png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Restores the normal image on leave, including after a press.
        /// </summary>
        private void image1_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.IsEnabled)
            {
                this.HoverImage.Source = new BitmapImage(new Uri(@"/LuckDraw/image/btnNormal.png", UriKind.Relative));
            }
        }

        /// <summary>
        /// No handler here restores the image on button release, so the pressed image stays until
        /// the next move or leave replaces it.
        /// </summary>
        private void image1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.IsEnabled)
            {
                this.HoverImage.Source = new BitmapImage(new Uri(@"/LuckDraw/image/btnPress.png", UriKind.Relative));
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Later changes to Txt do not reach the label.
            this.LabelText.Text = Txt;
            this.LabelText.Width = this.ActualWidth;
            this.LabelText.Height = this.ActualHeight;
            this.HoverImage.Width = this.ActualWidth;
            this.HoverImage.Height = this.ActualHeight;
            Thickness tn = new Thickness();
            tn.Left = 0;
            // Equal top and bottom margins center the label; for a 60-high control with a 20-high
            // label each margin is 20.
            tn.Bottom = (this.ActualHeight - this.LabelText.ActualHeight) / 2;
            tn.Right = 0;
            tn.Top = (this.ActualHeight - this.LabelText.ActualHeight) / 2;
            LabelText.Margin = tn;
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsEnabled)
            {
                this.HoverImage.Source = new BitmapImage(new Uri(@"/LuckDraw/image/btnNormal.png", UriKind.Relative));
            }
            else
            {
                this.HoverImage.Source = new BitmapImage(new Uri(@"/LuckDraw/image/btnGray.png", UriKind.Relative));
            }
        }
        string txtValue = "";
        public string Txt
        {
            set { txtValue = value; }
            get { return txtValue; }
        }
    }
}
