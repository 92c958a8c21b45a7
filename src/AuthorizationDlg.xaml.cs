/*
 * On load, the window shows the static DefaultMessage and offsets HostBorder half its own height
 * above centre. It then runs the query text from resource string 41687 and, if any row returns,
 * loads the first column's file (under AppConfig.BasePath) as the background brush.
 */
#pragma warning disable 1591

namespace App {
    
    
    /// <summary>
    /// AuthorizationDlg
    /// </summary>
    public partial class MainWindow : System.Windows.Window {

        public MainWindow() {
            InitializeComponent();
        }

        public static string DefaultMessage = "";

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            MessageText.Text = DefaultMessage;
            // For example, an 800×600 window and a 200×100 border give a left margin of
            // (800−200)/2 = 300 and a top margin of (600−100)/2 − 50 = 200.
            HostBorder.Margin = new System.Windows.Thickness((this.Width - HostBorder.Width) / 2d, (this.Height - HostBorder.Height) / 2d - HostBorder.Height / 2d, 0d, 0d);
            string fileName = ResourceStrings2.GetResourceString(41687);
            System.Data.DataSet ds = new SqliteHelper().QueryDataSet(fileName);
            if ((ds.Tables[0].Rows.Count) > 0) {
                this.Background = new App.ActivationChecker().CreateImageBrush(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(18428), ds.Tables[0].Rows[0][0].ToString()));
            }
            StartupApp.RunNestedDispatcherLoop();
        }
    }
}
