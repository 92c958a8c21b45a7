using System;
using System.Runtime.InteropServices;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using LuckDrawMarket;

namespace App
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    public partial class DrawWindow : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SetForegroundWindow(System.IntPtr hWnd);
        
        private string titleMessage = "";
        
        private string selectedMan = "";
        
        private int needDrawTimes = 1;

        private System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        private ActivationChecker errorLogger = new ActivationChecker();

        private WindowEffects windowEffects = new WindowEffects();

        public DrawWindow()
        {
            this.InitializeComponent();
        }

        public string TitMsg
        {
            get
            {
                return titleMessage;
            }
            set
            {
                titleMessage = value;
            }
        }
        
        public bool IsDone
        {
            get
            {
                return isDone;
            }
            set
            {
                isDone = value;
            }
        }
        
        public string SelectedMan
        {
            get
            {
                return selectedMan;
            }
            set
            {
                selectedMan = value;
            }
        }
        
        public int NeedChouTimes
        {
            get
            {
                return needDrawTimes;
            }
            set
            {
                needDrawTimes = value;
            }
        }

        public bool IsShowed
        {
            get
            {
                return isShowed;
            }
            set
            {
                isShowed = value;
            }
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            lastEnterTime = System.DateTime.Now;
            this.Tag = titleMessage;
            
            inputBox.Focus();
            
            IsShowed = true;
            
            timer.Interval = System.TimeSpan.FromMilliseconds(200d);
            
            timer.Tick -= new System.EventHandler(timer1_Tick);
            
            timer.Tick += new System.EventHandler(timer1_Tick);
            
            timer.Start();
            
            System.Windows.Input.Keyboard.Focus(inputBox);
        }
        
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (isShowingMessage)
            {
                return;
            }
            System.IntPtr handle = new System.Windows.Interop.WindowInteropHelper(errorLogger.AsWindow(this)).Handle;
            SetForegroundWindow(handle);
            inputBox.Focus();
        }
        
        private void btnCommon1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            inputBox.Text = inputBox.Text.Trim();
            inputBox.Text = errorLogger.EscapeTextValue(inputBox.Text);
            if (inputBox.Text.Trim() == "")
            {
                isShowingMessage = true;
                bool savedFlag = AppConfig.HideDialog;
                AppConfig.HideDialog = false;
                new ActivationChecker().ShowMessageBox(titleMessage, true);
                AppConfig.HideDialog = savedFlag;
                isShowingMessage = false;
                System.Windows.Input.Keyboard.Focus(inputBox);
                return;
            }
            SelectedMan = inputBox.Text.Trim();
            try
            {
                NeedChouTimes = Convert.ToInt32(errorLogger.NormalizeNumericText(countBox.Text));
            }
            catch
            {
                NeedChouTimes = 1;
            }
            IsDone = true;
            StopDrawing();
            errorLogger.AsWindow(this).Close();
        }
        
        public void StopDrawing()
        {
            try
            {
                IsShowed = false;
                timer.IsEnabled = false;
                timer.Tick -= new System.EventHandler(timer1_Tick);
                isShowingMessage = false;
            }
            catch (Exception e)
            {
                errorLogger.LogException(e);
            }
        }

        private void inputman_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            inputBox.Focus();
        }
        
        private void inputman_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void IncreaseCount()
        {
            try
            {
                System.Windows.Controls.TextBox box = countBox;
                int count = Convert.ToInt32(errorLogger.NormalizeNumericText(countBox.Text)) + 1;
                box.Text = count.ToString();
            }
            catch
            {
            }
        }
        
        private void DecreaseCount()
        {
            try
            {
                int current = Convert.ToInt32(errorLogger.NormalizeNumericText(countBox.Text));
                if (current <= 1)
                {
                    return;
                }
                System.Windows.Controls.TextBox box = countBox;
                int count = current - 1;
                box.Text = count.ToString();
            }
            catch
            {
            }
        }
        
        private void image1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IncreaseCount();
        }
        
        private void image2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DecreaseCount();
        }
        
        private void content_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (AppConfig.NoIndex > 0)
            {
                int length = inputBox.Text.Length;
                if (length > AppConfig.NoIndex)
                {
                    inputBox.Text = inputBox.Text.Substring(0, AppConfig.NoIndex);
                }
                inputBox.MaxLength = AppConfig.NoIndex;
            }
        }
        
        public void inputman_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                System.TimeSpan elapsed = System.DateTime.Now - lastEnterTime;
                if (elapsed.TotalMilliseconds < 300d)
                {
                    return;
                }
                btnCommon1_MouseLeftButtonDown(null, null);
                e.Handled = true;
                lastEnterTime = System.DateTime.Now;
            }
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                inputBox.Text = "";
                StopDrawing();
                errorLogger.AsWindow(this).Close();
                e.Handled = true;
            }
        }
        
        public void inputman_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Up)
            {
                IncreaseCount();
            }
            if (e.Key == System.Windows.Input.Key.Down)
            {
                DecreaseCount();
            }
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
            }
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
            }
        }
        
        private void inputman_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
        
        private void inputman_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
        private bool isDone;
        
        private bool isShowed;
        
        private bool isShowingMessage;
        
        private System.DateTime lastEnterTime;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal System.Delegate CreateEventDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
    }
}
