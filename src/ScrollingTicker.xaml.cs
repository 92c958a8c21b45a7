/*
 * Builds a vertical roller of single-text items and drops it into view with an eased animation.
 * RebuildLayout runs on Loaded and on each later resize: it fills ItemPanel with itemCount items,
 * where the first shows WinStr, the last a fixed string and the rest random characters of Strall,
 * then offsets the panel upward by the height of every item but the first. StartFallAnimation
 * animates Canvas.Top from that offset to 0, so the first item ends in view, and gunCompleted
 * fires when it stops. Font settings and Min/MaxSeconds take effect only at the next
 * RebuildLayout.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace App
{
    /// <summary>
    /// ScrollingTicker.xaml 的交互逻辑
    /// </summary>
    public partial class ScrollingTicker : UserControl
    {
        public ScrollingTicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MinSeconds and MaxSeconds are seconds; RebuildLayout multiplies them by 1000.
        /// </summary>
        int randomMinSeconds = 5;//默认最小转动时间为5秒
        public int MinSeconds
        {
            set { randomMinSeconds = value; }
            get { return randomMinSeconds; }

        }
        int randomMaxSeconds = 10;//默认最大转动时间为10秒
        public int MaxSeconds
        {
            set { randomMaxSeconds = value; }
            get { return randomMaxSeconds; }

        }
        /// <summary>
        /// Despite the name, holds milliseconds once RebuildLayout has set it.
        /// </summary>
        int randomSeconds = 4;
        /// <summary>
        /// Total height of items 1 to itemCount-1, used as the panel's start offset and animation
        /// start.
        /// </summary>
        double sumWidth = 0;
        int itemCount = 50;
        double txtfontSize = 100;
        public double TxtfontSize
        {
            set { txtfontSize = value; }
            get { return txtfontSize;}
        }
        string txtFont = "";
        public string TxtFont
        {
            set { txtFont = value; }
            get { return txtFont; }
        }
        Brush txtFontColor = Brushes.White;
        public Brush TxtFontColor
        {
            set { txtFontColor = value; }
            get { return txtFontColor; }
        }
        bool txtIsBold = false;
        public bool TxtIsBold
        {
            set { txtIsBold = value; }
            get { return txtIsBold; }
        }
        string strAll = "一二三四五六七八九腾讯手机";//可自行修改里边的文字信息
        public string Strall
        {
            set { strAll = value; }
            get { return strAll; }
        }
        string winStr = "腾讯";
        public string WinStr
        {
            set { winStr = value; }
            get { return winStr; }

        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            RebuildLayout();
        }
        /// <summary>
        /// Raised with no arguments after the fall animation completes.
        /// </summary>
        public delegate void ScrollCompletedHandler();
        public event ScrollCompletedHandler gunCompleted;

        public void RebuildLayout()
        {
            try
            {
                // Leaves the panel's left margin free on both sides of the canvas.
                this.ItemPanel.Width = this.ScrollCanvas.ActualWidth - this.ItemPanel.Margin.Left * 2;
                Random rd = new Random();
                // Upper bound is exclusive: with 5 and 10 the duration is 5000 to 9999 ms; Max
                // below Min throws and is logged by the catch.
                randomSeconds = rd.Next(MinSeconds * 1000, MaxSeconds * 1000);
                sumWidth = 0;
                this.ItemPanel.Children.Clear();
                Canvas.SetTop(this.ItemPanel, -1000);//所有文字都放在外边，相当于隐藏了
                for (int i = 0; i < itemCount; i++)
                {
                    FittedTextControl tb = new FittedTextControl();
                    if (i == itemCount - 1)
                    {
                        tb.Txt = "腾讯";
                    }
                    else
                    {
                        // Picks one random character; an empty Strall makes Substring throw, which
                        // the catch logs.
                        tb.Txt = strAll.Substring(rd.Next(0, strAll.Length), 1);
                    }
                    // Checked after the branch above so the first item is always WinStr.
                    if (i == 0)
                    {
                        tb.Txt = WinStr;
                    }
                    tb.FontSize = txtfontSize;
                    tb.DisplayText.FontFamily = new FontFamily(txtFont);
                    tb.DisplayText.Foreground = txtFontColor;
                    if (txtIsBold)
                    {
                        tb.DisplayText.FontWeight = FontWeights.Bold;
                    }
                    tb.Margin = new Thickness(5, 5, 5, 5);
                    tb.Width = ScrollCanvas.ActualWidth - tb.Margin.Left * 2;
                    tb.Height = ScrollCanvas.ActualHeight - tb.Margin.Top * 2;
                    ItemPanel.Children.Add(tb);
                    if (i > 0)
                    {
                        // Each item spans exactly the canvas height; for a 120-high canvas that is
                        // 110 plus 2×5 margin, so 49 items give sumWidth 5880.
                        sumWidth += tb.Height + tb.Margin.Top * 2;
                    }
                }
                Canvas.SetTop(this.ItemPanel, -this.sumWidth);

            }
            catch (Exception ex)
            {
                ActivationChecker op = new ActivationChecker();
                op.LogException(ex);
            }
        }
        /// <summary>
        /// Call after RebuildLayout so sumWidth and randomSeconds match the current items.
        /// </summary>
        public void StartFallAnimation()
        {
            DoubleAnimation changeOfPoint = new DoubleAnimation();
            changeOfPoint.Duration = TimeSpan.FromMilliseconds(this.randomSeconds);
            changeOfPoint.From = -this.sumWidth;
            changeOfPoint.To = 0;
            CircleEase Circle = new CircleEase();
            Circle.EasingMode = EasingMode.EaseInOut;
            changeOfPoint.EasingFunction = Circle;

            changeOfPoint.Completed += new EventHandler(dar_Completed);
            ItemPanel.BeginAnimation(Canvas.TopProperty, changeOfPoint);
        }
        void dar_Completed(object sender, System.EventArgs e)
        {
            // Skips raising the event when there are no subscribers.
            if (gunCompleted != null)
            {
                gunCompleted();
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Before loading, the Loaded handler does the first build; after that, item heights
            // depend on ActualHeight, so a resize rebuilds and reshuffles.
            if (!this.IsLoaded)
            {
                return;
            }
            else
            {
                RebuildLayout();
            }
        }
    }
}
