/*
 * Sets up a form's controls when it loads and, on about one load in twenty, runs a license check.
 * The load handler first may replace captions and combo items with localized strings. Then, inside
 * one try block, it sets defaults, fills two combo boxes through the SQLite helper, builds numeric
 * lists and calls UpdateLayout. The license step reads a value from the database, records a count
 * and validates against AppConfig.LicenseKey. It then gathers machine details, reports the outcome
 * and stores it in AppConfig.LicenseState, with exceptions going to the checker's LogException
 * rather than propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace App {
    public partial class MainForm6 : Form {
        #region Componetns
        private System.Windows.Forms.ComboBox startHourBox;
        private System.Windows.Forms.Label startHourLabel;
        private System.Windows.Forms.ComboBox startMinuteBox;
        private System.Windows.Forms.Label startMinuteLabel;
        private System.Windows.Forms.Label hoursLabel;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label repeatLabel;
        private System.Windows.Forms.ComboBox dayBox;
        private System.Windows.Forms.ComboBox monthBox;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.Label optionLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.ComboBox endHourBox;
        private System.Windows.Forms.Label endInfoLabel;
        private System.Windows.Forms.ComboBox comboMode;
        private System.Windows.Forms.RadioButton allDayRadio;
        private System.Windows.Forms.RadioButton radioOption2;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.ComboBox yearBox;
        private System.Windows.Forms.Panel detailPanel;
        private System.Windows.Forms.Label notesLabel;
        private System.Windows.Forms.ComboBox startDayBox;
        private System.Windows.Forms.ComboBox reminderBox;
        private System.Windows.Forms.ComboBox endYearBox;
        private System.Windows.Forms.Label remindLabel;
        private System.Windows.Forms.Label alertLabel;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.Label categoryLabel;
        private System.Windows.Forms.ComboBox durationBox;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.RadioButton radioOption3;
        private System.Windows.Forms.Label footerLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.ComboBox timeSlotBox;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ComboBox snoozeBox;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.Label messageLabel;
        /// <summary>
        /// Several lbl-prefixed fields are DateTimePicker or TextBox controls rather than Label, so
        /// go by the declared type, not the prefix.
        /// </summary>
        private System.Windows.Forms.DateTimePicker lblSource;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.TextBox lblFormat;
        private System.Windows.Forms.TextBox lblName;
        private System.Windows.Forms.TextBox lblCount;
        private System.Windows.Forms.DateTimePicker lblPages;
        private System.Windows.Forms.DateTimePicker lblUser;
        private System.Windows.Forms.DateTimePicker lblOwner;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelFixed;
        private System.Windows.Forms.Panel panelVariable;
        private System.Windows.Forms.Panel panelFooter;
        #endregion

        /// <summary>
        /// These helpers and the colour are set by field initializers, so they already exist when
        /// the constructor body and OnFormLoad run; accentColor is fetched once per form instance.
        /// </summary>
        private ActivationChecker dataAccess = new ActivationChecker();
        private SqliteHelper controlBinder = new SqliteHelper();
        private System.Drawing.Color accentColor = LightCyanColorProvider.GetBackColor();

        public MainForm6() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in a fixed order: captions and items, then defaults and lists, then
        /// layout, then the occasional license check; a failure in an earlier step skips every
        /// later one.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs args) {
            // When the language file is off, captions and combo items stay as InitializeComponent
            // left them.
            if (AppConfig.UseLanguageFile) {
                this.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21912));
                optionsGroup.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21919));
                saveButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21926));
                messageLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21933));
                allDayRadio.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21940));
                radioOption2.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21947));
                radioOption3.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21954));
                repeatLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21961));
                startHourLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21968));
                hoursLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21975));
                startMinuteLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21982));
                dateLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21989));
                optionLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21996));
                locationLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22003));
                endInfoLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22010));
                // Several labels reuse resource ids 21989, 21996, 22003 and 22010, so they show
                // the same text, and changing the string behind one id changes every label that
                // uses it.
                descriptionLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21989));
                endLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21996));
                titleLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22003));
                remindLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21989));
                priorityLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21996));
                hintLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22003));
                colorLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22010));
                categoryLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21989));
                alertLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(21996));
                statusLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22003));
                notesLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22017));
                footerLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22024));
                versionLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22031));

                // Items are replaced here so the SelectedIndex = 0 calls below find something to
                // select: yearBox and comboMode get two entries each, startDayBox gets one.
                yearBox.Items.Clear();
                yearBox.Items.Add(ResourceStrings2.GetResourceString(15746));
                yearBox.Items.Add(ResourceStrings2.GetResourceString(22038));
                comboMode.Items.Clear();
                comboMode.Items.Add(ResourceStrings2.GetResourceString(22049));
                comboMode.Items.Add(ResourceStrings2.GetResourceString(22062));
                startDayBox.Items.Clear();
                startDayBox.Items.Add(ResourceStrings2.GetResourceString(15522));
            }
            // Any exception ends the remaining setup. For example, with the language file off and
            // no items in startDayBox, SelectedIndex = 0 throws ArgumentOutOfRangeException, so
            // the lists, UpdateLayout and the license check are all skipped.
            try {
                textBoxInput.Text = ResourceStrings2.GetResourceString(3688);
                detailPanel.Visible = false;
                startDayBox.SelectedIndex = 0;
                yearBox.SelectedIndex = 0;

                // One query and one set of arguments feed both boxes, so startMinuteBox and
                // reminderBox receive the same items; the last argument is resolved through
                // ReadResourceByPath like the captions.
                string query = ResourceStrings2.GetResourceString(15390);
                controlBinder.FillComboBox(query, startMinuteBox, ResourceStrings2.GetResourceString(7432), ResourceStrings2.GetResourceString(7432), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22087)));
                controlBinder.FillComboBox(query, reminderBox, ResourceStrings2.GetResourceString(7432), ResourceStrings2.GetResourceString(7432), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22087)));

                startHourBox.Items.Clear();
                endHourBox.Items.Clear();
                endYearBox.Items.Clear();
                durationBox.Items.Clear();
                // Builds the values 0 to 23. A single-digit value gets the string from resource
                // 8370 put in front, so 5 becomes that string followed by "5", while 12 stays
                // "12". All four boxes receive the same list and default to its first entry.
                for(int i = 0;i < 24;i++) {
                    string s = i.ToString();
                    if (s.Length < 2) {
                        s = string.Concat(ResourceStrings2.GetResourceString(8370), s);
                    }
                    startHourBox.Items.Add(s);
                    endHourBox.Items.Add(s);
                    endYearBox.Items.Add(s);
                    durationBox.Items.Add(s);
                }
                startHourBox.SelectedIndex = 0;
                endHourBox.SelectedIndex = 0;
                endYearBox.SelectedIndex = 0;
                durationBox.SelectedIndex = 0;

                monthBox.Items.Clear();
                dayBox.Items.Clear();
                // Builds the values 0 to 59 with the same single-digit rule, so 9 gets the prefix
                // and 45 does not; the four boxes each end up with the first entry selected.
                for(int i = 0;i < 60;i++) {
                    string s = i.ToString();
                    if (s.Length < 2) {
                        s = string.Concat(ResourceStrings2.GetResourceString(8370), s);
                    }
                    dayBox.Items.Add(s);
                    monthBox.Items.Add(s);
                    snoozeBox.Items.Add(s);
                    timeSlotBox.Items.Add(s);
                }
                dayBox.SelectedIndex = 0;
                monthBox.SelectedIndex = 0;
                snoozeBox.SelectedIndex = 0;
                timeSlotBox.SelectedIndex = 0;

                // Runs only after every list above has a selection, so the layout code sees filled
                // controls.
                UpdateLayout();


                // Next(0, 20) returns 0 to 19, so it equals 1 with a chance of one in twenty; on
                // every other load the license check and PersistLicense do not run.
                Random randomindex = new Random();
                if (randomindex.Next(0, 20) == 1) {
                    try {
                        string s = ResourceStrings2.GetResourceString(3364);
                        // Takes the first row of the first table; an empty result throws here, and
                        // the inner catch logs it, leaving LicenseState unchanged for this load.
                        DataSet ds = controlBinder.QueryDataSet(s);
                        DataRow row = ds.Tables[0].Rows[0];
                        string shopsnames = row[ResourceStrings2.GetResourceString(3405)].ToString();
                        // The count is wrapped between two resource strings and written with
                        // UpdateValueInTransaction before validation, so it is stored whether the
                        // license passes or fails.
                        string count = dataAccess.InvokeReflectedString();
                        controlBinder.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), string.Concat(ResourceStrings2.GetResourceString(3433), count, ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(3457));
                        // The database value and AppConfig.LicenseKey decide the branch. Both
                        // branches call the same machine-info getters in the same order. A failed
                        // check calls ReportValidationWithKey and stores resource 10087; a passed
                        // check calls ReportValidation and stores 10086.
                        if (!dataAccess.ValidateLicense(shopsnames, AppConfig.LicenseKey)) {
                            string url = dataAccess.GetMachineInfo();
                            dataAccess.GetProcessorInfo();
                            string x = dataAccess.GetDiskSerial();
                            dataAccess.GetBoardInfo();
                            bool val = dataAccess.CheckRegistration();
                            dataAccess.ReportValidationWithKey();
                            AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                        }
                        else {
                            dataAccess.GetMachineInfo();
                            string x = dataAccess.GetProcessorInfo();
                            string x2 = dataAccess.GetDiskSerial();
                            string x1 = dataAccess.GetBoardInfo();
                            bool val = dataAccess.CheckRegistration();
                            dataAccess.ReportValidation();
                            AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                        }
                    }
                    catch (Exception e) {
                        dataAccess.LogException(e);
                    }
                    // Runs after the inner try even when that block failed, but sits outside it,
                    // so an exception from PersistLicense reaches the outer catch.
                    dataAccess.PersistLicense();
                }
            }
            catch (Exception e) {
                // Only logs; the form still opens with whatever setup finished before the
                // exception.
                dataAccess.LogException(e);
            }
        }
    }
}
