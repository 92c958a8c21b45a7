/*
 * A WPF card control that shows a back picture, a front picture and a win picture, all positioned
 * with Canvas attached properties. The properties are plain fields with no change notification, so
 * a caller sets them and then calls a method that reads them: ResetLayout sizes the card and shows
 * the back, ShowWinAnimation turns it to the front and grows the win picture, and
 * ArrangeResultImages centres a faded prize picture. The complete event fires when the win
 * animation's fade-in ends. Mouse presses pass two time checks against Dtstart and then raise
 * startclicked only while CanClick is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace App
{
    public partial class PaiCard : UserControl
    {
        private Brush _paiBackground;
        private Brush _paiForeground;
        private ImageSource _prizePicture;
        private string _prizeName;
        private string _winPrizeName;
        private ImageSource _winPrizePicture;
        private FontFamily _fontFamily;
        private Brush _fontColor;
        private FontWeight _fontWeight;
        private Size _cellSize;
        private bool _canClick;
        private Brush _borderBrush;
        /// <summary>
        /// Reference time for the click checks. Its default is DateTime.MinValue, which makes the
        /// elapsed time huge, so clicks pass both checks until a caller sets it.
        /// </summary>
        private DateTime _startTime;
        private int _startSeconds;
        /// <summary>
        /// These 100-unit defaults become the card size when ResetLayout runs without Paiwidth or
        /// Paiheight being set.
        /// </summary>
        private double _paiWidth = 100d;
        private double _paiHeight = 100d;
        private double _fontSize = 10d;

        public PaiCard()
        {
            InitializeComponent();
        }

        public double Paiwidth
        {
            get { return _paiWidth; }
            set { _paiWidth = value; }
        }

        public double Paiheight
        {
            get { return _paiHeight; }
            set { _paiHeight = value; }
        }

        public Brush Paibg
        {
            get { return _paiBackground; }
            set { _paiBackground = value; }
        }

        public Brush PaiForeground
        {
            get { return _paiForeground; }
            set { _paiForeground = value; }
        }

        public ImageSource Jppic
        {
            get { return _prizePicture; }
            set { _prizePicture = value; }
        }

        public string Jxname
        {
            get { return _prizeName; }
            set { _prizeName = value; }
        }

        public string WinjxName
        {
            get { return _winPrizeName; }
            set { _winPrizeName = value; }
        }

        public ImageSource WinJpPic
        {
            get { return _winPrizePicture; }
            set { _winPrizePicture = value; }
        }

        public FontFamily FtFamily
        {
            get { return _fontFamily; }
            set { _fontFamily = value; }
        }

        public double FtSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public Brush FtColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        public FontWeight FtWeight
        {
            get { return _fontWeight; }
            set { _fontWeight = value; }
        }

        public Size CellSize
        {
            get { return _cellSize; }
            set { _cellSize = value; }
        }

        public bool CanClick
        {
            get { return _canClick; }
            set { _canClick = value; }
        }

        public Brush Border
        {
            get { return _borderBrush; }
            set { _borderBrush = value; }
        }

        public DateTime Dtstart
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public int DtstartTimes
        {
            get { return _startSeconds; }
            set { _startSeconds = value; }
        }

        public event CompletedHandler complete;

        public event StartClickedHandler startclicked;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Copies Paiwidth and Paiheight into the control's own Width and Height, then sizes both
        /// faces to match and pins them to the canvas origin. Hiding the front and win pictures
        /// leaves only the back visible. It must run after the size properties are set, because
        /// setting them alone changes nothing on screen.
        /// </summary>
        public void ResetLayout()
        {
            Width = Paiwidth;
            Height = Paiheight;
            _imageBack.Width = Width;
            _imageBack.Height = Height;
            _imageFront.Width = Width;
            _imageFront.Height = Height;
            Canvas.SetLeft(_imageBack, 0d);
            Canvas.SetTop(_imageBack, 0d);
            Canvas.SetLeft(_imageFront, 0d);
            Canvas.SetTop(_imageFront, 0d);
            _imageFront.Visibility = Visibility.Hidden;
            _imageWin.Visibility = Visibility.Hidden;
            _imageBack.Visibility = Visibility.Visible;
        }

        public void ShowWinAnimation()
        {
            _imageBack.Visibility = Visibility.Hidden;
            _imageFront.Visibility = Visibility.Visible;
            _imageWin.Source = WinJpPic;
            _imageWin.Width = 0d;
            _imageWin.Height = 0d;
            _imageWin.Visibility = Visibility.Visible;
            // The offset (Height - ActualHeight) / 2 adds the vertical gap when the picture is
            // drawn shorter than its box. For example, with Height 100, ActualWidth 100 and
            // ActualHeight 80, the gap is 10, giving from (40, 50) and to (50, 11.6). Before
            // layout, ActualWidth and ActualHeight are 0.
            Point from = new Point(_imageFront.ActualWidth * 0.4, _imageFront.ActualHeight * 0.5 + (_imageFront.Height - _imageFront.ActualHeight) / 2d);
            Point to = new Point(_imageFront.ActualWidth * 0.5, _imageFront.ActualHeight * 0.02 + (_imageFront.Height - _imageFront.ActualHeight) / 2d);
            double width = _imageFront.ActualWidth * 0.3;
            // Height is also derived from ActualWidth, so the target is a square: a front 100 wide
            // gives 30×30.
            double height = _imageFront.ActualWidth * 0.3;
            AnimateElement(_imageWin, from, to, width, height, 600);
        }

        /// <summary>
        /// Starts five animations together with the same duration: width and height grow from 0,
        /// Canvas left and top move from one point to the other, and opacity fades from 0 to 1.
        /// Only the opacity animation has a Completed handler, so complete is raised once per call.
        /// </summary>
        private void AnimateElement(FrameworkElement element, Point from, Point to, double width, double height, int animationDuration)
        {
            DoubleAnimation widthAnimation = new DoubleAnimation();
            widthAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            widthAnimation.From = 0d;
            widthAnimation.To = width;
            element.BeginAnimation(FrameworkElement.WidthProperty, widthAnimation);
            DoubleAnimation heightAnimation = new DoubleAnimation();
            heightAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            heightAnimation.From = 0d;
            heightAnimation.To = height;
            element.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);
            DoubleAnimation leftAnimation = new DoubleAnimation();
            leftAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            leftAnimation.From = from.X;
            leftAnimation.To = to.X;
            element.BeginAnimation(Canvas.LeftProperty, leftAnimation);
            DoubleAnimation topAnimation = new DoubleAnimation();
            topAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            topAnimation.From = from.Y;
            topAnimation.To = to.Y;
            element.BeginAnimation(Canvas.TopProperty, topAnimation);
            DoubleAnimation opacityAnimation = new DoubleAnimation();
            opacityAnimation.Completed += new EventHandler(toum_Completed);
            opacityAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            opacityAnimation.From = 0d;
            opacityAnimation.To = 1d;
            element.BeginAnimation(UIElement.OpacityProperty, opacityAnimation);
        }

        /// <summary>
        /// Forwards to complete with the control's Name and the control itself. With no subscriber,
        /// nothing happens.
        /// </summary>
        private void toum_Completed(object sender, EventArgs e)
        {
            if (complete != null)
            {
                complete(Name, this);
            }
        }

        /// <summary>
        /// Uses the control's Width and Height, as set by ResetLayout, to centre the prize picture
        /// at half size and 0.3 opacity. For example, a 100×100 card gives a 50×50 picture at (25,
        /// 25).
        /// </summary>
        public void ArrangeResultImages()
        {
            _imageWin.Opacity = 0.3;
            _imageWin.Width = Width / 2d;
            _imageWin.Height = Height / 2d;
            _imageWin.Source = Jppic;
            Canvas.SetLeft(_imageWin, (Width - _imageWin.Width) / 2d);
            Canvas.SetTop(_imageWin, (Height - _imageWin.Height) / 2d);
            _imageWin.Visibility = Visibility.Visible;
        }

        public void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Both checks measure from the same captured time, so they agree on the elapsed
            // interval.
            DateTime now = DateTime.Now;
            ActivationChecker checker;
            // Presses within 100 ms of Dtstart are ignored without any message.
            if ((now - Dtstart).TotalMilliseconds < 100d)
            {
                return;
            }
            // Presses before DtstartTimes seconds have passed show a message instead. With
            // DtstartTimes 3, a press 1.5 s after Dtstart shows the message, and a press 4 s after
            // proceeds. A value of 0 or less leaves only the 100 ms check.
            if ((now - Dtstart).TotalSeconds < DtstartTimes)
            {
                checker = new ActivationChecker();
                // The format text comes from a resource lookup: DtstartTimes fills the first
                // placeholder and the second looked-up string fills the next. The true argument is
                // passed through to ShowMessageBox.
                checker.ShowMessageBox(string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(46443)), DtstartTimes, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(46456))), true);
                return;
            }
            // startclicked is raised only when CanClick is true and a handler is attached.
            // Otherwise the press is dropped.
            if (CanClick)
            {
                if (startclicked != null)
                {
                    startclicked(this);
                }
            }
        }

        /// <summary>
        /// Handlers receive the control's Name and the control that finished its win animation.
        /// </summary>
        public delegate void CompletedHandler(string name, PaiCard egg);

        public delegate void StartClickedHandler(PaiCard egg);
    }
}
