/*
 * Builds a WPF panel that opens external links, shows or hides support content, fills a profile
 * combo box, and asks an ActivationChecker on load whether the profile and path boxes stay
 * editable. When validation passes, loading reads one database row through SqliteHelper. Either
 * way it copies a string from the checker into selectedPath and the URL box. The save button
 * checks its inputs, strips five resource substrings from the path, runs SaveSettings and exits
 * the process. SaveSettings writes the four inputs to the database, sets static flags on
 * MainWindow3 and MainWindow2, then shows a notice.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App
{
    public partial class HelpPanel : UserControl
    {
        public static bool FlagOne;
        public static bool FlagTwo;
        public static bool FlagThree;
        public static bool FlagFour;
        public static bool FlagFive;
        public static bool FlagSix;
        public static bool FlagSeven;
        public static bool FlagEight;
        public static bool FlagNine;
        public static bool FlagTen;

        /// <summary>
        /// Filled in UserControl_Loaded from the checker. button2_Click compares it with the
        /// resource string with id 9690 and refuses to save on a match, so the load must run before
        /// saving.
        /// </summary>
        public string selectedPath = "";
        /// <summary>
        /// One ActivationChecker shared by every handler for validation, messages, control
        /// highlights and exception logging.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();

        public HelpPanel()
        {
            InitializeComponent();
        }

        private void Hyperlink_Click_7(object sender, RoutedEventArgs e)
        {
            string m = AppConfig.RegisterUrl;
            Process n;
            string o = m;
            // Five parts are joined with no separators: register URL, resource text, the escaped
            // URL box text, resource text, and suffix.
            string[] p = new string[5];
            p[0] = o;
            p[1] = ResourceStrings2.GetResourceString(31811);
            // EscapeDataString percent-encodes the trimmed text so it stays one query value, e.g.
            // "a b" becomes "a%20b".
            p[2] = Uri.EscapeDataString(UrlTextBox.Text.Trim());
            p[3] = ResourceStrings2.GetResourceString(31824);
            p[4] = AppConfig.RegisterUrlSuffix;
            m = string.Concat(p);
            n = new Process();
            // Runs the program named by resource 7064 with the built URL as its argument, instead
            // of passing the URL to the shell.
            n.StartInfo.FileName = ResourceStrings2.GetResourceString(7064);
            n.StartInfo.Arguments = m;
            n.Start();
        }

        private void Hyperlink_Click_6(object sender, RoutedEventArgs e)
        {
            Process m = new Process();
            // The resource string fills the {0} slot of PurchaseUrlFormat.
            string n = string.Format(AppConfig.PurchaseUrlFormat, ResourceStrings2.GetResourceString(31845));
            m.StartInfo.FileName = ResourceStrings2.GetResourceString(7064);
            m.StartInfo.Arguments = n;
            m.Start();
        }

        private void Hyperlink_Click_8(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(ResourceStrings2.GetResourceString(31882));
            MessageBox.Show(ResourceStrings2.GetResourceString(31901));
        }

        private void image1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A Process.Start failure shows a resource message instead of propagating. The
            // hyperlink handlers below catch nothing.
            try
            {
                Process.Start(ResourceStrings2.GetResourceString(31922));
            }
            catch
            {
                MessageBox.Show(ResourceStrings2.GetResourceString(32035));
            }
        }

        private void image2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Process.Start(ResourceStrings2.GetResourceString(32064));
            }
            catch
            {
                MessageBox.Show(ResourceStrings2.GetResourceString(32161));
            }
        }

        private void Hyperlink_Click_91(object sender, RoutedEventArgs e)
        {
            Process.Start(ResourceStrings2.GetResourceString(13194));
        }

        private void Hyperlink_Click_9(object sender, RoutedEventArgs e)
        {
            Process.Start(AppConfig.WebsiteUrl);
        }

        private void Hyperlink_Click_93(object sender, RoutedEventArgs e)
        {
            Process.Start(ResourceStrings2.GetResourceString(32182));
        }

        private void Hyperlink_Click_94(object sender, RoutedEventArgs e)
        {
            string m = AppConfig.SupportUrl;
            Process.Start(m);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Tag = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(32267));
            // These three elements are hidden again by ApplyEditionLayout, which also hides
            // LinksGroupBox and resizes the control.
            if (!AppConfig.ShowSupportInfo)
            {
                NoteText.Visibility = Visibility.Hidden;
                HintText.Visibility = Visibility.Hidden;
                SupportImage.Visibility = Visibility.Hidden;
            }
            ApplyEditionLayout();
            // Clearing first keeps a repeated Loaded event from duplicating the eleven items.
            // Index 0 is preselected, and button2_Click rejects index 0, so the first item acts as
            // a placeholder.
            ProfileComboBox.Items.Clear();
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32274));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32285));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32296));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32307));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32318));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32331));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32344));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32353));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32370));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32379));
            ProfileComboBox.Items.Add(ResourceStrings2.GetResourceString(32388));
            ProfileComboBox.SelectedIndex = 0;
            try
            {
                // When validation passes, the profile comes from the first row of the first table,
                // and both boxes are locked. An empty result throws, lands in the catch below, and
                // skips the scaling steps.
                if (errorLogger.Validate())
                {
                    string m = ResourceStrings2.GetResourceString(3364);
                    DataSet n = new SqliteHelper().QueryDataSet(m);
                    ProfileTextBox.Text = Convert.ToString(n.Tables[0].Rows[0][ResourceStrings2.GetResourceString(32397)]);
                    ProfileTextBox.IsEnabled = false;
                    StatusText.Text = ResourceStrings.ReadResourceById(10091);
                    PathTextBox.IsEnabled = false;
                    selectedPath = errorLogger.InvokeReflectedString();
                    // On the sentinel value a message is shown and the URL box keeps its text.
                    // Both branches handle it the same way.
                    if (selectedPath == ResourceStrings2.GetResourceString(9690))
                    {
                        errorLogger.ShowMessage(ResourceStrings2.GetResourceString(32412));
                    }
                    else
                    {
                        UrlTextBox.Text = selectedPath;
                    }
                }
                else
                {
                    ProfileTextBox.IsEnabled = true;
                    PathTextBox.IsEnabled = true;
                    StatusText.Text = ResourceStrings.ReadResourceById(10092);
                    selectedPath = errorLogger.InvokeReflectedString();
                    if (selectedPath == ResourceStrings2.GetResourceString(9690))
                    {
                        errorLogger.ShowMessage(ResourceStrings2.GetResourceString(32412));
                    }
                    else
                    {
                        UrlTextBox.Text = selectedPath;
                    }
                }
                GridScaler.ApplyScale(RootGrid, (UserControl)this);
                // Both dimensions use PageWidthDpi and are rounded, e.g. 515 × 1.25 = 643.75
                // becomes 644.
                Width = Math.Round(ActualWidth * AppConfig.PageWidthDpi);
                Height = Math.Round(ActualHeight * AppConfig.PageWidthDpi);
            }
            catch (Exception o)
            {
                errorLogger.LogException(o);
            }
        }

        private void ApplyEditionLayout()
        {
            Visibility visibility = Visibility.Visible;
            if (!AppConfig.ShowSupportInfo)
            {
                // With support info off, the size is fixed at 515×320. Hidden elements still
                // reserve their layout space.
                Width = 515d;
                Height = 320d;
                visibility = Visibility.Hidden;
            }
            SupportImage.Visibility = visibility;
            LinksGroupBox.Visibility = visibility;
            NoteText.Visibility = visibility;
            HintText.Visibility = visibility;
        }

        public void SaveSettings()
        {
            // The record is written before the flags are set and the notice is shown, so the
            // notice follows a completed write.
            SaveRecord();
            MarkDirty();
            ResetState();
            ClearCache();
            ShowNotice();
        }

        public void SaveRecord()
        {
            SqliteHelper m = new SqliteHelper();
            string n = ResourceStrings2.GetResourceString(3420);
            // Resource fragments sit at even indexes and escaped input values at odd ones, and
            // they are concatenated into a single statement text.
            string[] e = new string[9];
            e[0] = ResourceStrings2.GetResourceString(32457);
            e[1] = EscapeSql(UrlTextBox.Text);
            e[2] = ResourceStrings2.GetResourceString(32506);
            e[3] = EscapeSql(PathTextBox.Text.Trim());
            e[4] = ResourceStrings2.GetResourceString(32529);
            e[5] = EscapeSql(ProfileTextBox.Text);
            e[6] = ResourceStrings2.GetResourceString(32552);
            e[7] = EscapeSql(ProfileComboBox.Text);
            e[8] = ResourceStrings2.GetResourceString(3454);
            // The statement runs through UpdateValueInTransaction along with resources 3420 and
            // 3457.
            m.UpdateValueInTransaction(n, string.Concat(e), ResourceStrings2.GetResourceString(3457));
        }

        private static string EscapeSql(string value)
        {
            // Each single quote is doubled, e.g. O'Neil becomes O''Neil. Null stays null, and
            // string.Concat treats it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        public void MarkDirty()
        {
            // Sets a static flag on MainWindow3 that other code can read after the save.
            MainWindow3.UpdateAvailable = true;
        }

        public void ResetState()
        {
            // Three MainWindow2 flags are set to true and two to false, whatever their earlier
            // values.
            MainWindow2.IsDebugMode = true;
            MainWindow2.IsTestMode = true;
            MainWindow2.IsLogEnabled = true;
            MainWindow2.IsAdminMode = false;
            MainWindow2.IsRestarting = false;
        }

        public void ClearCache()
        {
        }

        public void ShowNotice()
        {
            errorLogger.ShowMessageBox(ResourceStrings2.GetResourceString(32573));
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Copies the URL box text as it is, without trimming or escaping.
            Clipboard.SetText(UrlTextBox.Text);
            errorLogger.ShowMessageBox(ResourceStrings2.GetResourceString(32668));
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an exactly empty path is rejected, so whitespace passes. The checks run in
                // order: path, then sentinel, then profile, and each failure stops the save.
                if (PathTextBox.Text == "")
                {
                    errorLogger.PlayHighlight(ResourceStrings2.GetResourceString(32719), (FrameworkElement)PathTextBox);
                }
                else
                {
                    if (selectedPath == ResourceStrings2.GetResourceString(9690))
                    {
                        errorLogger.ShowMessageBox(ResourceStrings2.GetResourceString(32734));
                        return;
                    }
                    if (ProfileComboBox.SelectedIndex <= 0)
                    {
                        errorLogger.PlayHighlight(ResourceStrings2.GetResourceString(32781), (FrameworkElement)ProfileComboBox);
                        return;
                    }
                    // Each resource substring is removed everywhere in the path, one after
                    // another, before saving.
                    PathTextBox.Text = PathTextBox.Text
                        .Replace(ResourceStrings2.GetResourceString(7416), "")
                        .Replace(ResourceStrings2.GetResourceString(10156), "")
                        .Replace(ResourceStrings2.GetResourceString(10159), "")
                        .Replace(ResourceStrings2.GetResourceString(1509), "")
                        .Replace(ResourceStrings2.GetResourceString(32802), "");
                    SaveSettings();
                    // The process ends right after the notice call, so nothing after SaveSettings
                    // runs. Exceptions from saving go to the catch below and the application keeps
                    // running.
                    Environment.Exit(0);
                }
            }
            catch (Exception m)
            {
                errorLogger.LogException(m);
            }
        }
    }
}
