/*
 * Lets the user switch ten on/off settings, reading each from the t_setting table when the form
 * loads and writing them back on save. controlConfigMap links each checkbox's Name to its setting
 * name, so InitializeControlMapping must fill it before LoadCheckStates or OnSaveClick look names
 * up, and QuizForm_Load calls them in that order. On about one load in twenty, the form also reads
 * the registration code from t_system, stores the machine code there, runs a license check through
 * errorLogger and records the outcome in AppConfig.LicenseState. Saving also copies three checkbox
 * states into t_system columns, shows a message and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace App {
    public partial class QuizForm : Form {
        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();
        // 存储控件名与配置项名称的映射
        private Dictionary<string, string> controlConfigMap = new Dictionary<string, string>();

        public QuizForm() {
            InitializeComponent();
        }

        private void QuizForm_Load(object sender, EventArgs e) {
            // When the language file is off, the labels and buttons keep their designer text.
            if (AppConfig.UseLanguageFile) {
                label2.Text = ResourceStrings.ReadResourceByPath("Next1060");
                label3.Text = ResourceStrings.ReadResourceByPath("Next1064");
                label1.Text = ResourceStrings.ReadResourceByPath("Next1067");
                label4.Text = ResourceStrings.ReadResourceByPath("Next1070");
                label5.Text = ResourceStrings.ReadResourceByPath("Next1073");
                label6.Text = ResourceStrings.ReadResourceByPath("Next1076");
                label7.Text = ResourceStrings.ReadResourceByPath("Next1079");
                label8.Text = ResourceStrings.ReadResourceByPath("Next1082");
                checkBox_box1.Text = ResourceStrings.ReadResourceByPath("Next1085");
                checkBox_box2.Text = ResourceStrings.ReadResourceByPath("Next1088");
                checkBox_box5.Text = ResourceStrings.ReadResourceByPath("Next1091");
                checkBox_box4.Text = ResourceStrings.ReadResourceByPath("Next1094");
                checkBox_box3.Text = ResourceStrings.ReadResourceByPath("Next1097");
                checkBox_box9.Text = ResourceStrings.ReadResourceByPath("Next1100");
                checkBox_box8.Text = ResourceStrings.ReadResourceByPath("Next1106");
                checkBox_box6.Text = ResourceStrings.ReadResourceByPath("Next1109");
                checkBox_box10.Text = ResourceStrings.ReadResourceByPath("Next1112");
                checkBox_box7.Text = ResourceStrings.ReadResourceByPath("Next1115");
                yesButton.Text = ResourceStrings.ReadResourceByPath("Next1118");
            }
            // The map must be filled before LoadCheckStates runs, since its indexer lookup throws
            // KeyNotFoundException for any name not yet added.
            InitializeControlMapping();
            LoadCheckStates();
            Random random = new Random();
            // Next(0, 20) returns 0 through 19, so matching 1 gives a 1-in-20 chance on each load.
            if (random.Next(0, 20) == 1) {
                try {
                    SqliteHelper helper = new SqliteHelper();
                    string sql = "select * from t_system";
                    DataSet ds = helper.QueryDataSet(sql);
                    // Only the first row is read; an empty table makes Rows[0] throw, and the
                    // catch below logs it.
                    DataRow row = ds.Tables[0].Rows[0];
                    string registerCode = Convert.ToString(row["reg_code"]);
                    string machineCode = errorLogger.InvokeReflectedString();
                    // The current machine code is written to the row with id=1 before the
                    // registration code is checked.
                    helper.UpdateValueInTransaction("t_system", string.Concat("machine_code='", machineCode, "'"), "id=1");
                    // Both branches run the same read, refresh and expiry calls; they differ only
                    // in the report call and the resource id stored in LicenseState.
                    if (!errorLogger.ValidateLicense(registerCode, AppConfig.LicenseKey)) {
                        errorLogger.ReadLicenseCode();
                        errorLogger.ReadMachineCode();
                        errorLogger.ReadHardwareId();
                        errorLogger.RefreshLicense();
                        errorLogger.CheckLicenseExpired();
                        errorLogger.ReportValidationWithKey();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                    } else {
                        errorLogger.ReadLicenseCode();
                        errorLogger.ReadMachineCode();
                        errorLogger.ReadHardwareId();
                        errorLogger.RefreshLicense();
                        errorLogger.CheckLicenseExpired();
                        errorLogger.ReportValidation();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                    }
                } catch (Exception ex) {
                    // The exception is logged and not rethrown, so the form still opens when the
                    // check fails.
                    errorLogger.LogException(ex);
                }
                // This runs after the try block even when it failed, but only in the 1-in-20 case.
                errorLogger.PersistLicense();
            }
        }

        private void InitializeControlMapping() {
            // Dictionary.Add throws on a duplicate key, so clearing first lets this method run
            // more than once.
            controlConfigMap.Clear();
            controlConfigMap.Add("checkBox_box1", "isOpenCredits");
            controlConfigMap.Add("checkBox_box2", "isOpenProject");
            controlConfigMap.Add("checkBox_box5", "isOpenApp");
            controlConfigMap.Add("checkBox_box4", "close_organize_data");
            controlConfigMap.Add("checkBox_box3", "close_handle_db_data");
            // For this box, the setting name is the control name itself.
            controlConfigMap.Add("checkBox_box9", "checkBox_box9");
            controlConfigMap.Add("checkBox_box8", "AppCleanTradeInfo");
            controlConfigMap.Add("checkBox_box6", "close_all_operations");
            controlConfigMap.Add("checkBox_box10", "is_check_check_code");
            controlConfigMap.Add("checkBox_box7", "close_generate_housekeeping_cmd");
        }

        private void LoadCheckStates() {
            // The order differs from the save array, but each box is looked up by its own name, so
            // order does not change the result.
            CheckBox[] checkBoxes = { checkBox_box1, checkBox_box2, checkBox_box5, checkBox_box3, checkBox_box9,
                checkBox_box8, checkBox_box6, checkBox_box10, checkBox_box7, checkBox_box4 };
            foreach (CheckBox checkBox in checkBoxes) {
                string configName = controlConfigMap[checkBox.Name];
                string sql = string.Concat("select * from t_setting where name='", configName, "'");
                DataSet ds = dataAccess.QueryDataSet(sql);
                // 没有记录时默认为选中
                if (ds.Tables[0].Rows.Count > 0) {
                    // Convert.ToBoolean accepts "True" or "False" in any case; any other stored
                    // text throws FormatException, which this method does not catch.
                    checkBox.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0]["value"]);
                } else {
                    checkBox.Checked = true;
                }
            }
        }

        private void OnSaveClick(object sender, EventArgs e) {
            CheckBox[] checkBoxes = { checkBox_box1, checkBox_box2, checkBox_box3, checkBox_box9, checkBox_box5,
                checkBox_box8, checkBox_box6, checkBox_box10, checkBox_box7, checkBox_box4 };
            foreach (CheckBox checkBox in checkBoxes) {
                string configName = controlConfigMap[checkBox.Name];
                bool isChecked = checkBox.Checked;
                // bool.ToString gives "True" or "False", which is the form LoadCheckStates parses
                // back. A setting with no row yet gets one.
                if (dataAccess.Exists("t_setting", string.Concat("name='", configName, "'"))) {
                    dataAccess.UpdateValueInTransaction("t_setting", string.Concat("value='", isChecked.ToString(), "'"), string.Concat("name='", configName, "'"));
                } else {
                    dataAccess.UpdateRecord("t_setting", string.Concat("name='", configName, "'|value='", isChecked.ToString(), "'"));
                }
            }
            // box9 feeds setting_manage, box3 feeds stock_manage and box4 feeds cash_manage; the
            // "1=1" condition updates every row of t_system.
            bool settingChecked = checkBox_box9.Checked;
            bool stockChecked = checkBox_box3.Checked;
            bool cashChecked = checkBox_box4.Checked;
            dataAccess.UpdateValueInTransaction("t_system", string.Concat(new string[] {
                "setting_manage='", settingChecked.ToString(),
                "',stock_manage='", stockChecked.ToString(),
                "',cash_manage='", cashChecked.ToString(), "'" }), "1=1");
            errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath("Next1103"));
            // Setting DialogResult to OK tells the caller the settings were saved, not just that
            // the form was closed.
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
