using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace App
{
    public partial class LoginWindow : System.Windows.Window
    {
        private const int SwShowNormal = 1;
        public const int WmSysCommand = 274;
        public const int ScMove = 61456;
        public const int ImageConnectId = 2;

        private bool isLoginSuccess;

        [DllImport("USER32.DLL", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private SqliteHelper dataAccess = new SqliteHelper();
        private ActivationChecker errorLogger = new ActivationChecker();

        public LoginWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static initializers run once, when the type is first used, not per window.
        /// </summary>
        public static string PrimaryLabel = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(7285));
        public static string SecondaryLabel = ResourceStrings2.GetResourceString(7292);

        private void image2_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover image. The file name depends on the activation state, and all images share the
            // prefix from 6294.
            string res = ResourceStrings2.GetResourceString(6234);
            if (AppConfig.IsActivated) res = ResourceStrings2.GetResourceString(6261);
            this.OptionTwoImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + res));
        }
        private void image2_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Image that is restored when the mouse leaves.
            string res = ResourceStrings2.GetResourceString(6405);
            if (AppConfig.IsActivated) res = ResourceStrings2.GetResourceString(6432);
            this.OptionTwoImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + res));
        }
        private void image3_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string res = ResourceStrings2.GetResourceString(6465);
            if (AppConfig.IsActivated) res = ResourceStrings2.GetResourceString(6496);
            this.OptionThreeImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + res));
        }
        private void image3_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string res = ResourceStrings2.GetResourceString(6533);
            if (AppConfig.IsActivated) res = ResourceStrings2.GetResourceString(6564);
            this.OptionThreeImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + res));
        }
        private void image3_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string res = ResourceStrings2.GetResourceString(6465);
            if (AppConfig.IsActivated) res = ResourceStrings2.GetResourceString(6496);
            this.OptionThreeImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + res));
            // Environment.Exit ends the process at once, so the image set just above may never be
            // drawn.
            Environment.Exit(0);//退出
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The global flag is set before any other load work, so it is set even if a later step
            // throws.
            AppConfig.IsInitialized = true;
            isLoginSuccess = false;
            //到指定位置；
            var left = this.LayoutCanvas.Margin.Left;
            var top = this.LayoutCanvas.Margin.Top + 30;
            var right = this.LayoutCanvas.Margin.Right;
            var bottom = this.LayoutCanvas.Margin.Bottom;
            this.LayoutCanvas.Margin = new Thickness(left, top, right, bottom);

            this.UserLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6601)) + ResourceStrings2.GetResourceString(1509) + AppConfig.SoftVersion + ResourceStrings2.GetResourceString(1509) + AppConfig.EditionName;
            try
            {
                ActivateRunningInstance();
                Visibility isVisible = Visibility.Visible;
                // When not registered, the four status elements are hidden and only the retry text
                // is shown.
                if (!AppConfig.IsRegistered)
                {
                    this.Title = this.Title.Replace(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6608)), "");
                    isVisible = Visibility.Hidden;
                    this.RetryText.Visibility = Visibility.Visible;
                    this.RetryText.Margin = new Thickness(40, 170, 0, 0);
                }
                else
                {
                    isVisible = Visibility.Visible;
                    this.RetryText.Visibility = Visibility.Collapsed;
                    this.StatusImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6615)));
                }
                this.StatusImage.Visibility = isVisible;
                this.BusyImage.Visibility = isVisible;
                this.ErrorText.Visibility = isVisible;
                this.HintText.Visibility = isVisible;

                // This block runs after the registered check, so its visibility settings override
                // the ones set above.
                if (AppConfig.IsActivated)
                {
                    this.StatusImage.Visibility = Visibility.Collapsed;
                    this.RetryText.Visibility = Visibility.Collapsed;
                    this.WarningImage.Visibility = Visibility.Visible;
                    this.WarningImage.Margin = new Thickness(20, 170, 0, 0);
                    this.ErrorText.Visibility = Visibility.Collapsed;
                    Canvas.SetTop(this.HintText, 12);

                    // This undoes 20 of the 30 pixels added on load. With activation the net shift
                    // is 10 pixels down.
                    this.LayoutCanvas.Margin = new Thickness(this.LayoutCanvas.Margin.Left, this.LayoutCanvas.Margin.Top - 20, 0, 0);
                    // This centres the warning text horizontally. For example, a 400-wide window
                    // with 200-wide text gives a left of 100. ActualWidth is only meaningful once
                    // layout has run, which is why this is done in Loaded.
                    double warningLeft = (this.ActualWidth - this.WarningText.ActualWidth) / 2;
                    // The warning sits 5 pixels below the bottom edge of the canvas.
                    this.WarningText.Margin = new Thickness(warningLeft, this.LayoutCanvas.Margin.Top + this.LayoutCanvas.ActualHeight + 5, 0, 0);

                    this.OptionTwoImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6751)));
                    this.OptionThreeImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6895)));
                    this.HelpLink.Inlines.Clear();
                    this.HelpLink.Inlines.Add(new Run(AppConfig.WebsiteUrl));
                }
                else
                {
                    this.WarningImage.Visibility = Visibility.Collapsed;
                    this.WarningText.Visibility = Visibility.Collapsed;
                }

                errorLogger.ReadMachineId();
                errorLogger.ReadSerial();
                errorLogger.ReadKey();
                errorLogger.ReadExpiry();
                errorLogger.VerifyLicense();
                errorLogger.ReadMachineId();
                errorLogger.ReadSerial();
                errorLogger.ReadExpiry();
                errorLogger.ReadExpiry();
                errorLogger.VerifyLicense();
                errorLogger.ReadKey();
                errorLogger.ReadMachineId();
                errorLogger.ReadKey();
                errorLogger.ReadExpiry();
                errorLogger.VerifyLicense();
                errorLogger.ReadMachineId();
                errorLogger.ReadKey();
                errorLogger.ReadKey();
                errorLogger.VerifyLicense();
                errorLogger.VerifyLicense();
                errorLogger.RefreshLicenseState();
            }
            catch (Exception ce) { errorLogger.LogException(ce); }
        }
        private static void ActivateRunningInstance()
        {
            bool existProcess = false;
            Process process = Process.GetCurrentProcess();
            if (process != null)
            {
                existProcess = true;
            }
            if (existProcess)
            {
                try
                {
                    // SwShowNormal (1) restores the window if it is minimised and shows it before
                    // it is brought to the foreground.
                    ShowWindow(process.MainWindowHandle, SwShowNormal);//显示并激活
                    SetForegroundWindow(process.MainWindowHandle);
                }
                catch (Exception ce)
                {
                    // Failures here are logged and do not stop the load sequence.
                    new ActivationChecker().LogException(ce);
                }
            }
            Process[] instances = Process.GetProcessesByName(ResourceStrings2.GetResourceString(7043));
            if (!existProcess && instances.Length > 0)
            {
                try
                {
                    foreach (Process current in instances)
                    {
                        ShowWindow(current.MainWindowHandle, SwShowNormal);//显示并激活
                        SetForegroundWindow(current.MainWindowHandle);
                        // Only the first matching process is activated.
                        break;
                    }
                }
                catch (Exception ce)
                {
                    new ActivationChecker().LogException(ce);
                }
            }
        }
        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Mouse capture is released first so the system move loop can take the mouse.
                // While WPF still holds capture, the drag does not start.
                ReleaseCapture();
                // ScMove + ImageConnectId is 61456 + 2 = 61458. It is sent as WM_SYSCOMMAND (274)
                // so the system runs its own move loop, and the window follows the mouse.
                SendMessage(new WindowInteropHelper(this).Handle, WmSysCommand, ScMove + ImageConnectId, 0);//移动
            }
            catch
            {
            }
        }
        //关闭登录窗口时退出程序
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing without a successful login ends the process, because no other window is open
            // at that point.
            if (!isLoginSuccess) Environment.Exit(0);
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Process p = new Process();
            //指定要启动的系统应用程序
            p.StartInfo.FileName = ResourceStrings2.GetResourceString(7064);
            //指定启动路径时要使用的一组命令行参数
            p.StartInfo.Arguments = AppConfig.WebsiteUrl;
            p.Start();
        }

        private void pwd_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void image2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The hover image is shown while the password is checked.
            string res = ResourceStrings2.GetResourceString(6234);
            if (AppConfig.IsActivated) res = ResourceStrings2.GetResourceString(6261);
            this.OptionTwoImage.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(6294) + res));

            // The three substrings are removed before the emptiness check, so input made only of
            // them counts as empty.
            this.PasswordInput.Password = this.PasswordInput.Password.Replace(ResourceStrings2.GetResourceString(3454), "").Replace(ResourceStrings2.GetResourceString(7089), "").Replace(ResourceStrings2.GetResourceString(7092), "");

            if (this.PasswordInput.Password == "")
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(7095)));
                return;
            }

            string sql = ResourceStrings2.GetResourceString(7102) + this.PasswordInput.Password + ResourceStrings2.GetResourceString(3454);
            DataSet ds = dataAccess.QueryDataSet(sql);
            // The query is expected to return at least one table. Zero rows means there is no
            // matching entry, and login stops here.
            if (ds.Tables[0].Rows.Count == 0)
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(7167)));
                return;
            }

            // The log entry is written before the main window is created.
            errorLogger.WriteLogEntry(ResourceStrings2.GetResourceString(7174), ResourceStrings2.GetResourceString(7185));
            MainWindow3 mainWindow = new MainWindow3();
            mainWindow.Show();

            // The flag must be set before Close. Otherwise Window_Closing sees a failed login and
            // exits the whole process, taking the main window just shown with it.
            isLoginSuccess = true;
            this.Close();
        }
    }
}
