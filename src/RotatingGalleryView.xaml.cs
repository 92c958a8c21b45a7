/*
 * A WPF control that runs a three-column rolling draw. StartSequence reads settings and text rows
 * from the database through Readqinpzdjg, configures the three ScrollingTicker items with
 * greetingLabel2, starts the Slot animations and can rotate lines through GetName every 4 seconds.
 * Each ticker raises gunCompleted; gunal counts these and after the third raises gunAllCompleted,
 * writes the result caption into PathList and starts timer1 to blink it. Clicking ActionImage
 * raises shouBinPressed once, and ResetAll restarts the fall animations. The three timers fire on
 * thread-pool threads, so every UI change goes through Dispatcher.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Transitionals.Transitions;
using Timer = System.Timers.Timer;
using UserControl = System.Windows.Controls.UserControl;

namespace App
{
    public partial class RotatingGalleryView : UserControl
    {
        //滚动完成的个数
        private int gundongcs;
        /// <summary>
        /// Backing fields for WinjxName, WinJpPic and the other public properties; the host sets
        /// them before the tickers finish, and gunal reads them to build the caption.
        /// </summary>
        private string winjxname;
        private ImageSource winjppic;
        /// <summary>
        /// Font size handed to each ticker; a value of 0 also makes greetingLabel2 reload the
        /// settings first.
        /// </summary>
        private double gundongjishu;
        private bool qinbool;
        /// <summary>
        /// Index into picqinlist of the next line GetName shows; it wraps to 0 at the end of the
        /// list.
        /// </summary>
        private int tupiandex;

        /// <summary>
        /// Target strings for the first, second and third ticker, exposed as One, Two and Three.
        /// </summary>
        private string yhmcstr = "";
        private string wechatid = "";
        private string touxiangstr = "";
        private string winjpname = "";
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// These defaults hold only until Readqinpzdjg overwrites them from the first settings row.
        /// </summary>
        private bool dljpbool = true;
        private bool cyjpbool = true;
        private bool xsbool = true;
        private bool xsljpbool = true;
        /// <summary>
        /// Passed to every ticker as MinSeconds and MaxSeconds.
        /// </summary>
        private int jlhh = 5;
        private int qcqh = 8;
        private WindowEffects windowEffects = new WindowEffects();
        /// <summary>
        /// timer1 blinks the caption every 300 ms, timerdis rotates text every 4000 ms, and timertt
        /// is a one-shot 150 ms delay.
        /// </summary>
        private Timer timer1 = new Timer();
        private Timer timerdis = new Timer();
        private ActivationChecker errorLogger = new ActivationChecker();
        private string zitype = "";
        private string zicolor = "";
        private string namefont = "";
        private string namecolor = "";
        private string disfont = "";
        private string discolor = "";
        private bool slotbool = true;
        private List<string> picqinlist = new List<string>();
        private Timer timertt = new Timer();

        #region 滚动构造方法
        public RotatingGalleryView()
        {
            InitializeComponent();
        }
        #endregion

        public string One
        {
            get { return yhmcstr; }
            set { yhmcstr = value; }
        }
        public string Two
        {
            get { return wechatid; }
            set { wechatid = value; }
        }
        public string Three
        {
            get { return touxiangstr; }
            set { touxiangstr = value; }
        }

        public string WinjxName
        {
            get { return winjxname; }
            set { winjxname = value; }
        }

        public string WinjpName
        {
            get { return winjpname; }
            set { winjpname = value; }
        }

        public ImageSource WinJpPic
        {
            get { return winjppic; }
            set { winjppic = value; }
        }

        /// <summary>
        /// 滚动全部完成事件
        /// </summary>
        public event CompletedHandler gunAllCompleted;

        /// <summary>
        /// 按钮按下事件
        /// </summary>
        public event PressedHandler shouBinPressed;

        /// <summary>
        /// Loads all display settings from the first row of one query, then rebuilds picqinlist
        /// from a second query. An empty settings table makes Rows[0] throw.
        /// </summary>
        void Readqinpzdjg()
        {
            string path = ResourceStrings2.GetResourceString(35690);
            DataTable dt = dataAccess.QueryDataSet(path).Tables[0];
            string nstr = "";
            DataRow dr = dt.Rows[0];
            dljpbool = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(34875)]);
            cyjpbool = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(3533)]);
            xsbool = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(3556)]);
            xsljpbool = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(34799)]);
            jlhh = Convert.ToInt32(dr[ResourceStrings2.GetResourceString(36232)]);
            qcqh = Convert.ToInt32(dr[ResourceStrings2.GetResourceString(36241)]);
            gundongjishu = Convert.ToDouble(dr[ResourceStrings2.GetResourceString(35855)]);
            zitype = dr[ResourceStrings2.GetResourceString(35911)].ToString();
            zicolor = dr[ResourceStrings2.GetResourceString(35882)].ToString();
            qinbool = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(35930)]);
            namefont = dr[ResourceStrings2.GetResourceString(35779)].ToString();
            namecolor = dr[ResourceStrings2.GetResourceString(35792)].ToString();
            disfont = dr[ResourceStrings2.GetResourceString(35815)].ToString();
            discolor = dr[ResourceStrings2.GetResourceString(35830)].ToString();
            slotbool = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(35953)]);
            // Clearing the list and resetting the index restarts the rotation from the first line.
            picqinlist.Clear();
            tupiandex = 0;
            path = ResourceStrings2.GetResourceString(42140);
            dt = dataAccess.QueryDataSet(path).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // Rows matching the marker value are not added in place. Only the last such row is
                // kept in nstr and appended after the loop. Example: rows A, B(marker), C give the
                // list [A, C, B+suffix]. With no marker row, an empty string is still appended, so
                // the list always has at least one entry.
                if (dr[ResourceStrings2.GetResourceString(28202)].ToString() == ResourceStrings2.GetResourceString(3352))
                {
                    nstr = dr[ResourceStrings2.GetResourceString(7395)].ToString() + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8778));
                }
                else
                {
                    // Joins four columns of the row with fixed separators into one display line.
                    string mstr = dr[ResourceStrings2.GetResourceString(7395)].ToString() + ResourceStrings2.GetResourceString(7092) + dr[ResourceStrings2.GetResourceString(12002)].ToString() + ResourceStrings2.GetResourceString(9687) + dr[ResourceStrings2.GetResourceString(28184)].ToString() + ResourceStrings2.GetResourceString(9687) + dr[ResourceStrings2.GetResourceString(28191)].ToString();

                    picqinlist.Add(mstr);
                }
            }
            picqinlist.Add(nstr);
        }

        #region 资源加载完成后调用的方法

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            FinishLoadedRes();
        }

        /// <summary>
        /// Scales the canvas uniformly against an 800×600 design size, using the smaller ratio so
        /// it fits both ways. Example: 1600×900 gives x=2 and y=1.5, so the scale is 1.5.
        /// </summary>
        private void FinishLoadedRes()
        {
            double x = this.ActualWidth / 800;
            double y = this.ActualHeight / 600;
            double i = x < y ? x : y;  //最小值设置缩放值
            ScaleTransform st = new ScaleTransform();
            st.CenterX = 0.5;
            st.CenterY = 0.5;
            st.ScaleX = i;
            st.ScaleY = i;
            ViewportCanvas.LayoutTransform = st;
        }
        #endregion

        /// <summary>
        /// i is decremented and then incremented, so it stays at 1. Each pass removes the item at
        /// index 1 until only the first item remains.
        /// </summary>
        private void loadpathdata()
        {
            int i = 1;

            while (i < PathList.Items.Count)
            {
                PathList.Items.RemoveAt(i);

                i--;
                i++;
            }
            LoadingImage.Visibility = Visibility.Hidden;

            // When cyjpbool is false, the first item is removed as well.
            if (!cyjpbool)
            {
                PathList.Items.Clear();
            }
        }

        private void GetName()
        {
            //创建一个TextBlock
            TextBlock test = new TextBlock();
            test.Text = picqinlist[tupiandex];
            test.TextAlignment = TextAlignment.Center;
            test.FontSize = 25;
            test.FontFamily = new FontFamily(disfont);
            test.Foreground = errorLogger.ToSolidBrush(discolor);
            // Takes Transition's width at the moment of the call, so a later resize only affects
            // the next line shown.
            test.Width = Transition.ActualWidth;
            test.FontWeight = FontWeights.Bold;

            //计算TextBlock的宽度 得到是Size类型
            Size size = ActivationChecker.MeasureText(test.Text, test.FontSize, test.FontFamily.ToString());

            Transition.Transition = new FadeTransition();
            Transition.Content = test;
            // Advancing the index after the content is set means the first call shows the first
            // line.
            tupiandex++;

            if (tupiandex >= picqinlist.Count)
            {
                tupiandex = 0;
            }
        }

        /// <summary>
        /// The timer is disabled while the blocking Invoke runs on the UI thread, so ticks cannot
        /// pile up if GetName is slow.
        /// </summary>
        private void timerdis_Elapsed(object sender, ElapsedEventArgs e)
        {
            timerdis.Enabled = false;
            //向调度程序请求操作
            Dispatcher.Invoke(DispatcherPriority.Normal, new UiAction(GetName));
            timerdis.Enabled = true;
        }

        /// <summary>
        /// 三个滚动全部完成
        /// </summary>
        private void gunal()
        {
            // Each of the three tickers calls this once per run, and the block runs when the third
            // one arrives. The empty catch swallows any exception from the block, and the steps
            // after the failing line are then skipped.
            gundongcs++;
            if (gundongcs >= 3)
            {
                try
                {
                    this.gunAllCompleted();
                    // Clears the previous caption down to the first item before the new characters
                    // are added.
                    loadpathdata();
                    #region 构造获奖名单
                    string al = "";
                    // The two flags select the caption. Both true gives WinjxName, separator,
                    // WinjpName and suffix. Only one true gives that single name. Neither gives an
                    // empty caption.
                    if (xsbool && xsljpbool)
                    {
                        al = WinjxName + ResourceStrings2.GetResourceString(2157) + WinjpName + ResourceStrings2.GetResourceString(1474);
                    }
                    if (xsbool && !xsljpbool)
                    {
                        al = WinjpName;
                    }

                    if (!xsbool && xsljpbool)
                    {
                        al = WinjxName;
                    }
                    if (!xsbool && !xsljpbool)
                    {
                        al = "";
                    }

                    // loadpathdata has just hidden LoadingImage, so the prize image reappears only
                    // when cyjpbool is set.
                    if (cyjpbool)
                    {
                        LoadingImage.Visibility = Visibility.Visible;
                        LoadingImage.Source = WinJpPic;
                    }

                    greetingLabel(al);
                    #endregion
                    // The blinking starts only here, after all three tickers have finished.
                    timer1.Start();
                    gundongcs = 0;
                    ActionImage.Cursor = Cursors.Hand;
                    ActionImage.MouseLeftButtonUp -= new MouseButtonEventHandler(imgup_MouseLeftButtonUp);
                    // Removing the handler before adding it keeps exactly one handler attached, no
                    // matter how often this runs.
                    ActionImage.MouseLeftButtonUp += new MouseButtonEventHandler(imgup_MouseLeftButtonUp);
                }
                catch
                {
                }
            }
        }

        #region 字幕构造
        /// <summary>
        /// Adds one TextBlock per UTF-16 character after whatever PathList already holds. An empty
        /// string adds nothing but still sets the image.
        /// </summary>
        void greetingLabel(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                TextBlock txtBlock = new TextBlock();
                txtBlock.Text = text.Substring(i, 1);
                //字体大小
                txtBlock.FontSize = 28;
                txtBlock.FontFamily = new FontFamily(namefont);
                //字体颜色
                txtBlock.Foreground = errorLogger.ToSolidBrush(namecolor);
                PathList.Items.Add(txtBlock);
            }
            LoadingImage.Source = WinJpPic;
        }
        #endregion

        /// <summary>
        /// Uses the same disable, invoke, re-enable pattern as timerdis_Elapsed.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            //向调度程序请求操作
            Dispatcher.Invoke(DispatcherPriority.Normal, new UiAction(othertimerd));
            timer1.Enabled = true;
        }

        /// <summary>
        /// Called every 300 ms, this flips PathList between shown and hidden, which makes the
        /// caption blink.
        /// </summary>
        void othertimerd()
        {
            if (PathList.Visibility == Visibility.Visible)
            {
                PathList.Visibility = Visibility.Hidden;
            }
            else
            {
                PathList.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Stops the blink and resets the completion count so gunal starts counting from zero
        /// again. Every child of SlotCanvas is expected to be a ScrollingTicker.
        /// </summary>
        public void ResetAll()
        {
            ActionImage.Visibility = Visibility.Hidden;
            // ReturnImage stands in for ActionImage until timertt_Elapsed swaps them back after
            // about 150 ms.
            ReturnImage.Visibility = Visibility.Visible;
            timertt.Interval = 150;
            timertt.Elapsed -= new ElapsedEventHandler(timertt_Elapsed);
            timertt.Elapsed += new ElapsedEventHandler(timertt_Elapsed);
            timertt.Start();
            timer1.Stop();
            gundongcs = 0;
            for (int i = 0; i < SlotCanvas.Children.Count; i++)
            {
                ScrollingTicker dt = SlotCanvas.Children[i] as ScrollingTicker;
                dt.StartFallAnimation();
            }
            loadpathdata();
        }

        /// <summary>
        /// The timer repeats by default, so Stop inside the callback makes it fire only once per
        /// ResetAll.
        /// </summary>
        private void timertt_Elapsed(object sender, ElapsedEventArgs e)
        {
            //向调度程序请求操作
            Dispatcher.Invoke(DispatcherPriority.Normal, new UiAction(delegate
            {
                ActionImage.Visibility = Visibility.Visible;
                ReturnImage.Visibility = Visibility.Hidden;
                timertt.Stop();
            }));
        }

        public void StartSequence()
        {
            // When the state matches the stored resource string, the process shows a message and
            // exits before anything is set up.
            if (Convert.ToString(AppConfig.LicenseState) == ResourceStrings2.GetResourceString(17435))
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33209)));
                Environment.Exit(0);
                return;
            }
            // Settings must be read before greetingLabel2 copies them into the tickers.
            Readqinpzdjg();
            timer1.Stop();
            gundongcs = 0;
            greetingLabel2(FirstPathItem, 0);
            greetingLabel2(SecondPathItem, 1);
            greetingLabel2(ThirdPathItem, 2);
            FinishLoadedRes();
            loadpathdata();
            ReturnImage.Visibility = Visibility.Hidden;
            ActionImage.Cursor = Cursors.Hand;
            ActionImage.MouseLeftButtonUp -= new MouseButtonEventHandler(imgup_MouseLeftButtonUp);
            ActionImage.MouseLeftButtonUp += new MouseButtonEventHandler(imgup_MouseLeftButtonUp);
            // Only children whose exact type is Slot are started, because GetType equality skips
            // subclasses.
            for (int i = 0; i < ViewportCanvas.Children.Count; i++)
            {
                if (ViewportCanvas.Children[i].GetType() == typeof(Slot))
                {
                    Slot slot = ViewportCanvas.Children[i] as Slot;
                    slot.FallEnabled = slotbool;
                    slot.StartFallAnimation();
                }
            }
            // Unsubscribing before subscribing stops repeated StartSequence calls from adding
            // gunal more than once, which would inflate the count.
            FirstPathItem.gunCompleted -= new ScrollingTicker.ScrollCompletedHandler(gunal);
            SecondPathItem.gunCompleted -= new ScrollingTicker.ScrollCompletedHandler(gunal);
            ThirdPathItem.gunCompleted -= new ScrollingTicker.ScrollCompletedHandler(gunal);
            FirstPathItem.gunCompleted += new ScrollingTicker.ScrollCompletedHandler(gunal);
            SecondPathItem.gunCompleted += new ScrollingTicker.ScrollCompletedHandler(gunal);
            ThirdPathItem.gunCompleted += new ScrollingTicker.ScrollCompletedHandler(gunal);
            // timer1 is only configured here; gunal starts it.
            timer1.Interval = 300;
            timer1.Elapsed -= new ElapsedEventHandler(timer_Tick);
            timer1.Elapsed += new ElapsedEventHandler(timer_Tick);
            if (dljpbool)
            {
                Transition.Visibility = Visibility.Visible;
                timerdis.Interval = 4000;
                timerdis.Elapsed -= new ElapsedEventHandler(timerdis_Elapsed);
                timerdis.Elapsed += new ElapsedEventHandler(timerdis_Elapsed);
                timerdis.Start();
                // Shows the first line at once instead of waiting for the first 4-second tick. The
                // return skips hiding Transition.
                GetName();
                return;
            }
            Transition.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Copies the settings into the ticker and picks its target string by index: 0 uses One, 1
        /// uses Two and 2 uses Three. Any other index leaves Strall and WinStr unchanged.
        /// RebuildLayout runs after every property is set.
        /// </summary>
        private void greetingLabel2(ScrollingTicker ticker, int index)
        {
            // 0 means the settings have not been loaded yet.
            if (gundongjishu == 0)
            {
                Readqinpzdjg();
            }
            ticker.MinSeconds = jlhh;
            ticker.MaxSeconds = qcqh;
            ticker.TxtfontSize = gundongjishu;
            ticker.TxtFont = zitype;
            ticker.TxtIsBold = qinbool;
            ticker.TxtFontColor = errorLogger.ToSolidBrush(zicolor);
            if (index == 0)
            {
                ticker.Strall = ResourceStrings2.GetResourceString(8218);
                ticker.WinStr = yhmcstr;
            }
            if (index == 1)
            {
                ticker.Strall = ResourceStrings2.GetResourceString(8218);
                ticker.WinStr = wechatid;
            }
            if (index == 2)
            {
                ticker.Strall = ResourceStrings2.GetResourceString(8218);
                ticker.WinStr = touxiangstr;
            }
            ticker.RebuildLayout();
        }

        public void Restart()
        {
            StartSequence();
        }

        /// <summary>
        /// Before loading, ActualWidth and ActualHeight are 0, which would give a scale of 0.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (IsLoaded)
            {
                FinishLoadedRes();
            }
        }

        #region 图片按钮控制
        /// <summary>
        /// Raises shouBinPressed, then detaches itself, so further clicks do nothing until gunal or
        /// StartSequence attaches the handler again. The arrow cursor shows that state.
        /// </summary>
        private void imgup_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            shouBinPressed();
            ActionImage.Cursor = Cursors.Arrow;
            ActionImage.MouseLeftButtonUp -= new MouseButtonEventHandler(imgup_MouseLeftButtonUp);
        }
        #endregion

        /// <summary>
        /// Lets the parameterless methods be passed to Dispatcher.Invoke.
        /// </summary>
        private delegate void UiAction();
        public delegate void CompletedHandler();
        public delegate void PressedHandler();
    }
}
