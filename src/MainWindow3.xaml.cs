/*
 * Runs the launcher's main window. On load it reads a configuration row through dataAccess and
 * wires seven named panels into a carousel as clickable tiles. It then creates working folders,
 * refreshes licence state, builds the title and scales the layout to the window size. Tile clicks
 * open modal child windows, and the arrow images step the carousel while indexControl tracks the
 * position. Worker threads send statistics and check for updates with HTTP GET requests built from
 * resource strings and AppConfig values. Static fields keep the last window size and position, and
 * Window_Closing cleans up and ends the process.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;//引入多线程
using System.Net;//引入 网络服务请求
using System.IO;//引入 IO流
using System.Data;
using System.Data.SQLite;
using System.Web;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Interop;

namespace App
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow3 : Window
    {
        #region "系统事件响应函数"
        /// <summary>
        /// WmSysCommand and ScMove hold the Win32 WM_SYSCOMMAND and SC_MOVE values.
        /// image1_MouseDown sends the literal 61458, which equals ScMove + HitTestCaption, so the
        /// constants here document that number.
        /// </summary>
        public const int WmSysCommand = 274;
        public const int ScMove = 61456;
        public const int HitTestCaption = 2;
        /// <summary>
        /// Both strings are filled from the configuration row by uploadStatistics on its worker
        /// thread, then URL-encoded into the statistics query.
        /// </summary>
        string adString1 = "";
        string adString2 = "";
        /// <summary>
        /// 1-based carousel position. gotoLeft and gotoRight wrap it into the range
        /// 1..CarouselPanel.Children.Count.
        /// </summary>
        int indexControl = 1;//当前控件索引
        /// <summary>
        /// Shared helper used throughout this window to log exceptions, show messages, create
        /// directories, refresh the licence, report NeedsUpdate and shut down.
        /// </summary>
        ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        /// Used on the UI thread by initManu and checkUpload, and on a worker thread by
        /// uploadStatistics.
        /// </summary>
        SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Started in Window_Loaded with a 60-second interval, before the try block, so it runs
        /// even when initialisation fails.
        /// </summary>
        DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// normalWidth/normalHeight are the design size that initLayout divides the actual size by
        /// to get scale factors. maxWidth/maxHeight are the size forced on load. Because both pairs
        /// are 1024x720, a window rendered at that size scales by exactly 1.
        /// </summary>
        double normalWidth = 1024f;
        double normalHeight = 720f;
        double maxWidth = 1024f;
        double maxHeight = 720f;

        /// <summary>
        /// Only builds the XAML tree; all setup waits for Window_Loaded, when actual sizes are
        /// known.
        /// </summary>
        public MainWindow3()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sent as the first value in the update-check query built by checkUpdate.
        /// </summary>
        public static string LauncherVersion = "";
        public static bool UpdateAvailable = false;
        /// <summary>
        /// Static initialisers run before the class is first used, so these URLs are resolved from
        /// resources before any instance exists.
        /// </summary>
        public static string BaseUrl = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(56482));
        public static string ApiUrl = ResourceStrings2.GetResourceString(56489);
        /// <summary>
        /// Snapshot of the window's size and position, rewritten by initLayout and after every drag
        /// in image1_MouseDown.
        /// </summary>
        public static double LastWindowWidth = 800;
        public static double LastWindowHeight = 600;
        public static double LastLeft = 0;
        public static double LastTop = 0;
        public static bool IsFullscreen = false;
        public static bool SoundEnabled = true;
        public static bool IsBusy = false;
        public static bool IsOffline = false;
        public static bool IsLoggedIn = false;
        public static bool ShowBanner = true;
        public static bool ShowHints = true;
        public static bool IsTrial = false;
        public static bool EnableAnimations = true;
        public static bool ShowNews = false;
        /// <summary>
        /// 程序启动
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // For admin logins, swaps both images and shows the banner centred horizontally, 25 px
            // above the bottom edge. Example: ActualWidth 1024 and banner Width 400 give a left
            // margin of 312. ActualWidth is read before this.Width is forced below.
            if (AppConfig.isLoginAdmin)
            {
                StatusImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(55242)));
                Image8.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(55378)));
                BannerText.Visibility = Visibility.Visible;
                BannerText.Margin = new Thickness((this.ActualWidth - BannerText.Width) / 2, this.ActualHeight - BannerText.Height - 25, 0, 0);
            }
            else
            {
                BannerText.Visibility = Visibility.Collapsed;
            }

            // Forces the design size and publishes it through AppConfig.PageWidth/PageHeight so
            // other pages can size themselves to match.
            this.Width = maxWidth;
            this.Height = maxHeight;
            AppConfig.PageWidth = maxWidth;
            AppConfig.PageHeight = maxHeight;

            timer.Interval = TimeSpan.FromMilliseconds(60000);
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Start();
            // Order matters: initManu sets AppConfig.ConfigCode and fills the carousel, and
            // initTitle sets this.Title, which initLayout later measures. The first exception
            // skips every remaining step, but the window stays open.
            try
            {
                initManu();
                createFolders();
                refreshLicenseState();
                initTitle();
                checkUpload();
                GridScaler.ApplyScale(RootGrid, (Window)this);
                initLayout();
            }
            catch (Exception ex)
            {
                // The exception is logged before the fixed message is shown, so the log holds the
                // detail the user never sees.
                errorLogger.LogException(ex);
                errorLogger.ShowMessage(ResourceStrings2.GetResourceString(55512));
            }
        }
        /// <summary>
        /// 界面布局调整
        /// </summary>
        private void initLayout()
        {
            // Admin logins hide two labels and the footer, and replace the text of four hyperlinks
            // with resource strings.
            if (AppConfig.isLoginAdmin)
            {
                SixthLabelText.Visibility = Visibility.Hidden;
                FifthLabelText.Visibility = Visibility.Hidden;
                FooterStack.Visibility = Visibility.Hidden;
                SupportLink.Inlines.Clear();
                SupportLink.Inlines.Add(new Run(ResourceStrings2.GetResourceString(55549)));
                HelpLink.Inlines.Clear();
                HelpLink.Inlines.Add(new Run(ResourceStrings2.GetResourceString(55566)));
                PagesLink.Inlines.Clear();
                PagesLink.Inlines.Add(new Run(ResourceStrings2.GetResourceString(55593)));
                AccountLink.Inlines.Clear();
                AccountLink.Inlines.Add(new Run(ResourceStrings2.GetResourceString(55618)));
            }
            // Centres the window in the work area. Example: a 1920x1040 work area and a 1024x720
            // window give Left 448 and Top 160.
            this.Left = (SystemParameters.WorkArea.Width - this.ActualWidth) / 2;
            this.Top = (SystemParameters.WorkArea.Height - this.ActualHeight) / 2;
            // Scale factors relative to the 1024x720 design. Example: ActualWidth 1280 gives
            // scaleX 1.25. The design-pixel constants below are multiplied by these factors.
            double scaleX = this.ActualWidth / normalWidth;
            double scaleY = this.ActualHeight / normalHeight;
            Thickness margin = new Thickness();
            // Puts the footer 640 design pixels from the top, scaled vertically.
            margin.Top = scaleY * 640;
            FooterStack.Margin = margin;
            LogoImage.Width = this.Width - 20 * scaleX;
            Thickness padding = new Thickness();
            // This padding goes into the carousel's ItemPathPadding: 100 design pixels at the
            // bottom, scaled.
            padding.Bottom = 100 * scaleY;
            // Carousel design size 978x546. At scaleX 1.25 the width becomes 1222.5.
            CarouselPanel.Width = 978 * scaleX;
            CarouselPanel.Height = 546 * scaleY;
            CarouselPanel.ViewSettings.ItemPathPadding = padding;
            margin = new Thickness();
            margin.Left = 35 * scaleX;
            margin.Top = 43 * scaleY;
            CarouselPanel.Margin = margin;
            margin = new Thickness();
            // Adds half of ContentStack's own growth, so it moves as if scaled about its centre.
            // Example: ActualWidth 400 and scaleX 1.25 give 473.75 + 50 = 523.75.
            margin.Left = 379 * scaleX + ContentStack.ActualWidth * (scaleX - 1) / 2;
            margin.Top = 116 * scaleY + ContentStack.ActualHeight * (scaleY - 1) / 2;
            ContentStack.Margin = margin;
            margin = new Thickness();
            // Image8 is placed relative to ContentStack. Both offsets use AppConfig.PageWidthDpi
            // rather than scaleX/scaleY.
            margin.Left = ContentStack.Margin.Left + 216 * AppConfig.PageWidthDpi;
            margin.Top = ContentStack.Margin.Top + 131 * AppConfig.PageWidthDpi;
            Image8.Margin = margin;
            margin = new Thickness();
            margin.Top = 540 * scaleY;
            ButtonStack.Margin = margin;
            margin = new Thickness();
            // The top margin of -2 nudges the label up and is not scaled.
            margin.Left = 30 * scaleX;
            margin.Top = -2;
            VersionLabel.Margin = margin;
            margin = new Thickness();
            // Provisional position for LoginStatusText; the end of this method replaces it once
            // the title text has been measured.
            margin.Left = VersionLabel.Margin.Left + VersionLabel.Width + 10;
            margin.Top = -2;
            LoginStatusText.Margin = margin;
            // Records the size and position after layout, so the static snapshot matches what the
            // user sees.
            LastWindowWidth = this.ActualWidth;
            LastWindowHeight = this.ActualHeight;
            LastLeft = this.Left;
            LastTop = this.Top;
            // Fixed, unscaled offset for the title area.
            TitleStack.Margin = new Thickness(610, 4, 0, 0);
            // Measures the title in VersionLabel's font so LoginStatusText sits 5 px after the
            // text itself rather than after the label box. This needs initTitle to have set
            // this.Title first.
            Size titleSize = ActivationChecker.MeasureText(this.Title, VersionLabel.FontSize, VersionLabel.FontFamily.ToString());
            LoginStatusText.Margin = new Thickness(VersionLabel.Margin.Left + titleSize.Width + 5, LoginStatusText.Margin.Top, 0, 0);
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 创建工作目录
        /// </summary>
        private void createFolders()
        {
            // Creates six working directories whose paths come from resource strings, one
            // EnsureDirectory call each.
            errorLogger.EnsureDirectory(ResourceStrings2.GetResourceString(9695));
            errorLogger.EnsureDirectory(ResourceStrings2.GetResourceString(55643));
            errorLogger.EnsureDirectory(ResourceStrings2.GetResourceString(55650));
            errorLogger.EnsureDirectory(ResourceStrings2.GetResourceString(4256));
            errorLogger.EnsureDirectory(ResourceStrings2.GetResourceString(55657));
            errorLogger.EnsureDirectory(ResourceStrings2.GetResourceString(28084));
        }
        /// <summary>
        /// 读取配置并加载轮播菜单
        /// </summary>
        private void initManu()
        {
            // Reads the first row of the first table. An empty result throws here, and
            // Window_Loaded catches it, which skips the rest of start-up.
            string sql = ResourceStrings2.GetResourceString(12646);
            DataSet ds = dataAccess.QueryDataSet(sql);
            AppConfig.ConfigCode = Convert.ToString(ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(29184)]);
            // Looks up seven panels by name. If a name is not found, FindName returns null and the
            // first += below throws.
            StackPanel panel1 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(455));
            StackPanel panel2 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(435));
            StackPanel panel3 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(4894));
            StackPanel panel4 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(5188));
            StackPanel panel5 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(5247));
            StackPanel panel6 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(14978));
            StackPanel panel7 = (StackPanel)this.FindName(ResourceStrings2.GetResourceString(15008));
            // Each tile gets the same three handlers: a click that opens its own window, and
            // shared enter/leave handlers for the zoom effect.
            panel1.MouseDown += new MouseButtonEventHandler(btn1_Click);
            panel2.MouseDown += new MouseButtonEventHandler(btn2_Click);
            panel3.MouseDown += new MouseButtonEventHandler(btn3_Click);
            panel4.MouseDown += new MouseButtonEventHandler(btn4_Click);
            panel5.MouseDown += new MouseButtonEventHandler(btn5_Click);
            panel6.MouseDown += new MouseButtonEventHandler(btn6_Click);
            panel7.MouseDown += new MouseButtonEventHandler(btn7_Click);
            panel1.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel2.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel3.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel4.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel5.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel6.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel7.MouseEnter += new MouseEventHandler(mouseOverDo);
            panel1.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            panel2.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            panel3.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            panel4.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            panel5.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            panel6.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            panel7.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            // The order of these calls sets the order of the tiles in the carousel.
            CarouselPanel.Children.Add(panel1);
            CarouselPanel.Children.Add(panel2);
            CarouselPanel.Children.Add(panel3);
            CarouselPanel.Children.Add(panel4);
            CarouselPanel.Children.Add(panel5);
            CarouselPanel.Children.Add(panel6);
            CarouselPanel.Children.Add(panel7);
            // The navigator is hidden; the four arrow images drive the carousel instead.
            CarouselPanel.ViewSettings.IsNavigatorVisible = false;
        }
        /// <summary>
        /// 检查是否需要上传统计
        /// </summary>
        private void checkUpload()
        {
            try
            {
                // Builds the query from resource fragments around today's and tomorrow's dates in
                // the format from resource 1116, so it covers the span from today to tomorrow.
                string sql = ResourceStrings2.GetResourceString(55664) + DateTime.Today.ToString(ResourceStrings2.GetResourceString(1116)) + ResourceStrings2.GetResourceString(55755) + DateTime.Today.AddDays(1).ToString(ResourceStrings2.GetResourceString(1116)) + ResourceStrings2.GetResourceString(55776);
                DataSet ds = dataAccess.QueryDataSet(sql);
                // When the first cell of the result equals resource 8370, the upload starts on a
                // separate thread and start-up does not wait for it.
                if (ds.Tables[0].Rows[0][0].ToString() == ResourceStrings2.GetResourceString(8370))
                {
                    // A new Thread is a foreground thread by default, but Window_Closing calls
                    // Environment.Exit, which ends the process regardless.
                    Thread thread = new Thread(new ThreadStart(uploadStatistics));
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the user sees no message.
                errorLogger.LogException(ex);
            }
        }
        /// <summary>
        /// 上传统计信息
        /// </summary>
        private void uploadStatistics()
        {
            try
            {
                // Reads the same configuration row as initManu on its own, and sets ConfigCode
                // again from this thread.
                string sql = ResourceStrings2.GetResourceString(12646);
                DataSet ds = dataAccess.QueryDataSet(sql);
                DataRow row = ds.Tables[0].Rows[0];
                AppConfig.ConfigCode = Convert.ToString(row[ResourceStrings2.GetResourceString(29184)]);
                adString2 = row[ResourceStrings2.GetResourceString(55809)].ToString();
                adString1 = row[ResourceStrings2.GetResourceString(32397)].ToString();
                string clientName = row[ResourceStrings2.GetResourceString(55822)].ToString();
                string url = AppConfig.StatisticsUrl;
                // The encoding named by a resource string is used both to URL-encode the two ad
                // strings and to read the response.
                Encoding encoding = Encoding.GetEncoding(ResourceStrings2.GetResourceString(123));
                // Values follow their resource-string keys in a fixed order. Only adString1 and
                // adString2 are URL-encoded; the other values are appended as they are.
                string param = ResourceStrings2.GetResourceString(136) + clientName
                    + ResourceStrings2.GetResourceString(152) + AppConfig.SoftVersion
                    + ResourceStrings2.GetResourceString(31824) + AppConfig.MachineCode
                    + ResourceStrings2.GetResourceString(55839) + HttpUtility.UrlEncode(adString1, encoding)
                    + ResourceStrings2.GetResourceString(55858) + errorLogger.NeedsUpdate().ToString()
                    + ResourceStrings2.GetResourceString(55873) + AppConfig.RegisterCode
                    + ResourceStrings2.GetResourceString(55884) + AppConfig.Channel
                    + ResourceStrings2.GetResourceString(55893) + HttpUtility.UrlEncode(adString2, encoding);
                // Resource 228 separates the base URL from the parameters, so the data travels in
                // a single GET URL.
                url = url + ResourceStrings2.GetResourceString(228) + param;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream, encoding);
                string result = reader.ReadToEnd();
                response.Close();
                reader.Close();
                // The response is trimmed, lower-cased and checked for the marker from resource
                // 55910. Only on a match is a record written, holding the current time and the
                // parameter string. Single quotes are doubled so the string stays inside its SQL
                // literal.
                if (result.Trim().ToLower().Contains(ResourceStrings2.GetResourceString(55910)))
                {
                    dataAccess.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(55923) + DateTime.Now.ToString(ResourceStrings2.GetResourceString(14197)) + ResourceStrings2.GetResourceString(56028) + param.Replace("'", "''") + ResourceStrings2.GetResourceString(56035));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 刷新授权状态
        /// </summary>
        private void refreshLicenseState()
        {
            // Only delegates; kept as its own step so Window_Loaded runs it before initTitle reads
            // the licence-dependent state.
            errorLogger.RefreshLicenseState();
        }
        /// <summary>
        /// 设置窗口标题
        /// </summary>
        private void initTitle()
        {
            // Overwrites AppConfig.SoftName, so other code that reads it afterwards sees this
            // value.
            AppConfig.SoftName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(44740));
            string stateText = "";
            // NeedsUpdate chooses the status text (resource 10086 or 10087) and hides
            // LoginStatusText when it returns true. The same call's result is also sent in the
            // statistics query.
            if (errorLogger.NeedsUpdate())
            {
                stateText = ResourceStrings.ReadResourceById(10086);
                LoginStatusText.Visibility = Visibility.Hidden;
            }
            else
            {
                stateText = ResourceStrings.ReadResourceById(10087);
                LoginStatusText.Visibility = Visibility.Visible;
            }
            // The title joins name, edition, version and status with one separator.
            string separator = ResourceStrings2.GetResourceString(1509);
            this.Title = AppConfig.SoftName + separator + AppConfig.EditionName + separator + AppConfig.SoftVersion + separator + stateText;
            // When unregistered, a substring is removed from AppConfig.SoftName for the whole app,
            // the edition is left out of the title, and several images and labels are hidden.
            if (!AppConfig.IsRegistered)
            {
                AppConfig.SoftName = AppConfig.SoftName.Replace(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6608)), "");
                this.Title = AppConfig.SoftName + separator + AppConfig.SoftVersion + separator + stateText;
                StatusImage.Visibility = Visibility.Hidden;
                Image8.Visibility = Visibility.Hidden;
                FooterStack.Visibility = Visibility.Hidden;
                SixthLabelText.Visibility = Visibility.Hidden;
                FifthLabelText.Visibility = Visibility.Hidden;
            }
            // initLayout measures exactly this text to position LoginStatusText.
            VersionLabel.Content = this.Title;
        }
        /// <summary>
        /// 程序结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cleans up before Environment.Exit, which does not return, so these calls must come
            // first. It also ends any running upload or update-check thread.
            errorLogger.ClearTempFiles();
            errorLogger.Shutdown();
            Environment.Exit(0);
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn7_Click(object sender, MouseButtonEventArgs e)
        {
            // Tile 7 asks for confirmation through PromptSave and exits the process immediately
            // when it returns true.
            shareImgOp(7);
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(56135))))
            {
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn6_Click(object sender, MouseButtonEventArgs e)
        {
            // Tiles 2, 3 and 6 wrap a form in a MainWindow7 host through HostForm and show it
            // modally, without setting an Owner.
            shareImgOp(6);
            MainForm4 reportBug = new MainForm4();
            MainWindow7 MsgBox1 = new MainWindow7();
            MsgBox1.HostForm = reportBug;
            MsgBox1.ShowDialog();
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn5_Click(object sender, MouseButtonEventArgs e)
        {
            shareImgOp(5);
            // Tiles 4 and 5 open the same MainWindow2 owned by this window; only tile 4 sets
            // IsSetMode.
            MainWindow2 exportExcel = new MainWindow2();
            exportExcel.Owner = this;
            exportExcel.ShowDialog();
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn4_Click(object sender, MouseButtonEventArgs e)
        {
            shareImgOp(4);
            MainWindow2 exportExcel = new MainWindow2();
            exportExcel.Owner = this;
            // The same window serves two tiles, and IsSetMode tells the two modes apart.
            exportExcel.IsSetMode = true;
            exportExcel.ShowDialog();
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn3_Click(object sender, MouseButtonEventArgs e)
        {
            shareImgOp(3);
            MainForm2 mr = new MainForm2();
            MainWindow7 MsgBox1 = new MainWindow7();
            MsgBox1.HostForm = mr;
            MsgBox1.ShowDialog();
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn2_Click(object sender, MouseButtonEventArgs e)
        {
            shareImgOp(2);
            MainForm9 jackpot = new MainForm9();
            MainWindow7 MsgBox1 = new MainWindow7();
            MsgBox1.HostForm = jackpot;
            MsgBox1.ShowDialog();
        }
        /// <summary>
        /// 加载几个子界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn1_Click(object sender, MouseButtonEventArgs e)
        {
            shareImgOp(1);
            // Tile 1 shows a CarouselPage inside a SplashWindow2 owned by this window.
            CarouselPage catchValueYunDonating = new CarouselPage();
            SplashWindow2 CatchValue1 = new SplashWindow2();
            CatchValue1.Owner = this;
            CatchValue1.ContentPanel = catchValueYunDonating;
            CatchValue1.ShowDialog();
        }
        /// <summary>
        /// 鼠标移入放大
        /// </summary>
        private void mouseOverDo(object sender, MouseEventArgs e)
        {
            // Enlarges the tile and its first child by 20%. If the first child is not an Image,
            // the as cast gives null and the next line throws.
            var productStackPanel = (StackPanel)sender;
            productStackPanel.Width = productStackPanel.Width * 1.2;
            productStackPanel.Height = productStackPanel.Height * 1.2;
            var img = productStackPanel.Children[0] as Image;
            img.Width = img.Width * 1.2;
            img.Height = img.Height * 1.2;
        }
        /// <summary>
        /// 鼠标移出还原
        /// </summary>
        private void mouseLeaveDo(object sender, MouseEventArgs e)
        {
            var productStackPanel = (StackPanel)sender;
            // Shrinks the tile by dividing its rendered size by 1.2, and the image by dividing its
            // Width. Example: a tile 100 wide grows to 120 on enter and returns to 100 on leave if
            // layout rendered it at 120.
            productStackPanel.Width = productStackPanel.ActualWidth / 1.2;
            productStackPanel.Height = productStackPanel.ActualHeight / 1.2;
            var img = productStackPanel.Children[0] as Image;
            img.Width = img.Width / 1.2;
            img.Height = img.Height / 1.2;
        }
        private void shareImgOp(int nullController)
        {
        }
        #endregion
        #region "轮播图按钮响应函数"
        /// <summary>
        /// 向左按钮
        /// </summary>
        private void gotoLeft()
        {
            // Moves the carousel and the index together. Wrap example: at 1 with 7 children, the
            // index becomes 7.
            CarouselPanel.LineUp();
            indexControl--;
            if (indexControl < 1)
            {
                indexControl = CarouselPanel.Children.Count;
            }
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        private void gotoRight()
        {
            // Wrap example: at 7 with 7 children, the index becomes 1.
            CarouselPanel.LineDown();
            indexControl++;
            if (indexControl > CarouselPanel.Children.Count)
            {
                indexControl = 1;
            }
        }
        /// <summary>
        /// 左移一个
        /// </summary>
        private void gotoLeftOne()
        {
            // Two single steps plus a page step, then the index is corrected by Count -
            // ItemsPerPage. Example: index 4, 7 children, 3 per page: two left steps give 2, then
            // 2 + 7 - 3 = 6.
            gotoLeft();
            gotoLeft();
            CarouselPanel.PageUp();
            indexControl = indexControl + (CarouselPanel.Children.Count) - CarouselPanel.ViewSettings.ItemsPerPage;
            if (indexControl < 1)
            {
                indexControl = CarouselPanel.Children.Count;
            }
        }
        /// <summary>
        /// 右移一个
        /// </summary>
        private void gotoRightOne()
        {
            // The mirror of gotoLeftOne. Example: index 4, 7 children, 3 per page: two right steps
            // give 6, then 6 - 7 + 3 = 2.
            gotoRight();
            gotoRight();
            CarouselPanel.PageDown();
            indexControl = indexControl - (CarouselPanel.Children.Count) + CarouselPanel.ViewSettings.ItemsPerPage;
            if (indexControl > CarouselPanel.Children.Count)
            {
                indexControl = 1;
            }
        }
        /// <summary>
        /// 向左按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image5_MouseMove(object sender, MouseEventArgs e)
        {
            // The arrow images show the highlighted image while hovered and the normal "2" image
            // on leave. A new BitmapImage is created on each event.
            Image5.Source = new BitmapImage(new Uri("\\images\\lbLeft.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向左按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image5_MouseLeave(object sender, MouseEventArgs e)
        {
            Image5.Source = new BitmapImage(new Uri("\\images\\lbLeft2.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向左按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking Image5 runs gotoRightOne; Image3 runs gotoRight, Image4 runs gotoLeft and
            // Image6 runs gotoLeftOne.
            Image5.Source = new BitmapImage(new Uri("\\images\\lbLeft.png", UriKind.RelativeOrAbsolute));
            gotoRightOne();
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image3_MouseMove(object sender, MouseEventArgs e)
        {
            Image3.Source = new BitmapImage(new Uri("\\images\\lbRight.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image3_MouseLeave(object sender, MouseEventArgs e)
        {
            Image3.Source = new BitmapImage(new Uri("\\images\\lbRight2.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Image3.Source = new BitmapImage(new Uri("\\images\\lbRight.png", UriKind.RelativeOrAbsolute));
            gotoRight();
        }
        /// <summary>
        /// 向左按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image4_MouseMove(object sender, MouseEventArgs e)
        {
            Image4.Source = new BitmapImage(new Uri("\\images\\lbLeft.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向左按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image4_MouseLeave(object sender, MouseEventArgs e)
        {
            Image4.Source = new BitmapImage(new Uri("\\images\\lbLeft2.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向左按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Image4.Source = new BitmapImage(new Uri("\\images\\lbLeft.png", UriKind.RelativeOrAbsolute));
            gotoLeft();
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image6_MouseMove(object sender, MouseEventArgs e)
        {
            Image6.Source = new BitmapImage(new Uri("\\images\\lbRight.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image6_MouseLeave(object sender, MouseEventArgs e)
        {
            Image6.Source = new BitmapImage(new Uri("\\images\\lbRight2.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// 向右按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Image6.Source = new BitmapImage(new Uri("\\images\\lbRight.png", UriKind.RelativeOrAbsolute));
            gotoLeftOne();
        }
        /// <summary>
        /// 链接图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image8_MouseMove(object sender, MouseEventArgs e)
        {
            // Admin logins use the AF variant. Resource 6294 is prefixed because Uri(string)
            // accepts only an absolute URI.
            string imgUrl = "images/sharingReading.png";
            if (AppConfig.isLoginAdmin)
            {
                imgUrl = "images/sharingReadingAF.png";
            }
            Image8.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + imgUrl));
        }
        /// <summary>
        /// 链接图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image8_MouseLeave(object sender, MouseEventArgs e)
        {
            string imgUrl = "images/sharingReading2.png";
            if (AppConfig.isLoginAdmin)
            {
                imgUrl = "images/sharingReadingAF2.png";
            }
            Image8.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + imgUrl));
        }
        /// <summary>
        /// 链接图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void image8_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the shop address through openUrl, so a failure to launch it is ignored.
            openUrl(AppConfig.ShopUrl);
        }
        #endregion

        #region "链接响应函数"
        private void Hyperlink_Click_5(object sender, RoutedEventArgs e)
        {
            // Shows the login form inside the MainWindow7 host, modally.
            LoginForm2 loginForm = new LoginForm2();
            MainWindow7 MsgBox1 = new MainWindow7();
            MsgBox1.HostForm = loginForm;
            MsgBox1.ShowDialog();
        }
        private void Hyperlink_Click_6(object sender, RoutedEventArgs e)
        {
            // Appends a resource path to the website address before opening it.
            openUrl(AppConfig.WebsiteUrl + ResourceStrings2.GetResourceString(56283));
        }
        private void Hyperlink_Click_7(object sender, RoutedEventArgs e)
        {
            try
            {
                // checkUpdate handles its own errors on the new thread. This catch only covers a
                // failure to create or start the thread.
                Thread thread = new Thread(new ThreadStart(checkUpdate));
                thread.Start();
            }
            catch
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(56312)));
            }
        }
        private void Hyperlink_Click_8(object sender, RoutedEventArgs e)
        {
            UserControl panel;
            // The same click opens HelpPanel, the licence activation panel, for admin logins and
            // for everyone else. The text of both links is changed in initLayout.
            if (AppConfig.isLoginAdmin)
            {
                panel = new HelpPanel();
            }
            else
            {
                panel = new HelpPanel();
            }
            SplashWindow2 popWin = new SplashWindow2();
            popWin.ContentPanel = panel;
            popWin.ShowDialog();
        }
        /// <summary>
        /// 打开网址
        /// </summary>
        private void openUrl(string url)
        {
            try
            {
                // Starts the program named by resource 7064 with the URL as its argument. Any
                // failure to start it is ignored.
                Process process = new Process();
                process.StartInfo.FileName = ResourceStrings2.GetResourceString(7064);
                process.StartInfo.Arguments = url;
                process.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 检查更新
        /// </summary>
        private void checkUpdate()
        {
            try
            {
                string url = AppConfig.UpdateCheckUrl;
                // The query carries LauncherVersion, AppConfig.SoftVersion and a trailing fixed
                // fragment.
                string param = ResourceStrings2.GetResourceString(136) + LauncherVersion + ResourceStrings2.GetResourceString(152) + AppConfig.SoftVersion + ResourceStrings2.GetResourceString(56191);
                url = url + ResourceStrings2.GetResourceString(228) + param;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                // Reads the body with Encoding.Default, then URL-decodes the whole response before
                // any checks.
                StreamReader reader = new StreamReader(stream, Encoding.Default);
                string result = reader.ReadToEnd();
                result = HttpUtility.UrlDecode(result);
                response.Close();
                reader.Close();
                // Uses the same marker as the statistics success check. On a match the body is
                // split on resource 56234, skipping empty pieces, and the second piece is the
                // prompt. A reply with fewer than two pieces throws and ends in the catch below.
                if (result.Trim().ToLower().Contains(ResourceStrings2.GetResourceString(55910)))
                {
                    string[] parts = result.Split(new string[] { ResourceStrings2.GetResourceString(56234) }, StringSplitOptions.RemoveEmptyEntries);
                    string message = parts[1];
                    MessageBoxResult answer = MessageBox.Show(message, ResourceStrings2.GetResourceString(56243), MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                    // Only Yes opens the download address, through the same launcher as openUrl;
                    // No and Cancel do nothing.
                    if (answer == MessageBoxResult.Yes)
                    {
                        Process process = new Process();
                        process.StartInfo.FileName = ResourceStrings2.GetResourceString(7064);
                        process.StartInfo.Arguments = AppConfig.DownloadUrl;
                        process.Start();
                    }
                }
                // Checked independently of the first marker, so one reply can trigger both
                // messages.
                if (result.Trim().ToLower().Contains(ResourceStrings2.GetResourceString(56256)))
                {
                    MessageBox.Show(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(56269)));
                }
            }
            catch (Exception ex)
            {
                // Logs the exception, then shows a fixed message.
                errorLogger.LogException(ex);
                MessageBox.Show(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(56276)));
            }
        }
        #endregion

        #region "窗口拖动响应函数"
        /// <summary>
        /// Win32 imports used only by the drag handler below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public extern static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// 窗口拖动方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // ReleaseCapture frees the mouse so the system move loop can take it. SendMessage
                // does not return until the message is handled, which for a move command is after
                // the drag ends, so the snapshot below records the new position.
                ReleaseCapture();
                SendMessage(new WindowInteropHelper(this).Handle, WmSysCommand, 61458, 0);
                LastWindowWidth = this.ActualWidth;
                LastWindowHeight = this.ActualHeight;
                LastLeft = this.Left;
                LastTop = this.Top;
            }
            catch { }
        }
        #endregion
    }
}
