/*
 * Shows the image files of one folder under AppConfig.BasePath as a list with a preview, and lets
 * the user import, delete and pick an image. RefreshListBox fills FileList from that folder;
 * changing the selection reads the chosen file into memory and shows it through ImageTransition.
 * The static fileName and selectedPath carry the starting image and the picked name to and from
 * other code, and picking closes the host window. On load, about one time in twenty, a license
 * check also runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.IO;
using System.Data;

namespace App
{
    /// <summary>
    /// PhotoBrowser.xaml 的交互逻辑
    /// </summary>
    public partial class PhotoBrowser : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set to true only by btnCommon1_MouseLeftButtonDown when a name is picked; nothing here
        /// sets it back to false.
        /// </summary>
        private bool selected;
        public bool Selected
        {
            set
            {
                selected = value;
            }
            get { return selected; }
        }

        /// <summary>
        /// Folder name under AppConfig.BasePath; every path in this class is built from BasePath,
        /// then resource string 1906, then this name, then resource string 1906 again, then a file
        /// name.
        /// </summary>
        private string Floder = ResourceStrings2.GetResourceString(4256);
        public string Folder
        {
            set
            {
                Floder = value;
            }
            get { return Floder; }
        }

        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();

        public PhotoBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so the values are shared by every PhotoBrowser: fileName picks the image shown
        /// on load, and selectedPath holds the last pick.
        /// </summary>
        public static string fileName = "";
        public static string selectedPath = "";

        #region Win-Event

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ControlTagSetter.ApplySkin(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4094)));
            // The list is filled first, so the preview that follows may show a file that is not
            // selected in the list.
            RefreshListBox();

            try
            {
                Image img = new Image();
                string[] str = { AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), Floder, ResourceStrings2.GetResourceString(1906), fileName };
                // Errors while loading this first image are swallowed, and the list is still
                // usable.
                img.Source = errorLogger.LoadImageFromPathOrDefault(string.Concat(str), null);
                ImageTransition.Transition = WindowEffects.CreateRandomTransition();
                ImageTransition.Content = img;
            }
            catch (Exception) { }


            System.Random Ran1 = new System.Random();
            // Next(0, 20) returns 0 to 19, so the block below runs on one load in twenty.
            if (Ran1.Next(0, 20) == 1)
            {
                try
                {
                    SqliteHelper myHelper = new SqliteHelper();
                    string sql = ResourceStrings2.GetResourceString(3364);
                    DataSet ds = myHelper.QueryDataSet(sql);

                    // With no rows this throws; the catch logs it, and PersistLicense below still
                    // runs because it sits outside the try.
                    DataRow Data_cfg = ds.Tables[0].Rows[0];
                    string str_cfg = Data_cfg[ResourceStrings2.GetResourceString(3405)].ToString();

                    string machineCode = errorLogger.InvokeReflectedString();
                    myHelper.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420),
                                        string.Concat(ResourceStrings2.GetResourceString(3433), machineCode, ResourceStrings2.GetResourceString(3454)),
                                        ResourceStrings2.GetResourceString(3457));

                    // Both branches make the same calls except the last report call, and they set
                    // LicenseState from different resources (10087 or 10086).
                    if (!errorLogger.ValidateLicense(str_cfg, AppConfig.LicenseKey))
                    {
                        errorLogger.ResetState();
                        errorLogger.GetMachineCode();
                        errorLogger.GetCpuId();
                        errorLogger.GetDiskSerial();
                        errorLogger.CheckRegistered();
                        errorLogger.ReportValidationWithKey();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                    }
                    else
                    {
                        errorLogger.ResetState();
                        errorLogger.GetMachineCode();
                        errorLogger.GetCpuId();
                        errorLogger.GetDiskSerial();
                        errorLogger.CheckRegistered();
                        errorLogger.ReportValidation();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                    }
                }
                catch (Exception ex)
                {
                    errorLogger.LogException(ex);
                }
                errorLogger.PersistLicense();
            }
        }

        /// <summary>
        /// Clears selectedPath, so a name picked earlier does not outlive a change to the list.
        /// </summary>
        void RefreshListBox() //刷新列表
        {
            try
            {
                FileList.Items.Clear();

                // Only files directly in the folder are listed, not subfolders; a missing folder
                // is logged and leaves the list empty.
                foreach (string filePath in System.IO.Directory.GetFiles(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), Floder, ResourceStrings2.GetResourceString(1906)))) //返回指定路径下的文件
                {
                    FileInfo file = new FileInfo(filePath);
                    FileList.Items.Add(file.Name);
                }
                selectedPath = "";
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex);
            }
        }

        void bg_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Image img = new Image();
            try
            {
                // Clearing the list also raises this event with no selection; ToString on the null
                // value then throws, and the catch shows an empty preview.
                string[] str = { AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), Floder, ResourceStrings2.GetResourceString(1906), FileList.SelectedValue.ToString() };
                FileStream fileStream = new FileStream(string.Concat(str), FileMode.Open);
                byte[] data = new byte[fileStream.Length];
                fileStream.Read(data, 0, data.Length);
                fileStream.Close();   //关闭资源
                // The bytes are copied into memory and the file is closed before decoding, so the
                // file is not held open while its image is shown and can later be deleted.
                MemoryStream ms = new MemoryStream(data);//将数据转换为内存流
                BitmapImage bitmap = new BitmapImage();//创建BitmapImage对象
                bitmap.BeginInit();//开始初始化Bitmap
                bitmap.StreamSource = ms;//将转换后的内存流源的图片对象赋值给Bitmap的流源对象
                bitmap.EndInit();//结束初始化
                img.Source = bitmap;
            }
            catch
            {
                img.Source = null;
            }

            ImageTransition.Transition = WindowEffects.CreateRandomTransition();
            ImageTransition.Content = img;
        }

        void button3_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
            if (op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DateTime now = DateTime.Now;
                // The new name comes from the current time formatted by resource 4101, plus the
                // resource 4130 suffix; two imports that format to the same string give the same
                // name.
                string fileName = string.Concat(now.ToString(ResourceStrings2.GetResourceString(4101)), ResourceStrings2.GetResourceString(4130));
                string sourceFileName = op.FileName;
                string[] str = { AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), Floder, ResourceStrings2.GetResourceString(1906), fileName };

                // Overwrite is true, so a file with the same name is replaced.
                File.Copy(sourceFileName, string.Concat(str), true);

                RefreshListBox();

                // Selecting the new name raises bg_SelectionChanged, which shows the imported
                // image.
                FileList.SelectedValue = fileName;
            }
        }

        void button4_Click(object sender, RoutedEventArgs e) //删除背景
        {
            // The delete runs only if the user confirms the prompt.
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceById(1088), ""))
            {
                try
                {
                    ImageTransition.Content = null;
                    // With nothing selected this throws, and the failure message below is shown
                    // instead of the success one.
                    string[] str = { AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), Floder, ResourceStrings2.GetResourceString(1906), FileList.SelectedValue.ToString() };
                    File.Delete(string.Concat(str));
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4139)));
                    RefreshListBox();
                }
                catch
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4154)));
                }
            }
        }

        void btnCommon1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A null selection turns into an empty string, so Selected stays as it was and the
            // window still closes.
            selectedPath = FileList.SelectedValue == null ? "" : FileList.SelectedValue.ToString();
            if (selectedPath != "")
            {
                Selected = true;
            }
            Window win = errorLogger.AsWindow(this);
            win.Close();
        }
        #endregion
    }
}
