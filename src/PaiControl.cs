/*
 * A WPF user control that shows one card tile, which flips to reveal its face. It builds its own
 * visual tree in code, a Border wrapping a LoadingSpinner, and keeps its look and content in plain
 * properties that take effect only when ApplyLayout, ActivatePai or HighlightPai runs. ApplyLayout
 * sizes the spinner's first child, a ClickablePanel, and hides the second, a PaiItem. The two
 * reveal methods lay out the PaiItem, rebuild the spinner and start the panel's flip, then raise
 * ItemChanged or cd2notzhong when the panel reports completion. A mouse click is gated by the time
 * since Dtstart, raises startclicked and flips to the winning face only if CanClick was true.
 */
#pragma warning disable 1591

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace App {
    public partial class PaiControl : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// Outer wrapper set as Content; its only child is pageHost.
        /// </summary>
        internal System.Windows.Controls.Border border;
        
        /// <summary>
        /// Holds the card's two layers by index: Children[0] must be a ClickablePanel and
        /// Children[1] a PaiItem whenever the layout methods run.
        /// </summary>
        internal LoadingSpinner pageHost;
        
        private System.Windows.Media.Brush _paibg;
        
        private System.Windows.Media.Brush _paiqg;
        
        private System.Windows.Media.ImageSource _jppic;
        
        private string _jxname;
        
        private string _winjxName;
        
        private System.Windows.Media.ImageSource _winJpPic;
        
        private System.Windows.Media.FontFamily _ftFamily;
        
        private System.Windows.Media.Brush _ftColor;
        
        private System.Windows.FontWeight _ftWeight;
        
        /// <summary>
        /// Only its Height is used, to reserve the text strip beneath the image.
        /// </summary>
        private System.Windows.Size _ss;
        
        private bool _canClick;
        
        private System.DateTime _dtstart;
        
        private int _dtstartTimes;
        
        private double _paiwidth = 100;
        
        private double _paiheight = 100;
        
        private double _ftSize = 10;
        
        /// <summary>
        /// Gap in pixels around the image and between the image and the text.
        /// </summary>
        private double _paijianxishu = 5;
        
        /// <summary>
        /// Guards InitializeComponent so that a second call does not subscribe the Loaded and
        /// MouseDown handlers twice.
        /// </summary>
        private bool isInitialized;

        public PaiControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the visual tree in code, with no XAML, and hooks the control's own events.
        /// </summary>
        private void InitializeComponent()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            this.Loaded += new RoutedEventHandler(UserControl_Loaded);
            this.MouseDown += new MouseButtonEventHandler(UserControl_MouseDown);
            pageHost = new LoadingSpinner();
            border = new Border();
            border.Child = pageHost;
            this.Content = border;
        }

        /// <summary>
        /// 牌的尺寸
        /// </summary>
        /// <returns></returns>
        public double Paiwidth
        {
            get { return _paiwidth; }
            set
            {
                // The value is only stored; the control's size changes when ApplyLayout copies it
                // into Width and Height.
                _paiwidth = value;
            }
        }

        public double Paiheight
        {
            get
            {
                return _paiheight;
            }
            set
            {
                _paiheight = value;
            }
        }

        /// <summary>
        /// 牌的背景
        /// </summary>
        /// <returns></returns>
        public System.Windows.Media.Brush Paibg
        {
            get { return _paibg; }
            set
            {
                _paibg = value;
            }
        }

        /// <summary>
        /// 牌的内部区域背景
        /// </summary>
        /// <returns></returns>
        public System.Windows.Media.Brush Paiqg
        {
            get { return _paiqg; }
            set
            {
                _paiqg = value;
            }
        }

        public System.Windows.Media.ImageSource Jppic
        {
            get { return _jppic; }
            set
            {
                _jppic = value;
            }
        }

        public string Jxname
        {
            get { return _jxname; }
            set
            {
                _jxname = value;
            }
        }

        public string WinjxName
        {
            get { return _winjxName; }
            set
            {
                _winjxName = value;
            }
        }

        public System.Windows.Media.ImageSource WinJpPic
        {
            get { return _winJpPic; }
            set
            {
                _winJpPic = value;
            }
        }

        public System.Windows.Media.FontFamily FtFamily
        {
            get { return _ftFamily; }
            set
            {
                _ftFamily = value;
            }
        }

        public double FtSize
        {
            get { return _ftSize; }
            set
            {
                _ftSize = value;
            }
        }

        public System.Windows.Media.Brush FtColor
        {
            get { return _ftColor; }
            set
            {
                _ftColor = value;
            }
        }

        public System.Windows.FontWeight FtWeight
        {
            get { return _ftWeight; }
            set
            {
                _ftWeight = value;
            }
        }

        /// <summary>
        /// 文本区域的尺寸
        /// </summary>
        /// <returns></returns>
        public System.Windows.Size Ss
        {
            get { return _ss; }
            set
            {
                _ss = value;
            }
        }

        /// <summary>
        /// 是否可以点击
        /// </summary>
        /// <returns></returns>
        public bool CanClick
        {
            get { return _canClick; }
            set
            {
                _canClick = value;
            }
        }

        /// <summary>
        /// 开始对象执行的时间，用于点击判断
        /// </summary>
        /// <returns></returns>
        public System.DateTime Dtstart
        {
            get { return _dtstart; }
            set
            {
                _dtstart = value;
            }
        }

        /// <summary>
        /// Seconds after Dtstart during which a click is refused with a message.
        /// </summary>
        public int DtstartTimes
        {
            get { return _dtstartTimes; }
            set
            {
                _dtstartTimes = value;
            }
        }

        /// <summary>
        /// Raised by OnWinCompleted with this control's Name once the flip started by ActivatePai
        /// completes.
        /// </summary>
        public delegate void ItemChangedHandler(string name, PaiControl nowpai);
        public event ItemChangedHandler ItemChanged;
        
        /// <summary>
        /// Raised on every click that passes both time checks in UserControl_MouseDown.
        /// </summary>
        public delegate void StartClickedHandler(PaiControl nowpai);
        public event StartClickedHandler startclicked;
        
        /// <summary>
        /// Raised by OnFlipCompleted once the flip started by HighlightPai completes.
        /// </summary>
        public delegate void NotifiedHandler();
        public event NotifiedHandler cd2notzhong;
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// Puts the card in its face-down state: it sizes the control and panel, applies the back
        /// brush and CanClick, and hides the face item.
        /// </summary>
        public void ApplyLayout()
        {
            this.Width = _paiwidth;
            this.Height = _paiheight;
            pageHost.Width = this.Width;
            pageHost.Height = this.Height;
            ClickablePanel panel = pageHost.Children[0] as ClickablePanel;
            panel.Width = this.Width;
            panel.Height = this.Height;
            panel.Background = _paibg;
            panel.CanClick = this.CanClick;
            PaiItem item = pageHost.Children[1] as PaiItem;
            // The face stays invisible until LayoutItem sets Opacity back to 1.
            item.Opacity = 0;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Lays out the face: an image inset by the gap, with a text strip of _ss.Height below it.
        /// </summary>
        private void LayoutItem(PaiItem item)
        {
            item.Opacity = 1;
            item.Width = this.ActualWidth;
            item.Height = this.ActualHeight;
            item.Background = this.Paiqg;
            // ActualWidth and ActualHeight come from the last layout pass, not the Width just
            // assigned, so a face that has never been laid out reads 0 and both sizes fall back to
            // 10. For example, at 100x100 with a gap of 5 and a text height of 20, the image is 90
            // wide and 100-10-20-5 = 65 high.
            double jerzong = item.ActualWidth - _paijianxishu * 2;
            if (jerzong <= 0)
            {
                jerzong = 10;
            }
            double jerg = item.ActualHeight - _paijianxishu * 2 - _ss.Height -
                          _paijianxishu;
            if (jerg <= 0)
            {
                jerg = 10;
            }
            System.Windows.Controls.Image imgbg = item.PaiImage;
            imgbg.Source = _jppic;
            imgbg.Width = jerzong;
            imgbg.Height = jerg;
            imgbg.Source = this.Jppic;
            Canvas.SetLeft(imgbg, _paijianxishu);
            Canvas.SetTop(imgbg, _paijianxishu);
            System.Windows.Controls.TextBlock txt1 = item.PaiText;
            txt1.FontFamily = this.FtFamily;
            txt1.FontWeight = this.FtWeight;
            txt1.FontSize = this.FtSize;
            txt1.Foreground = this.FtColor;
            txt1.Width = item.ActualWidth;
            txt1.Height = _ss.Height;
            txt1.Text = this.Jxname;
            Canvas.SetLeft(txt1, 0);
            // The text is placed one gap below the image's height as set above (jerg).
            Canvas.SetTop(txt1, jerg + _paijianxishu);
            item.CanClick = false;
        }

        /// <summary>
        /// 中奖
        /// </summary>
        public void ActivatePai()
        {
            // LayoutItem first sets the ordinary Jxname and Jppic; the lines below replace them
            // with the winning text and picture and clear the cover.
            PaiItem item = pageHost.Children[1] as PaiItem;
            LayoutItem(item);
            item.PaiCover.Opacity = 0;
            item.PaiText.Text = this.WinjxName;
            item.PaiImage.Source = this.WinJpPic;
            ClickablePanel panel = pageHost.Children[0] as ClickablePanel;
            pageHost.BuildSpinner(this.Paiwidth, this.Paiheight);
            // Removing before adding keeps a single subscription across repeated calls, because
            // delegates with the same target and method compare equal.
            panel.completed -= new ClickablePanel.CompletedHandler(OnWinCompleted);
            panel.completed += new ClickablePanel.CompletedHandler(OnWinCompleted);
            // Calls the panel's mouse handler directly, with null sender and args, to start the
            // flip in code instead of waiting for a click.
            panel.Panel1_MouseDown(null, null);
            this.Cursor = Cursors.Arrow;
        }
        private void OnWinCompleted()
        {
            ItemChanged?.Invoke(this.Name, this);
        }
        /// <summary>
        /// Reveals the ordinary face under a half-opaque cover that spans the face, and raises
        /// cd2notzhong when the flip completes.
        /// </summary>
        public void HighlightPai()
        {
            PaiItem item = pageHost.Children[1] as PaiItem;
            LayoutItem(item);
            item.PaiCover.Opacity = 0.5;
            item.PaiCover.Width = item.ActualWidth;
            item.PaiCover.Height = item.ActualHeight;
            ClickablePanel panel = pageHost.Children[0] as ClickablePanel;
            pageHost.BuildSpinner(this.Paiwidth, this.Paiheight);
            panel.completed -= new ClickablePanel.CompletedHandler(OnFlipCompleted);
            panel.completed += new ClickablePanel.CompletedHandler(OnFlipCompleted);
            panel.Panel1_MouseDown(null, null);
            this.Cursor = Cursors.Arrow;
        }
        private void OnFlipCompleted()
        {
            this.cd2notzhong?.Invoke();
        }

        /// <summary>
        /// Handles a click on the tile. With the defaults, Dtstart is DateTime.MinValue, so both
        /// time checks pass.
        /// </summary>
        public void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var a = DateTime.Now;
            var s = a - _dtstart;
            // Clicks within 100 ms of Dtstart are dropped without a message, and so is any click
            // while Dtstart lies in the future, since the difference is then negative. With
            // DtstartTimes 3, a click 0.05 s after Dtstart is dropped, one at 1.5 s shows the
            // message, and one at 4 s goes on.
            if (s.TotalMilliseconds < 100)
            {
                return;
            }

            TimeSpan t = a - _dtstart;
            // A click before DtstartTimes seconds have passed since Dtstart shows a modal message
            // with DtstartTimes and ends here, so startclicked is not raised and the card does not
            // flip.
            if (t.TotalSeconds < DtstartTimes)
            {
                ActivationChecker m = new ActivationChecker();
                // Both texts come from resource lookups by id; DtstartTimes is the first format
                // argument and the second lookup is the second argument.
                m.ShowMessageBox(string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(46443)), this.DtstartTimes, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(46456))), true);
                return;
            }

            // startclicked is raised on every click that passes both time checks, even when
            // CanClick is false; only the flip depends on CanClick, as it was before the event.
            bool couldClick = CanClick;
            this.startclicked?.Invoke(this);
            if (couldClick)
            {
                ActivatePai();
            }
            // Cleared after every accepted click, so later clicks raise only startclicked, with no
            // flip, until a caller sets CanClick again.
            this.CanClick = false;
        }
    }
}

#pragma warning restore 1591
