/*
 * A WPF window that sets itself up when loaded and then acts on choices made in a separate menu
 * window. The load handler first validates tables and closes at once on failure. Otherwise it
 * shows a temporary owned window, builds a nine-column table, loads page data, and opens the menu
 * window with its events routed back here. Each menu choice raises an event that lands in
 * HandleModeChange, which reads the menu's CurrentPage at that moment and opens a dialog,
 * refreshes entries or asks to close. IsSetMode is read during load and set by one menu choice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace App
{
    public partial class MainWindow2 : Window
    {
        private const int DefaultLevel = 1;
        private bool initialized;
        private bool isDirty;
        private bool isBusy;
        private bool isLoaded;
        private DateTime lastSyncTime;
        private int firstSessionLimit = 3;
        private DateTime firstSessionStart;
        private int pageIndex = 3;
        private bool isEditing;
        private DataTable sourceTable;
        private DataTable targetTable;
        private bool isDisabled;
        private bool isSuspended;
        private bool requiresConfirm;
        private bool isLocked;
        private bool isCommandBlocked;
        private bool canSend;
        private ImageSource placeholderImage;
        DateTime windowActiveTime;
        private bool isEnabled;
        private bool hasHeaderRow;
        private int pendingCount;
        private bool isBusy3;
        private ViewState currentState;
        private AdornerLayer adornerLayer;
        private FrameworkElement selectedElement;
        private ResizeAdorner activeThumb;
        private bool contentReady;
        private bool isDetached;
        DateTime cutoffDate;
        private DateTime lastKeyTime;
        private bool keepOpen;
        private int recordId;
        private int reentrancyDepth;
        private bool isBusy2;

        /// <summary>
        /// Win32 functions called through P/Invoke. The nCmdShow argument is a Win32 show command.
        /// </summary>
        [DllImport("USER32.DLL", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The Win32 call fills a POINT, so CellIndex must be laid out as two 32-bit integers for
        /// the out value to be read correctly.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos", CharSet = CharSet.Auto)]
        public static extern bool GetCursorPos(out CellIndex lpPoint);

        /// <summary>
        /// Field initializers run before the constructor body, so these helpers exist before
        /// InitializeComponent and before the Loaded handler uses them.
        /// </summary>
        private SqliteHelper dataLoader = new SqliteHelper();
        private Random random = new Random();
        private ActivationChecker errorLogger = new ActivationChecker();
        private string pendingSelection = "";
        private string savedSelection = "";
        private VoicePlayer dataSource = new VoicePlayer();
        private bool shouldSaveData = true;
        private bool shouldRestoreData = true;
        /// <summary>
        /// Resolved in two steps: a numeric id gives a resource string, and ReadResourceByPath then
        /// reads the resource that string names.
        /// </summary>
        private string currentMode = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(7548));
        private string activeCursorName = "";
        private string displayName = "";
        private string selectedName = "";
        private string statusText = "";
        private string availableText = "";
        private string currentUser = "";
        private string windowTitle = "";
        private bool hasFile = true;
        private bool hasImage = true;
        private bool isExpanded = true;
        private bool showCaption = true;
        private bool hasDataSource = true;
        private string confirmKey = "";
        private DataTable Records = new DataTable();
        private bool hasDetailRows = true;
        private bool hasTotalRow = true;
        private List<ResizeAdorner> entries = new List<ResizeAdorner>();
        private string searchText = "";
        private MainWindow8 inputHandlers = new MainWindow8();
        private MainWindow4 currentItem = new MainWindow4();
        private DrawWindow currentContext = new DrawWindow();
        private SplashWindow DisplayGrid = new SplashWindow();
        private int refreshThreshold = 1;
        private int refreshCount = 1;
        private string lastInput = "";
        private string searchText2 = "";

        /// <summary>
        /// Only the XAML content is built here; the rest of the setup waits for the Loaded handler.
        /// </summary>
        public MainWindow2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static fields are shared by every instance of this window.
        /// </summary>
        public static bool IsDebugMode = false;
        public static bool IsTestMode = false;
        public static bool IsLogEnabled = false;
        public static bool IsAdminMode = false;
        public static bool IsRestarting = false;
        /// <summary>
        /// Static initializers run once, the first time the type is used, not once per window.
        /// </summary>
        public static string PrimaryLabelText = ResourceStrings2.GetResourceString(29564);
        public static string SecondaryLabelText = ResourceStrings2.GetResourceString(29569);

        /// <summary>
        /// A plain wrapper over isLoaded with no side effects. Callers that set it must refresh
        /// entries themselves, as the Option2 menu choice does.
        /// </summary>
        public bool IsSetMode
        {
            get
            {
                return isLoaded;
            }
            set
            {
                isLoaded = value;
            }
        }

        private void Chou2Window_Loaded(object sender, RoutedEventArgs e)
        {
            // DateTime.Now is read three separate times, so these three values can differ by a
            // tick.
            lastKeyTime = DateTime.Now;
            cutoffDate = DateTime.Now;
            windowActiveTime = DateTime.Now;

            string errStr = "";

            // ValidateTables reports its reason through errStr. Returning right after Close keeps
            // the rest of the setup from running on a closing window.
            if (!errorLogger.ValidateTables(ref errStr))
            {
                errorLogger.ShowMessageBox(errStr);
                Close();
                return;
            }
            // This static is assigned before the window below is constructed, so anything that
            // window reads during creation already sees the new text.
            MainWindow.DefaultMessage = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8808));
            // The temporary window is owned by this one and is closed as the last step of the
            // handler, once setup has finished.
            var dp = new MainWindow();
            dp.Owner = this;
            dp.Show();
            errorLogger.RefreshLicenseState();

            // The path is AppConfig.BasePath joined with a resource string. The default image is
            // the fallback passed in for that path.
            placeholderImage = errorLogger.LoadImageFromPathOrDefault(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(9811)), errorLogger.GetDefaultImage());
            // Only c3 sets its DataType explicitly. A DataColumn's type defaults to string, so all
            // nine columns hold strings.
            sourceTable = new DataTable();
            DataColumn c1 = new DataColumn();
            c1.ColumnName = ResourceStrings2.GetResourceString(7395);
            sourceTable.Columns.Add(c1);

            DataColumn c2 = new DataColumn();
            c2.ColumnName = ResourceStrings2.GetResourceString(7419);
            sourceTable.Columns.Add(c2);

            DataColumn c3 = new DataColumn();
            c3.DataType = typeof(string);
            c3.ColumnName = ResourceStrings2.GetResourceString(7384);
            sourceTable.Columns.Add(c3);

            DataColumn c4 = new DataColumn();
            c4.ColumnName = ResourceStrings2.GetResourceString(15735);
            sourceTable.Columns.Add(c4);

            DataColumn c5 = new DataColumn();
            c5.ColumnName = ResourceStrings2.GetResourceString(23290);
            sourceTable.Columns.Add(c5);

            DataColumn c6 = new DataColumn();
            c6.ColumnName = ResourceStrings2.GetResourceString(23305);
            sourceTable.Columns.Add(c6);

            DataColumn c7 = new DataColumn();
            c7.ColumnName = ResourceStrings2.GetResourceString(23322);
            sourceTable.Columns.Add(c7);

            DataColumn c8 = new DataColumn();
            c8.ColumnName = ResourceStrings2.GetResourceString(14576);
            sourceTable.Columns.Add(c8);

            DataColumn c9 = new DataColumn();
            c9.ColumnName = ResourceStrings2.GetResourceString(12335);
            sourceTable.Columns.Add(c9);

            // These run after all nine columns exist.
            scrollersInit();

            LoadPageData();

            // showCaption starts as true. The owner is assigned before DisplayGrid loads its data.
            if (showCaption)
            {
                DisplayGrid.Owner = this;
                DisplayGrid.LoadPageData();
            }

            // The menu event goes to this handler, which acts on inputHandlers.CurrentPage.
            // Removing before adding keeps one subscription, so a choice runs once.
            inputHandlers.dosmth -= new MainWindow8.SimpleHandler(HandleModeChange);
            inputHandlers.dosmth += new MainWindow8.SimpleHandler(HandleModeChange);
            // Key releases in the menu window are passed to this window's key handling.
            inputHandlers.keyup2 -= new MainWindow8.KeyUpHandler(ctool_keyup2);
            inputHandlers.keyup2 += new MainWindow8.KeyUpHandler(ctool_keyup2);
            // A bool is copied, so the menu gets IsSetMode as it stands now. A later change made
            // by Option2 does not reach the menu unless it is assigned again.
            inputHandlers.IssetMode = IsSetMode;
            inputHandlers.SetMenuVisible = isCommandBlocked;
            inputHandlers.Owner = this;
            // Show is modeless. Control returns at once, and later menu choices arrive through the
            // events wired above.
            inputHandlers.Show();

            // Same remove-then-add pattern as above, so HandleMode stays subscribed only once even
            // if this handler runs again.
            currentItem.dosmth -= new MainWindow4.SectionChangedHandler(HandleMode);
            currentItem.dosmth += new MainWindow4.SectionChangedHandler(HandleMode);
            currentItem.Owner = this;

            // Entries are refreshed at load only when set mode is already on.
            if (IsSetMode)
            {
                RefreshEntries();
            }
            MainPanel.LoadSettings();
            // The tick handler is subscribed before the timer starts, so no tick can fire without
            // it.
            MainPanel.SubscribeTick();
            MainPanel.StartTimer();
            // Content becomes visible only after every setup step has run, and then the temporary
            // window is closed.
            ContentViewbox.Visibility = Visibility.Visible;
            dp.Close();
        }

        private void OnReservedEvent()
        {
        }

        /// <summary>
        /// Page values not listed here fall through the switch with no action. Shown and Hidden
        /// both just bring this window forward.
        /// </summary>
        private void HandleModeChange()
        {
            switch (inputHandlers.CurrentPage)
            {
                case MainWindow8.PageChoice.Default:
                    CloseIfPermitted();
                    break;
                case MainWindow8.PageChoice.Shown:
                    FocusMainWindow();
                    break;
                case MainWindow8.PageChoice.Hidden:
                    FocusMainWindow();
                    break;
                case MainWindow8.PageChoice.Option2:
                    // The flag is set before the refresh, so the refresh runs with set mode
                    // already on.
                    IsSetMode = true;
                    RefreshEntries();
                    break;
                case MainWindow8.PageChoice.Option3:
                    ResetEntries();
                    break;
                case MainWindow8.PageChoice.Option4:
                    // Exceptions from the dialog are logged and not rethrown, so a failure here
                    // does not escape the menu's event.
                    try
                    {
                        SplashWindow2 dig = new SplashWindow2();
                        PhotoBrowser browser = new PhotoBrowser();
                        dig.ContentPanel = browser;
                        dig.Owner = this;
                        dig.ShowDialog();
                        if (browser.Selected)
                        {
                            // ShowDialog blocks, so Selected is read only after the user has
                            // closed the browser.
                            LoadSettings();
                        }
                    }
                    catch (Exception ex)
                    {
                        errorLogger.LogException(ex);
                    }
                    break;
                case MainWindow8.PageChoice.Option6:
                    {
                        // The form is opened with ReadOnlyMode set, yet page data is reloaded only
                        // if the form reports it was modified.
                        MainForm4 form = new MainForm4();
                        form.ReadOnlyMode = true;
                        MainWindow7 host = new MainWindow7();
                        host.HostForm = form;
                        host.TopMost = true;
                        host.ShowDialog();
                        if (form.Modified)
                        {
                            LoadPageData();
                        }
                    }
                    break;
                case MainWindow8.PageChoice.Option5:
                    {
                        QuizForm quiz = new QuizForm();
                        MainWindow7 host = new MainWindow7();
                        host.TopMost = true;
                        host.HostForm = quiz;
                        // The host returns a Windows Forms DialogResult, and only OK triggers the
                        // reload. Cancel or closing leaves the data as it was.
                        if (host.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            LoadPageData();
                        }
                    }
                    break;
                case MainWindow8.PageChoice.Option7:
                    {
                        SplashWindow2 dig = new SplashWindow2();
                        ChoicePanel panel = new ChoicePanel();
                        dig.ContentPanel = panel;
                        dig.Owner = this;
                        dig.ShowDialog();
                        // Seltype is shown only when the panel reports it is done. Otherwise the
                        // dialog's result is ignored.
                        if (panel.Isdone)
                        {
                            ShowMessage(panel.Seltype);
                        }
                    }
                    break;
                case MainWindow8.PageChoice.Reserved:
                    break;
            }
        }

        /// <summary>
        /// A key release in the menu window is handed to this window's KeyDown handler, so it is
        /// treated like a key press here.
        /// </summary>
        private void ctool_keyup2(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Chou2Window_KeyDown(sender, e);
        }

        private void CloseIfPermitted()
        {
            // The window closes only when PromptSave returns true. Any other answer leaves it
            // open.
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8843))))
            {
                Close();
            }
        }

    }
}
