/*
 * Shows a message window that sizes itself from the other open windows and, when a close time is
 * set, fades out and closes on its own. When the window loads, it shows the message, picks its
 * placement and starts a 100 ms timer if CloseTimeMiniScends is positive. Each tick runs on the UI
 * thread through the Dispatcher and counts toward the delay. Once the delay has passed, a second
 * 30 ms timer lowers Opacity until the window closes. Pressing Enter or Space, or clicking the
 * button, closes the window at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Timers;
using System.Threading;

namespace App
{
    public partial class StartupWindow : Window
    {        
        #region Fields (6)

        /// <summary>
        /// Delay in milliseconds before the fade starts, set through CloseTimeMiniScends. A value
        /// of zero or less means no timer starts and the window stays until the user closes it.
        /// </summary>
        int randomStart;
        /// <summary>
        /// Interval of the first timer in milliseconds, also used to turn the tick count into
        /// elapsed time.
        /// </summary>
        int lenCountInvoke = 100;
        System.Timers.Timer timer;
        System.Timers.Timer timer2;
        /// <summary>
        /// Ticks handled so far, changed only on the UI thread inside Load_RandomNumber.
        /// </summary>
        int countInvoke;
        string msg = "";
        #endregion Fields

        #region Constructors (1)

        public StartupWindow()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Read only once, in Window_Loaded, so it must be set before the window loads.
        /// </summary>
        public string Msg
        {
            set { msg = value; }
            get { return msg; }
        }
        public int CloseTimeMiniScends
        {
            set { randomStart = value; }
            get { return randomStart; }

        }
        #endregion Constructors

        #region Delegates and Events (3)

        private delegate void TickAction(); 

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                messageTextBlock.Text = msg;
                bool tip = false;
                okButton.Visibility = Visibility.Visible;
                #region  tip
                for (int i = 0; i < Application.Current.Windows.Count;i++)
                {
                    // Matches exact types only, so subclasses of these windows do not count. The
                    // window is maximised if either window is open.
                    if (Application.Current.Windows[i].GetType() == typeof(MainWindow2) || Application.Current.Windows[i].GetType() == typeof(LoginWindow))
                    {
                        tip = true;
                        break;
                    }
                }
                #endregion
                if (tip)
                {
                    this.Left = 0;
                    this.Top = 0;
                    this.WindowState = WindowState.Maximized;
                }
                else
                {
                    // With neither window open, the window takes the bounds last stored on
                    // MainWindow3.
                    this.Width = MainWindow3.LastWindowWidth;
                    this.Height = MainWindow3.LastWindowHeight;
                    this.Left = MainWindow3.LastLeft;
                    this.Top = MainWindow3.LastTop;
                    this.WindowState = WindowState.Normal;
                }
                Thickness thickness;
                thickness = new Thickness();
                thickness.Left = (this.ActualWidth - contentBorder.ActualWidth) / 2;
                // Places the border half its own height above true centre. For example, with a
                // window height of 800 and a border height of 200, (800-200)/2 - 100 gives 200, so
                // the border spans 200 to 400.
                thickness.Top = ((this.ActualHeight - contentBorder.ActualHeight) / 2) - (contentBorder.ActualHeight / 2);
                contentBorder.Margin = thickness;
                if (randomStart > 0)
                {
                    timer = new System.Timers.Timer();
                    timer.Elapsed -= new ElapsedEventHandler(timer_Tick);
                    timer.Elapsed += new ElapsedEventHandler(timer_Tick);
                    timer.Interval = lenCountInvoke;
                    timer.Start();
                }                
                this.Topmost = true;
            }
            finally
            {
                // Runs even if the setup above throws, so the window is still shown.
                this.Visibility = Visibility.Visible;
            }
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // Elapsed fires on a thread-pool thread. Invoke blocks until Load_RandomNumber has run
            // on the UI thread, so the count and the window are only touched there.
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal
                , new TickAction(Load_RandomNumber));
        }
        private void Load_RandomNumber()
        {
            countInvoke++;
            // Ticks come every 100 ms, so the fade starts once CloseTimeMiniScends has passed:
            // 800 ms gives 8 ticks.
            if (randomStart <= lenCountInvoke * countInvoke)
            {
                timerDelay();
            }
        }
        private void timerDelay()
        {
            // Stops the first timer so the fade is set up only once.
            timer.Stop();
            timer2 = new System.Timers.Timer();
            timer2.Elapsed -= new ElapsedEventHandler(timer2_Tick);
            timer2.Elapsed += new ElapsedEventHandler(timer2_Tick);
            // At 0.1 opacity per 30 ms tick, the fade takes about ten ticks, roughly 300 ms.
            timer2.Interval = 30;
            timer2.Start();
        }
        private double opcaty = 1;
        private void timer2_Tick(object sender, EventArgs e)
        {
            object obj = this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal
                , new TickAction(Load_timerInvoke));
        }
        private void Load_timerInvoke()
        {
            opcaty = opcaty - 0.1;
            // Closes once opacity reaches zero or below, after disabling both timers and detaching
            // their handlers.
            if (opcaty <= 0)
            {
                timer2.Enabled = false;
                timer.Enabled = false;
                timer.Elapsed -= new ElapsedEventHandler(timer_Tick);
                timer2.Elapsed -= new ElapsedEventHandler(timer2_Tick);
                this.Close();
            }
            this.Opacity = opcaty;
        }
        
        #endregion Delegates and Events

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            rootGrid.Width = this.ActualWidth;
            rootGrid.Height = this.Height;
            // Centred again on the size the window really took, which a maximised window only
            // knows after layout.
            contentBorder.Margin = new Thickness((this.ActualWidth - contentBorder.Width) / 2, (this.ActualHeight - contentBorder.Height) / 2 - contentBorder.Height / 2, 0, 0);
        }
        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {            
            // Marks every key release as handled, so no other handler sees it.
            e.Handled = true;
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Space closes the window as the button would. Every other key is swallowed.
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                button1_Click(null,null);

            }
            e.Handled = true;

        }
    }
}
