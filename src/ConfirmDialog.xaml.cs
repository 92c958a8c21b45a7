/*
 * Shows a full-window confirmation overlay whose text comes from Msg and whose answer is read back
 * through IsConfired after it closes. On load it either maximizes or copies the geometry stored on
 * MainWindow3, centres the dialog border and fades the background between two fixed colours. The
 * two buttons or the keyboard set the answer, run the reverse fade and close the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;

namespace App
{
    /// <summary>
    /// ConfirmDialog.xaml 的交互逻辑
    /// </summary>
    public partial class ConfirmDialog
    {
        bool confirmed;
        /// <summary>
        /// Replaced with a new animation on every fade; it is not reused across calls.
        /// </summary>
        ColorAnimation colorAnimation;//变色动画
        bool hasAnswered;
        /// <summary>
        /// Written only by the two button handlers, so it stays false if the window is closed any
        /// other way.
        /// </summary>
        public bool IsConfired
        {
            get { return confirmed; }
            set { confirmed = value; }
        }
        public ConfirmDialog()
        {
            InitializeComponent();
        }
        //对话框内容
        string message = "";
        public string Msg
        {
            get { return message; }
            set { message = value; }
        }
        double dialogWidth = 400;
        double dialogHeight = 400;
        public double Wid
        {
            get { return dialogWidth; }
            set { dialogWidth = value; }
        }
        public double Heigh
        {
            get { return dialogHeight; }
            set { dialogHeight = value; }
        }
        string startColorName = "#FF5C4D20"; //起始颜色
        string endColorName = "#FF3D1F10";  //结束颜色
        int animationDuration = 500;
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            messageText.Text = Msg; //赋值对话框内容
            //判断主窗口是否已打开
            bool hasMainWindow = false;
            // Scans every open window and sets the flag if any one of them is exactly MainWindow2,
            // not a subclass.
            for (int i = 0; i < Application.Current.Windows.Count; i++)
            {
                if (Application.Current.Windows[i].GetType() == typeof(MainWindow2))
                {
                    hasMainWindow = true;
                }
            }
            if (hasMainWindow)   //最大化
            {
                this.Left = 0.0;
                this.Top = 0.0;
                this.WindowState = System.Windows.WindowState.Maximized;
            }
            else   //与主窗口的位置和大小一致
            {
                this.Width = MainWindow3.LastWindowWidth;
                this.Height = MainWindow3.LastWindowHeight;
                this.Left = MainWindow3.LastLeft;
                this.Top = MainWindow3.LastTop;
                this.WindowState = System.Windows.WindowState.Normal;
            }
            //对话框居中
            Thickness thk = new Thickness();
            // Places the border horizontally centred and vertically half its own height above
            // centre, e.g. height 800 and border 200 give (800-200)/2 - 100 = 200.
            thk.Left = (this.Width - dialogBorder.Width) / 2;
            thk.Top = (this.Height - dialogBorder.Height) / 2 - dialogBorder.Height / 2;
            dialogBorder.Margin = thk;
            //设置窗体渐变色
            SolidColorBrush SouBrush = new SolidColorBrush();
            // Fades from the start colour to the end colour over animationDuration milliseconds on
            // a brush created only for this window.
            colorAnimation = new ColorAnimation();
            colorAnimation.From = GetColor(startColorName);
            colorAnimation.To = GetColor(endColorName);
            colorAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            SouBrush.BeginAnimation(SolidColorBrush.ColorProperty, colorAnimation);
            this.Background = SouBrush;
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.hasAnswered = true;
            this.IsConfired = true;
            ColorGennerator();
            this.Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.hasAnswered = true;
            this.IsConfired = false;
            ColorGennerator();
            this.Close();
        }
        /// <summary>
        /// Runs the same fade as on load but from the end colour back to the start colour.
        /// </summary>
        private void ColorGennerator()
        {
            SolidColorBrush SouBrush = new SolidColorBrush();
            colorAnimation = new ColorAnimation();
            colorAnimation.From = GetColor(endColorName);
            colorAnimation.To = GetColor(startColorName);
            colorAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            SouBrush.BeginAnimation(SolidColorBrush.ColorProperty, colorAnimation);
            this.Background = SouBrush;
        }

        /// <summary>
        /// Parses a colour string such as "#FF5C4D20"; any parse failure falls back to white, so a
        /// bad colour string never throws.
        /// </summary>
        private Color GetColor(string pColorStr)
        {
            try
            { return (Color)System.Windows.Media.ColorConverter.ConvertFromString(pColorStr); }
            catch
            { return Colors.White; }
        }

        /// <summary>
        /// Keeps the root grid at the window's actual size and recentres the border with the same
        /// formula as on load, so the dialog follows resizing and maximizing.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            rootGrid.Width = this.ActualWidth;
            rootGrid.Height = this.ActualHeight;
            //对话框居中
            dialogBorder.Margin = new Thickness((this.ActualWidth - dialogBorder.Width) / 2, (this.ActualHeight - dialogBorder.Height) / 2 - dialogBorder.Height / 2, 0, 0);
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape or N declines and Y, Enter or Space confirms; the handlers ignore their
            // arguments, so passing null is fine.
            if (e.Key == Key.Escape || e.Key == Key.N)
                this.button2_Click(null, null);
            if (e.Key == Key.Y || e.Key == Key.Enter || e.Key == Key.Space)
                this.button1_Click(null, null);
        }
    }
}
