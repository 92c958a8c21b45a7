/*
 * Drives a small WPF bar window that sits against its owner window, slides vertically with a
 * two-second animation, and reports user choices to a subscriber. Clicks on menu items and the end
 * of each slide write a PageChoice into CurrentPage and then raise dosmth, so a handler reads
 * CurrentPage to learn what happened. The isLock flag picks the slide direction and the icons,
 * while done blocks the lock toggle until a slide has finished. On load the window sizes itself to
 * one of two panels, centres on its owner, and reads a SQLite row to decide whether to appear at
 * all; each lock toggle writes a value back through SqliteHelper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Data;
using System.IO.IsolatedStorage;
using Media = System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Windows.Resources;

namespace App
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow8 : Window
    {
        #region  属性
        /// <summary>
        /// Raised after CurrentPage has been set; the event is invoked directly, so a subscriber
        /// must be attached before the window loads or is clicked.
        /// </summary>
        public delegate void SimpleHandler();
        /// <summary>
        /// 事件，做一件事
        /// </summary>
        public event SimpleHandler dosmth;
        /// <summary>
        /// Window_KeyUp passes every key release straight to keyup2, so this event needs a
        /// subscriber as well.
        /// </summary>
        public delegate void KeyUpHandler(Object sender, KeyEventArgs e);
        public event KeyUpHandler keyup2;

        /// <summary>
        ///   是否设置模式
        /// </summary>
        public bool IssetMode { get { return issetMode; } set { issetMode = value; } }
        /// <summary>
        /// 窗体是否锁定。
        /// </summary>
        public bool IsLock { get { return isLock; } set { isLock = value; } }
        /// <summary>
        /// 是否被打开还是关闭
        /// </summary>
        public bool Isdone { get { return done; } set { done = value; } }
        /// <summary>
        /// 是否显示设置菜单
        /// </summary>
        public bool IsShowSetMenu { get { return SetMenuVisible; } set { SetMenuVisible = value; } }
        /// <summary>
        /// Last choice reported through dosmth; it starts at Default and is overwritten before each
        /// raise.
        /// </summary>
        public PageChoice CurrentPage = PageChoice.Default;
        /// <summary>
        /// When true, justone lays the window out with bottomPanel instead of menuPanel.
        /// </summary>
        private bool issetMode = false;
        /// <summary>
        /// 指示窗体是否锁定
        /// </summary>
        private bool isLock = true;
        //指示是否已经打开或者是已经关闭
        private bool done = false;
        //是否显示设置菜单
        public bool SetMenuVisible = true;
        #endregion
        //构造函数
        public MainWindow8()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Slides the window from its current Top to minus its own Height after a 200 ms delay over
        /// 2 s, so with Height 50 it ends at Top -50; done stays false until da_Completed2 runs,
        /// and IsLock is cleared at once rather than at the end.
        /// </summary>
        public void ShowPanel()
        {
            done = false;
            DoubleAnimation da = new DoubleAnimation();
            da.Completed += new EventHandler(da_Completed2);
            da.From = this.Top;
            da.To = -this.Height;
            da.BeginTime = TimeSpan.FromMilliseconds(200);
            da.Duration = TimeSpan.FromSeconds(2);
            this.BeginAnimation(System.Windows.Window.TopProperty, da);
            IsLock = false;
        }
        /// <summary>
        /// First jumps the window to sit just above the owner (owner Top 100 and Height 50 give Top
        /// 50), then slides it down to the owner's Top; IsLock is set at once, and da_Completed
        /// later sets done and Hidden.
        /// </summary>
        public void HidePanel()
        {
            done = false;
            Top = Owner.Top - Height;
            DoubleAnimation da = new DoubleAnimation();
            da.Completed += new EventHandler(da_Completed);
            da.From = this.Top;
            da.To = Owner.Top;
            da.BeginTime = TimeSpan.FromMilliseconds(200);
            da.Duration = TimeSpan.FromSeconds(2);
            this.BeginAnimation(System.Windows.Window.TopProperty, da);
            IsLock = true;
        }
        /// <summary>
        /// Unlike da_Completed2, an exception thrown by a dosmth subscriber here is not caught.
        /// </summary>
        void da_Completed(object sender, EventArgs e)
        {
            done = true;
            CurrentPage = PageChoice.Hidden;
            dosmth.Invoke();
        }
        void da_Completed2(object sender, EventArgs e)
        {
            // Any exception from the dosmth subscriber is swallowed, after done and CurrentPage
            // have already been set.
            try
            {
                done = true;
                CurrentPage = PageChoice.Shown;
                dosmth.Invoke();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Locked slides to the owner's Top and unlocked slides up off it; border1 flips isLock
        /// before calling this, while Window_Loaded calls it with the starting value true.
        /// </summary>
        public void TogglePanel()
        {
            if (isLock == true)
            {
                HidePanel();
            }
            else
                ShowPanel();
        }
        #region EVENT
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (AppConfig.DefaultInitialize)
            {
                // Index 0 of each panel is skipped; every later child must be a StackPanel whose
                // second child is a TextBlock, or the cast yields null and the assignment throws.
                for (int i = 1; i < menuPanel.Children.Count; i++)
                {
                    var stk = menuPanel.Children[i] as StackPanel;
                    TextBlock tt = stk.Children[1] as TextBlock;
                    tt.Text = ResourceStrings2.GetResourceString(44316);
                }
                for (int i = 1; i < bottomPanel.Children.Count; i++)
                {
                    var stk = bottomPanel.Children[i] as StackPanel;
                    TextBlock tt = stk.Children[1] as TextBlock;
                    tt.Text = ResourceStrings2.GetResourceString(44316);
                }
            }
            // Size is set before the centring below, since Left is computed from Width.
            justone();
            // Owner must be set before the window loads; Top and Left are taken from it. The bar
            // is centred on the owner's width, e.g. owner 1000 and bar 410 gives Left 295 past the owner's left edge.
            this.Top = Owner.Top;
            this.Left = Owner.Left + (Owner.Width - Width) / 2;
            // Only the first row of the first result table is read, so the query must return at
            // least one row.
            DataSet ds = new SqliteHelper().QueryDataSet(ResourceStrings2.GetResourceString(3364));
            DataRow dr = ds.Tables[0].Rows[0];
            // The stored Visible value is inverted into SetMenuVisible, which decides below
            // whether the window shows itself.
            IsShowSetMenu = !Convert.ToBoolean(dr["Visible"]);
            // Icons and tooltip reflect IsLock as it stands before any slide, which is true unless
            // a caller changed it before load.
            if (IsLock)
            {
                menuIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44346)));
                bottomIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44346)));
                menuIconOne.ToolTip = ResourceStrings2.GetResourceString(44478);
            }
            else
            {
                menuIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44491)));
                bottomIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44491)));
                menuIconOne.ToolTip = ResourceStrings2.GetResourceString(44625);
            }
            // Only this branch starts a slide; when collapsed no animation ends, so done stays
            // false and the lock toggle in border1_MouseLeftButtonDown does nothing.
            if (SetMenuVisible)
            {
                this.Visibility = Visibility.Visible;
                TogglePanel();
                return;
            }
            this.Visibility = Visibility.Collapsed;
        }
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            keyup2(sender, e);
        }
        ///这个是判断菜单栏的方向
        private void justone()
        {
            // Sizes the window to whichever panel is visible plus its margins; the height adds the
            // top margin twice, so a 400 by 40 bottomPanel with margin 5 gives a window 410 by 50.
            // Left is not re-centred here.
            if (IssetMode)
            {
                menuPanel.Visibility = Visibility.Collapsed;
                bottomPanel.Visibility = Visibility.Visible;
                bottomPanel.Margin = new System.Windows.Thickness(5);
                this.Width = bottomPanel.Width + bottomPanel.Margin.Left + bottomPanel.Margin.Right;
                this.Height = bottomPanel.Height + bottomPanel.Margin.Top + bottomPanel.Margin.Top;
                return;
            }
            menuPanel.Visibility = Visibility.Visible;
            bottomPanel.Visibility = Visibility.Collapsed;
            this.Width = menuPanel.Width + menuPanel.Margin.Left + menuPanel.Margin.Right;
            this.Height = menuPanel.Height + menuPanel.Margin.Top + menuPanel.Margin.Top;
        }

        #endregion
        #region ITEM EVENT
        /// <summary>
        /// 进入设置菜单
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reports Default to the subscriber without touching layout or lock state.
            CurrentPage = PageChoice.Default;
            dosmth.Invoke();
        }
        private void border2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both borders share one handler, so either one toggles the lock.
            border1_MouseLeftButtonDown(sender, e);
        }
        public void border1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Ignored while a slide is running, since done is false from the start of ShowPanel or
            // HidePanel until its Completed handler.
            if (Isdone)
            {
                // isLock is flipped first so TogglePanel slides the opposite way; for example
                // locked becomes unlocked, ShowPanel runs, then the unlocked icons are set and
                // true is written.
                isLock = !isLock;
                TogglePanel();
                if (IsLock)
                {
                    menuIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44346)));
                    bottomIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44346)));
                    SqliteHelper sql = new SqliteHelper();
                    bool xxo = false;
                    // The value written is always the opposite of IsLock: the text False from
                    // bool.ToString is spliced between two resource strings to build the update.
                    sql.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(44634) + xxo.ToString() + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3711));
                    return;
                }
                menuIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44491)));
                bottomIconOne.Source = new BitmapImage(new Uri(ResourceStrings2.GetResourceString(44491)));
                SqliteHelper sql2 = new SqliteHelper();
                bool xx = true;
                sql2.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(44634) + xx.ToString() + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3711));
            }
        }
        /// <summary>
        /// 是否水平显示，如果竖直显示，其值为False
        /// </summary>
        private void StackPanel_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            // Switches to the menuPanel layout and resizes before notifying.
            CurrentPage = PageChoice.Option3;
            IssetMode = false;
            justone();
            dosmth.Invoke();
        }
        /// <summary>
        /// 隐藏
        /// </summary>
        private void StackPanel_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Switches to the bottomPanel layout and resizes before notifying.
            CurrentPage = PageChoice.Option2;
            IssetMode = true;
            justone();
            dosmth.Invoke();
        }
        /// <summary>
        /// 程序启动项
        /// </summary>
        private void StackPanel_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            CurrentPage = PageChoice.Option4;
            dosmth.Invoke();
        }
        private void StackPanel_MouseLeftButtonDown_4(object sender, MouseButtonEventArgs e)
        {
            // Reports the same Option4 as StackPanel_MouseLeftButtonDown_3.
            CurrentPage = PageChoice.Option4;
            dosmth.Invoke();
        }
        private void StackPanel_MouseLeftButtonDown_5(object sender, MouseButtonEventArgs e)
        {
            // Handler _5 reports Option6 and handler _6 reports Option5; the subscriber sees only
            // the enum value.
            CurrentPage = PageChoice.Option6;
            dosmth.Invoke();
        }
        private void StackPanel_MouseLeftButtonDown_6(object sender, MouseButtonEventArgs e)
        {
            CurrentPage = PageChoice.Option5;
            dosmth.Invoke();
        }
        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }
        private void StackPanel_MouseLeftButtonDown_7(object sender, MouseButtonEventArgs e)
        {
            CurrentPage = PageChoice.Option7;
            dosmth.Invoke();
        }
        #endregion
        /// <summary>
        /// Values are fixed integers; Hidden and Shown are set only when a slide finishes, while
        /// the other values set in this class come from item clicks or the initial value.
        /// </summary>
        public enum PageChoice : int
        {
            Hidden = 0,
            Shown = 1,
            Option2 = 2,
            Option3 = 3,
            Option4 = 4,
            Option5 = 5,
            Option6 = 6,
            Default = 7,
            Reserved = 8,
            Option7 = 9,
        }
    }
}
