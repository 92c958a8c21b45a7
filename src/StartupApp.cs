using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.CodeDom.Compiler;

namespace App {
    public class StartupApp : System.Windows.Application {
        private bool isInitialized;
        private SqliteHelper dataAccess = new SqliteHelper();
        private ActivationChecker errorLogger = new ActivationChecker();
        public StartupApp() {
        }
        private static System.Windows.Threading.DispatcherOperationCallback exitFrameCallback = new System.Windows.Threading.DispatcherOperationCallback(ExitFrame);
        public static void RunNestedDispatcherLoop() {
            System.Windows.Threading.DispatcherFrame frame = ItemHolder040.CallStatic();
            System.Windows.Threading.DispatcherOperation operation = InstanceHolder1284.CallInstance(SelfHolder010.CallStatic(), System.Windows.Threading.DispatcherPriority.Background, exitFrameCallback, frame);
            InstanceHolder148.CallStatic(frame);
            if (ChannelMux.CallInstance(operation) != System.Windows.Threading.DispatcherOperationStatus.Completed) {
                bool aborted = InstanceHolder1142.CallInstance(operation);
            }
        }
        private static object ExitFrame(object state) {
            System.Windows.Threading.DispatcherFrame frame = state as System.Windows.Threading.DispatcherFrame;
            InstanceHolder0754.CallInstance(frame, false);
            return null;
        }
        protected override void OnStartup(System.Windows.StartupEventArgs e) {
            base.OnStartup(e);
            System.Windows.Window startWindow = null;
            AppConfig.UseLanguageFile = false;
            UpgradeDatabase();
            errorLogger.WriteRegistryEntries();
            AppConfig.Edition = ResourceStrings2.GetResourceString(13156);
            startWindow = new MainWindow();
            AppConfig.IsStartingUp = true;
            if (StartupArgsGetter.CallInstance(e) != null)
                if (System.Linq.Enumerable.Count<string>((System.Collections.Generic.IEnumerable<string>)StartupArgsGetter.CallInstance(e)) > 0) {
                    string argument = InstanceHolder0844.CallInstance(ValueConverter.CallInstance(StartupArgsGetter.CallInstance(e)[0]), ResourceStrings2.GetResourceString(9687), "");
                    if (SlotHolder035.CallInstance(argument, ResourceStrings2.GetResourceString(21131)))
                        AppConfig.UseLanguageFile = true;
                    if (AppConfig.UseLanguageFile)
                        ResourceStrings.LoadSettings();
                    argument = InstanceHolder0844.CallInstance(argument, ResourceStrings2.GetResourceString(21131), "");
                    if (ItemHolder095.CallStatic(argument, ResourceStrings2.GetResourceString(21140))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(12765);
                        startWindow = new MainWindow2();
                    } else if (ItemHolder095.CallStatic(argument, ResourceStrings2.GetResourceString(21171))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(12765);
                        startWindow = new LoginWindow();
                    } else if (ItemHolder095.CallStatic(argument, ResourceStrings2.GetResourceString(21198))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(13156);
                        startWindow = new MainWindow2();
                    } else if (ItemHolder095.CallStatic(argument, ResourceStrings2.GetResourceString(21233))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(13156);
                        startWindow = new LoginWindow();
                    }
                }
            if (ItemHolder095.CallStatic(AppConfig.Edition, ResourceStrings2.GetResourceString(12765)))
                AppConfig.EditionName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(13143));
            else if (ItemHolder095.CallStatic(AppConfig.Edition, ResourceStrings2.GetResourceString(13156)))
                AppConfig.EditionName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(13183));
            StartupInitializer.CallStatic();
            InstanceHolder0532.CallStatic(false);
            int instanceCount = 0;
            System.Diagnostics.Process[] processes = InstanceHolder078.CallStatic();
            foreach (System.Diagnostics.Process process in processes)
                if (ItemHolder095.CallStatic(Converter.CallInstance(SelfHolder083.CallInstance(process)), Converter.CallInstance(ResourceStrings2.GetResourceString(14093)))) {
                    instanceCount++;
                    if (instanceCount > 1) {
                        if (AppConfig.UseLanguageFile)
                            new ActivationChecker().ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8798)));
                        else
                            new ActivationChecker().ShowMessageBox(ResourceStrings2.GetResourceString(21264));
                        ExitHelper.CallStatic(0);
                    }
                }
            ReadScreenDpi();
            string currentDirectory = InstanceHolder019.CallInstance(PivotTable.CallStatic());
            {
                {
                    {
                        AppConfig.BasePath = InstanceHolder33.CallInstance(currentDirectory, new char[] { '\\' });
                        if (!AppConfig.UseLanguageFile) {
                            bool fontInstalled = false;
                            System.Drawing.FontFamily[] fontFamilies = ItemHolder022.CallStatic();
                            foreach (System.Drawing.FontFamily fontFamily in fontFamilies)
                                if (SlotHolder035.CallInstance(InstanceHolder003.CallInstance(fontFamily), ResourceStrings2.GetResourceString(21293)))
                                    fontInstalled = true;
                            if (fontInstalled) {
                                InstanceHolder044.CallInstance(ItemHolder132.CallInstance(InstanceHolder39.CallInstance(SlotHolder101.CallStatic())), 2);
                                System.Windows.ResourceDictionary fontDictionary = SelfHolder098.CallStatic();
                                ItemHolder081.CallInstance(fontDictionary, InstanceHolder106.CallStatic(ResourceStrings2.GetResourceString(21302), System.UriKind.RelativeOrAbsolute));
                                InstanceHolder117.CallInstance(ItemHolder132.CallInstance(InstanceHolder39.CallInstance(SlotHolder101.CallStatic())), 2, fontDictionary);
                            }
                        }
                        try {
                            if (SelfHolder002.CallStatic(StringFormatter2.CallStatic(AppConfig.BasePath, ResourceStrings2.GetResourceString(21381)))) {
                                System.IO.StreamReader reader = CurrentHolder126.CallStatic(StringFormatter2.CallStatic(AppConfig.BasePath, ResourceStrings2.GetResourceString(21381)), ItemHolder033.CallStatic());
                                string content = SelfHolder081.CallInstance(reader);
                                ReaderCloser.CallInstance(reader);
                                string[] lines = InstanceHolder0764.CallInstance(content, new char[] { '\n' });
                                lines[0] = InstanceHolder1272.CallInstance(lines[0], 7, 1);
                                lines[1] = InstanceHolder0844.CallInstance(InstanceHolder0844.CallInstance(lines[1], ResourceStrings2.GetResourceString(21408), ""), ResourceStrings2.GetResourceString(10156), "");
                                lines[2] = InstanceHolder0844.CallInstance(InstanceHolder0844.CallInstance(lines[2], ResourceStrings2.GetResourceString(21423), ""), ResourceStrings2.GetResourceString(10156), "");
                                if (ItemHolder095.CallStatic(lines[0], ResourceStrings2.GetResourceString(8370)))
                                    AppConfig.FirstOptionEnabled = false;
                                else
                                    AppConfig.FirstOptionEnabled = true;
                                if (ItemHolder095.CallStatic(lines[1], ResourceStrings2.GetResourceString(8370)))
                                    AppConfig.SecondOptionEnabled = false;
                                else
                                    AppConfig.SecondOptionEnabled = true;
                                if (InstanceHolder115.CallStatic(lines[2], ""))
                                    AppConfig.ConfigFileText = lines[2];
                                else
                                    AppConfig.ConfigFileText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21442));
                            }
                        } catch {
                        }
                        SlotHolder066.CallInstance(startWindow);
                    }
                }
            }
        }
        private void UpgradeDatabase() {
            try {
                if (!ColumnExists(ResourceStrings2.GetResourceString(21449), ResourceStrings2.GetResourceString(21466))) {
                    dataAccess.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(21481));
                    dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(21449), ResourceStrings2.GetResourceString(21564), ResourceStrings2.GetResourceString(3711));
                }
                if (!ColumnExists(ResourceStrings2.GetResourceString(21583), ResourceStrings2.GetResourceString(21466))) {
                    dataAccess.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(21608));
                    dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(21583), ResourceStrings2.GetResourceString(21564), ResourceStrings2.GetResourceString(3711));
                }
            } catch {
            }
            string sql = ResourceStrings2.GetResourceString(12392);
            System.Data.DataTable table = SlotHolder023.CallInstance(ItemHolder041.CallInstance(dataAccess.QueryDataSet(sql)), 0);
            int index = 0;
            while (index < InstanceHolder1415.CountOf(InstanceHolder94.CallInstance(table))) {
                System.Data.DataRow row = CatalogIndex.CallInstance(InstanceHolder94.CallInstance(table), index);
                string storedValue = ValueConverter.CallInstance(StreamReader2.CallInstance(row, ResourceStrings2.GetResourceString(14576)));
                if (InstanceHolder018.CallInstance(storedValue) < 20) {
                    storedValue = errorLogger.EncryptText(storedValue);
                    dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(7395), PageUrlBuilder.CallStatic(ResourceStrings2.GetResourceString(16117), storedValue, ResourceStrings2.GetResourceString(3454)), PageUrlBuilder.CallStatic(ResourceStrings2.GetResourceString(16159), ValueConverter.CallInstance(StreamReader2.CallInstance(row, ResourceStrings2.GetResourceString(7432))), ResourceStrings2.GetResourceString(3454)));
                }
                index++;
            }
        }
        private bool ColumnExists(string tableName, string columnName) {
            string sql = PageUrlBuilder.CallStatic(ResourceStrings2.GetResourceString(14322), tableName, ResourceStrings2.GetResourceString(21699));
            System.Data.DataTable table = SlotHolder023.CallInstance(ItemHolder041.CallInstance(dataAccess.QueryDataSet(sql)), 0);
            bool found = false;
            System.Collections.IEnumerator enumerator = EnumeratorFactory.CallInstance(SelfHolder034.CallInstance(table));
            try {
                while (InstanceHolder0073.CallInstance(enumerator)) {
                    System.Data.DataColumn column = (System.Data.DataColumn)EnumeratorCurrent.CallInstance(enumerator);
                    if (ItemHolder095.CallStatic(InstanceHolder1022.CallInstance(column), columnName))
                        found = true;
                }
            } finally {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                    InstanceHolder1282.CallInstance(disposable);
            }
            return found;
        }
        private void ReadScreenDpi() {
            int dpi = 96;
            try {
                using (System.Management.ManagementClass managementClass = ManagementClassFactory.CallStatic(ResourceStrings2.GetResourceString(21716))) {
                    using (System.Management.ManagementObjectCollection instances = OrderQueue.CallInstance(managementClass)) {
                        using (System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator = CollectionEnumeratorGetter.CallInstance(instances)) {
                            while (EnumeratorMover.CallInstance(enumerator)) {
                                System.Management.ManagementObject instance = (System.Management.ManagementObject)InstanceHolder108.CallInstance(enumerator);
                                try {
                                    dpi = CurrentHolder83.CallStatic(ValueConverter.CallInstance(InstanceHolder0803.CallInstance(InstanceHolder1424.CallInstance(InstanceHolder1192.CallInstance(instance), ResourceStrings2.GetResourceString(21757)))));
                                    CurrentHolder83.CallStatic(ValueConverter.CallInstance(InstanceHolder0803.CallInstance(InstanceHolder1424.CallInstance(InstanceHolder1192.CallInstance(instance), ResourceStrings2.GetResourceString(21800)))));
                                } catch {
                                }
                            }
                        }
                    }
                }
            } catch {
            }
            AppConfig.PageWidthDpi = 96d / dpi;
            AppConfig.PageHeightDpi = dpi;
            int highWord = SystemInfoReader.CallStatic() >> 16;
            if (highWord < 2) {
                SlotHolder068.CallStatic(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8803)));
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (this.isInitialized) {
                return;
            }
            this.isInitialized = true;
            System.Uri resourceLocater = InstanceHolder106.CallStatic(ResourceStrings2.GetResourceString(21843), System.UriKind.Relative);
            ResourceLoader.CallStatic(this, resourceLocater);
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main() {
            RuntimeInitializer.Initialize();
            StartupApp app = new StartupApp();
            app.InitializeComponent();
            int exitCode = SelfHolder074.CallInstance(app);
        }
    }
}
