/*
 * Lists the files of an animation directory, previews the selected one in AnimationPlayer and
 * saves the choice. On load, the first row of a query supplies the name to preselect and the
 * auto-play flag for the checkbox, which in turn shows or hides PlayBorder. Saving writes the
 * flag, and when it is checked the selected name, then passes the file's full path to
 * SelectDHNameSetter and closes the host window. List positions and the files array share indices,
 * so both must stay in the same order.
 */
namespace App {

    public partial class GalleryView : System.Windows.Controls.UserControl {

        /// <summary>
        /// Filled at load in directory order; AnimationList item i always refers to files[i].
        /// </summary>
        private System.IO.FileInfo[] files;

        private bool isFromChou2;

        private ActivationChecker errorLogger = new ActivationChecker();

        private SqliteHelper dataAccess = new SqliteHelper();

        private System.IO.DirectoryInfo animationDirectory = new System.IO.DirectoryInfo(AppConfig.BasePath + ResourceStrings2.GetResourceString(31787));//动画路径

        /// <summary>
        /// Stripped from the stored value so only the remaining name part is compared with file
        /// names.
        /// </summary>
        private string toolsPath = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(31804));

        private string selectDHName = "";

        public GalleryView() {
            InitializeComponent();
        }

        public string SelectDHName {
            get {
                return selectDHName;
            }
            set {
                selectDHName = value;
            }
        }

        public bool IsFromChou2 {
            get {
                return isFromChou2;
            }
            set {
                isFromChou2 = value;
            }
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            TagSetter.Invoke(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(31670)));
            LoadAnimations();
        }

        private void LoadAnimations() {
            try {
                files = animationDirectory.GetFiles();//加载所有动画label

                string ya = ResourceStrings2.GetResourceString(3364);
                System.Data.DataSet ds = dataAccess.QueryDataSet(ya);//设置读取文件ds
                // An empty result table throws here; the catch logs it and the list is left
                // unfilled.
                string showCodes = ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(29284)].ToString().Replace(toolsPath, "");//读取
                AutoPlayCheckBox.IsChecked = new System.Nullable<bool>(ToBooleanConverter.Invoke(ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(28906)]));
                UpdatePlayBorder();
                AnimationList.Items.Clear();//清空isList
                                            //显示列表
                int j = 0;
                // Every file is listed, but SelectedIndex is overwritten on each match, so the
                // last matching name ends up selected.
                foreach (System.IO.FileInfo fileinfo in files) {
                    int num = AnimationList.Items.Add(fileinfo.Name);
                    if (fileinfo.Name.Contains(showCodes)) {
                        // Setting the index raises the selection handler, which reads files[j];
                        // files is already assigned above, so the index is valid.
                        AnimationList.SelectedIndex = j;
                    }
                    j++;
                }
            }
            catch (System.Exception ex) {
                errorLogger.LogException(ex);
            }
        }

        private void listdonghua_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // Clearing the items sets the index to -1, which must not reach the files lookup.
            if (AnimationList.SelectedIndex < 0) {
                return;
            }
            // The file name must be set before initializing, and the player is restarted so the
            // new file plays from the start.
            AnimationCanvasFileNameSetter.Invoke(AnimationPlayer, files[AnimationList.SelectedIndex].FullName);
            AnimationPlayer.InitializeAnimation();
            AnimationPlayer.Restart();
        }

        private void btnCommon1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            //保存
            dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(24614) + AutoPlayCheckBox.IsChecked.ToString() + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3457));
            // When unchecked, only the flag is written and the previously stored name stays
            // unchanged.
            if (AnimationList.SelectedIndex > -1) {
                var v = AutoPlayCheckBox.IsChecked;//isplay
                if (v.HasValue && v.Value) {
                    dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(31677) + AnimationList.SelectedItem.ToString().Replace("'", "''") + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3457));
                }
            }
            //载入
            if (AnimationList.SelectedIndex > -1) {
                SelectDHNameSetter.Invoke(this, files[AnimationList.SelectedIndex].FullName);
            }
            // The message and window close happen even when nothing is selected.
            errorLogger.ShowMessageBox(ResourceStrings.ReadResource(LuckDrawMarket.emResName.succSave));
            WindowCloser.Invoke(errorLogger.AsWindow(this));
        }

        private void UpdatePlayBorder() {
            var v = AutoPlayCheckBox.IsChecked;//isplay
            // IsChecked is nullable; null counts as unchecked. Hidden keeps the border's layout
            // space.
            if (v.HasValue && v.Value) {//显示功能菜单
                PlayBorder.Visibility = System.Windows.Visibility.Visible;
            }
            else PlayBorder.Visibility = System.Windows.Visibility.Hidden;

        }

        private void isplay_Click(object sender, System.Windows.RoutedEventArgs e) {
            UpdatePlayBorder();
        }
    }
}
