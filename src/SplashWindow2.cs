/*
 * Hosts a user control inside a custom window and fits the window to it. When the window loads,
 * layoutCanvas is cleared, contentPanel is added, and a Loaded handler is attached to the panel.
 * When the panel loads, that handler scales the panel, sizes the canvas and then the window to it,
 * sets the status text, places the top-bar buttons and centres the window. Pressing the top bar
 * starts a native window move. Closing the window stops drawing when the hosted panel is a
 * DrawWindow.
 */
#pragma warning disable 1591

namespace App {
    
    
    public partial class SplashWindow2 : System.Windows.Window {
        
        public const int WmSysCommand = 274;
        
        /// <summary>
        /// Added to HitTestCaption in imgtop_MouseDown, this gives the wParam 61458 that is sent
        /// with WmSysCommand.
        /// </summary>
        public const int ScMove = 61456;
        
        public const int HitTestCaption = 2;
        
        private bool isDone;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(
            System.IntPtr hWnd,
            int msg,
            int wParam,
            int lParam
        );
        // 作用区域

        System.Windows.Controls.UserControl contentPanel = new System.Windows.Controls.UserControl();
        /// <summary>
        /// An empty title makes u_Loaded fall back to the panel's Tag for the status text.
        /// </summary>
        string titleMsg = "";

        public SplashWindow2() {
            SplashWindow2Initializer.Invoke(this);
        }
        /// <summary>
        /// 对外用户控件
        /// </summary>
        public System.Windows.Controls.UserControl ContentPanel {
            get { return contentPanel; }
            set { contentPanel = value; }
        }

        /// <summary>
        /// 当前窗体标题信息
        /// </summary>
        public string TitleMsg {
            get { return titleMsg; }
            set { titleMsg = value; }
        }

        public bool IsDone {
            get { return isDone; }
            set { isDone = value; }
        }
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // Clearing the canvas first leaves the hosted panel as its only child. The panel is
            // added only here, so ContentPanel must be assigned before the window loads.
            ChildrenClearer.Apply(PanelChildrenReader.Apply(layoutCanvas));
            // 对窗体进行添加用户空间，如果没有外部用户控件，则添加空白控件
            int x = ChildAdder.Apply(PanelChildrenReader.Apply(layoutCanvas), contentPanel);
            
            // 当内部用户控件添加到窗体之后开始加载业务逻辑
            LoadedHandlerAdder.Apply(contentPanel, new System.Windows.RoutedEventHandler(u_Loaded));
        }

        private void u_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // Panels whose name matches either resource string keep their size. Any other panel is
            // scaled, so an ActualWidth of 400 with a PageWidthDpi of 1.25 becomes a Width of 500.
            if (StringInequality.Invoke(ElementNameReader.Apply(contentPanel), ResourceStrings2.GetResourceString(32874))
                && StringInequality.Invoke(ElementNameReader.Apply(contentPanel), ResourceStrings2.GetResourceString(32895))) {
                WidthSetter.Apply(contentPanel, ActualWidthReader.Apply(contentPanel) * AppConfig.PageWidthDpi);
                HeightSetter.Apply(contentPanel, ActualHeightReader.Apply(contentPanel) * AppConfig.PageWidthDpi);
                // Forces a layout pass so the ActualWidth and ActualHeight read below reflect the
                // scaled size.
                contentPanel.UpdateLayout();
            }

            // Size flows outward from panel to canvas to window, so the window ends up matching
            // the hosted content.
            WidthSetter.Apply(layoutCanvas, ActualWidthReader.Apply(contentPanel));
            HeightSetter.Apply(layoutCanvas, ActualHeightReader.Apply(contentPanel));

            ControlBackgroundSetter.Apply(contentPanel, null);
            WidthSetter.Invoke(this, ActualWidthReader.Apply(layoutCanvas));

            HeightSetter.Invoke(this, ActualHeightReader.Apply(layoutCanvas));


            // 设置标题
            TextBlockTextSetter.Apply(statusText, "");
            // The title message takes priority over the Tag. The window caption is changed only
            // when the Tag is used.
            if(StringInequality.Invoke(SplashTitleMessageReader.Invoke(this), "")){
                TextBlockTextSetter.Apply(statusText, SplashTitleMessageReader.Invoke(this)); 
            }else if(TagReader.Apply(contentPanel) != null){
                TextBlockTextSetter.Apply(statusText, ValueConverter.Apply(TagReader.Apply(contentPanel))); 
                WindowTitleSetter.Invoke(this, TextBlockTextReader.Apply(statusText));
            }
             
            // If the window is 600 wide, the bar becomes 570. A 20-wide close glyph then sits at
            // 540, and a 20-wide minimise button at 570 - 20 - 15 - 20 = 515.
            WidthSetter.Apply(topBarCanvas, ActualWidthReader.Invoke(this) - 30d);
            CanvasLeftSetter.Invoke(closeChar, ActualWidthReader.Apply(topBarCanvas) - ActualWidthReader.Apply(closeChar) - 10d);
            CanvasLeftSetter.Invoke(minButton, ActualWidthReader.Apply(topBarCanvas) - ActualWidthReader.Apply(closeChar) - 15d-ActualWidthReader.Apply(minButton));
            CanvasLeftSetter.Invoke(statusText, 16d);
            System.Windows.Rect workArea = WorkAreaReader.Invoke();
            // Centres the window in the work area, so a 1920-wide area and a 600-wide window give
            // a Left of 660.
            WindowLeftSetter.Invoke(this, (RectWidthReader.Invoke(ref workArea) - ActualWidthReader.Invoke(this)) / 2);
            System.Windows.Rect screenArea = WorkAreaReader.Invoke();
            WindowTopSetter.Invoke(this, (RectHeightReader.Invoke(ref screenArea) - ActualHeightReader.Invoke(this)) / 2);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            System.Type t = SplashContentPanelReader.Invoke(this).GetType();
            // The check uses an exact type match, so classes derived from DrawWindow are not
            // stopped here.
            if ((t == typeof(DrawWindow))) {
                ((DrawWindow)(SplashContentPanelReader.Invoke(this))).StopDrawing();
            }
        }

        /// <summary>
        /// 退出窗口的方法
        /// </summary>
        public void CloseWindow() {
            WindowCloser.Invoke(this);
        }

        /// <summary>
        /// 主标题栏区域添加鼠标按下事件
        /// </summary>
        private void imgtop_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // Releasing capture and then sending a move command lets Windows drag the window. Any
            // failure is swallowed so a press never throws.
            try {
                ReleaseCapture();
                SendMessage(
                    WindowHandleGetter.Invoke(WindowInteropHelperFactory.Invoke(this)),
                    WmSysCommand,
                    ScMove + HitTestCaption,
                    0
           );

            }
            catch {
            }
        }

        /// <summary>
        /// 退出按扭
        /// </summary>
        private void closeCha1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            CloseWindow();
        }

        /// <summary>
        /// 最小化按扭
        /// </summary>
        private void closeMin1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            WindowStateSetter.Invoke(this, System.Windows.WindowState.Minimized);
        }

        private void nameframeWindowWpf_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e) {

        }

        private void nameframeWindowWpf_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
        }

        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e) {

        }

        private void nameframeWindowWpf_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
        }
    }
}

#pragma warning restore 1591
