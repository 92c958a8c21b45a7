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
            System.Windows.Threading.DispatcherFrame frame = DispatcherFrameFactory.CallStatic();
            System.Windows.Threading.DispatcherOperation operation = DispatcherBeginInvoker.CallInstance(CurrentDispatcherReader.CallStatic(), System.Windows.Threading.DispatcherPriority.Background, exitFrameCallback, frame);
            DispatcherFramePusher.CallStatic(frame);
            if (OperationStatusReader.CallInstance(operation) != System.Windows.Threading.DispatcherOperationStatus.Completed) {
                bool aborted = OperationAborter.CallInstance(operation);
            }
        }
        private static object ExitFrame(object state) {
            System.Windows.Threading.DispatcherFrame frame = state as System.Windows.Threading.DispatcherFrame;
            FrameContinueSetter.CallInstance(frame, false);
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
                    string argument = StringReplacer.CallInstance(ValueConverter.CallInstance(StartupArgsGetter.CallInstance(e)[0]), ResourceStrings2.GetResourceString(9687), "");
                    if (StringContainsCheck.CallInstance(argument, ResourceStrings2.GetResourceString(21131)))
                        AppConfig.UseLanguageFile = true;
                    if (AppConfig.UseLanguageFile)
                        ResourceStrings.LoadSettings();
                    argument = StringReplacer.CallInstance(argument, ResourceStrings2.GetResourceString(21131), "");
                    if (StringEquality.CallStatic(argument, ResourceStrings2.GetResourceString(21140))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(12765);
                        startWindow = new MainWindow2();
                    } else if (StringEquality.CallStatic(argument, ResourceStrings2.GetResourceString(21171))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(12765);
                        startWindow = new LoginWindow();
                    } else if (StringEquality.CallStatic(argument, ResourceStrings2.GetResourceString(21198))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(13156);
                        startWindow = new MainWindow2();
                    } else if (StringEquality.CallStatic(argument, ResourceStrings2.GetResourceString(21233))) {
                        AppConfig.Edition = ResourceStrings2.GetResourceString(13156);
                        startWindow = new LoginWindow();
                    }
                }
            if (StringEquality.CallStatic(AppConfig.Edition, ResourceStrings2.GetResourceString(12765)))
                AppConfig.EditionName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(13143));
            else if (StringEquality.CallStatic(AppConfig.Edition, ResourceStrings2.GetResourceString(13156)))
                AppConfig.EditionName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(13183));
            VisualStylesEnabler.CallStatic();
            CompatibleTextRenderingDefaultSetter.CallStatic(false);
            int instanceCount = 0;
            System.Diagnostics.Process[] processes = ProcessListReader.CallStatic();
            foreach (System.Diagnostics.Process process in processes)
                if (StringEquality.CallStatic(UpperCaseConverter.CallInstance(ProcessNameReader.CallInstance(process)), UpperCaseConverter.CallInstance(ResourceStrings2.GetResourceString(14093)))) {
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
            string currentDirectory = BaseDirectoryReader.CallInstance(CurrentDomainReader.CallStatic());
            {
                {
                    {
                        AppConfig.BasePath = StringEndTrimmer.CallInstance(currentDirectory, new char[] { '\\' });
                        if (!AppConfig.UseLanguageFile) {
                            bool fontInstalled = false;
                            System.Drawing.FontFamily[] fontFamilies = InstalledFontFamiliesReader.CallStatic();
                            foreach (System.Drawing.FontFamily fontFamily in fontFamilies)
                                if (StringContainsCheck.CallInstance(FontFamilyNameReader.CallInstance(fontFamily), ResourceStrings2.GetResourceString(21293)))
                                    fontInstalled = true;
                            if (fontInstalled) {
                                MergedDictionaryRemover.CallInstance(MergedDictionariesReader.CallInstance(ApplicationResourcesReader.CallInstance(CurrentApplicationReader.CallStatic())), 2);
                                System.Windows.ResourceDictionary fontDictionary = ResourceDictionaryFactory.CallStatic();
                                ResourceDictionarySourceSetter.CallInstance(fontDictionary, UriFactory.CallStatic(ResourceStrings2.GetResourceString(21302), System.UriKind.RelativeOrAbsolute));
                                MergedDictionaryInserter.CallInstance(MergedDictionariesReader.CallInstance(ApplicationResourcesReader.CallInstance(CurrentApplicationReader.CallStatic())), 2, fontDictionary);
                            }
                        }
                        try {
                            if (FileExistsCheck.CallStatic(StringConcatenator.Call(AppConfig.BasePath, ResourceStrings2.GetResourceString(21381)))) {
                                System.IO.StreamReader reader = StreamReaderFactory.CallStatic(StringConcatenator.Call(AppConfig.BasePath, ResourceStrings2.GetResourceString(21381)), SystemDefaultEncoding.CallStatic());
                                string content = StreamContentReader.CallInstance(reader);
                                ReaderCloser.CallInstance(reader);
                                string[] lines = StringSplitter.CallInstance(content, new char[] { '\n' });
                                lines[0] = SubstringReader.CallInstance(lines[0], 7, 1);
                                lines[1] = StringReplacer.CallInstance(StringReplacer.CallInstance(lines[1], ResourceStrings2.GetResourceString(21408), ""), ResourceStrings2.GetResourceString(10156), "");
                                lines[2] = StringReplacer.CallInstance(StringReplacer.CallInstance(lines[2], ResourceStrings2.GetResourceString(21423), ""), ResourceStrings2.GetResourceString(10156), "");
                                if (StringEquality.CallStatic(lines[0], ResourceStrings2.GetResourceString(8370)))
                                    AppConfig.FirstOptionEnabled = false;
                                else
                                    AppConfig.FirstOptionEnabled = true;
                                if (StringEquality.CallStatic(lines[1], ResourceStrings2.GetResourceString(8370)))
                                    AppConfig.SecondOptionEnabled = false;
                                else
                                    AppConfig.SecondOptionEnabled = true;
                                if (StringInequality.CallStatic(lines[2], ""))
                                    AppConfig.ConfigFileText = lines[2];
                                else
                                    AppConfig.ConfigFileText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21442));
                            }
                        } catch {
                        }
                        WindowShower.CallInstance(startWindow);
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
            System.Data.DataTable table = TableByIndexReader.CallInstance(DataSetTablesReader.CallInstance(dataAccess.QueryDataSet(sql)), 0);
            int index = 0;
            while (index < RowCountReader.CountOf(TableRowsReader.CallInstance(table))) {
                System.Data.DataRow row = DataRowAtIndexReader.CallInstance(TableRowsReader.CallInstance(table), index);
                string storedValue = ValueConverter.CallInstance(RowValueReader.CallInstance(row, ResourceStrings2.GetResourceString(14576)));
                if (StringLengthReader.CallInstance(storedValue) < 20) {
                    storedValue = errorLogger.EncryptText(storedValue);
                    dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(7395), ThreeStringConcatenator.CallStatic(ResourceStrings2.GetResourceString(16117), storedValue, ResourceStrings2.GetResourceString(3454)), ThreeStringConcatenator.CallStatic(ResourceStrings2.GetResourceString(16159), ValueConverter.CallInstance(RowValueReader.CallInstance(row, ResourceStrings2.GetResourceString(7432))), ResourceStrings2.GetResourceString(3454)));
                }
                index++;
            }
        }
        private bool ColumnExists(string tableName, string columnName) {
            string sql = ThreeStringConcatenator.CallStatic(ResourceStrings2.GetResourceString(14322), tableName, ResourceStrings2.GetResourceString(21699));
            System.Data.DataTable table = TableByIndexReader.CallInstance(DataSetTablesReader.CallInstance(dataAccess.QueryDataSet(sql)), 0);
            bool found = false;
            System.Collections.IEnumerator enumerator = EnumeratorFactory.CallInstance(TableColumnsReader.CallInstance(table));
            try {
                while (EnumeratorAdvancer.CallInstance(enumerator)) {
                    System.Data.DataColumn column = (System.Data.DataColumn)EnumeratorCurrent.CallInstance(enumerator);
                    if (StringEquality.CallStatic(ColumnNameReader.CallInstance(column), columnName))
                        found = true;
                }
            } finally {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                    ObjectDisposer.CallInstance(disposable);
            }
            return found;
        }
        private void ReadScreenDpi() {
            int dpi = 96;
            try {
                using (System.Management.ManagementClass managementClass = ManagementClassFactory.CallStatic(ResourceStrings2.GetResourceString(21716))) {
                    using (System.Management.ManagementObjectCollection instances = ManagementInstancesReader.CallInstance(managementClass)) {
                        using (System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator = CollectionEnumeratorGetter.CallInstance(instances)) {
                            while (EnumeratorMover.CallInstance(enumerator)) {
                                System.Management.ManagementObject instance = (System.Management.ManagementObject)ManagementEnumeratorCurrent.CallInstance(enumerator);
                                try {
                                    dpi = StringToIntConverter.Run(ValueConverter.CallInstance(PropertyValueReader.CallInstance(PropertyDataLookup.CallInstance(ManagementPropertiesReader.CallInstance(instance), ResourceStrings2.GetResourceString(21757)))));
                                    StringToIntConverter.Run(ValueConverter.CallInstance(PropertyValueReader.CallInstance(PropertyDataLookup.CallInstance(ManagementPropertiesReader.CallInstance(instance), ResourceStrings2.GetResourceString(21800)))));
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
            int highWord = RenderTierReader.CallStatic() >> 16;
            if (highWord < 2) {
                MessageBoxShower.CallStatic(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8803)));
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (this.isInitialized) {
                return;
            }
            this.isInitialized = true;
            System.Uri resourceLocater = UriFactory.CallStatic(ResourceStrings2.GetResourceString(21843), System.UriKind.Relative);
            ResourceLoader.CallStatic(this, resourceLocater);
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main() {
            RuntimeInitializer.Initialize();
            StartupApp app = new StartupApp();
            app.InitializeComponent();
            int exitCode = ApplicationRunner.CallInstance(app);
        }
    }
}
