using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace App {
    public partial class MainForm : Form {
        bool isModified = false;
        public bool IsModified {
            get { return isModified; }
            set { isModified = value; }
        }

        bool isSaved = false;
        ActivationChecker errorLogger = new ActivationChecker();
        SqliteHelper dataAccess = new SqliteHelper();
        string specialItemName = "";
        int specialRowIndex = -1;

        public MainForm() {
            InitializeComponent();
        }

        void OnFormLoad(object sender, EventArgs e) {
            lblSelectedName.Text = "";
            if (AppConfig.UseLanguageFile) {
                Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38934));
                grpPrizes.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38941));
                grpDisplay.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38948));
                grpLimits.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38955));
                chkCache.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38962));
                lblTarget.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38969));
                chkLog.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38976));
                chkSync.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38983));
                chkEnableOptions.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38990));
                btnOk.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3283));
                gridPrizes.Columns[0].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(38997));
                gridPrizes.Columns[1].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39004));
                gridPrizes.Columns[2].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39011));
                chkSilent.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39011));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39018));
                chkIndex.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39025));
                lblFirstValue.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39032));
                lblSecondValue.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39039));
                chkCompress.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39046));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39053));
                chkTrace.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39060));
                chkSecureMode.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39067));
                chkMetrics.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39074));
                lblPreview.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39081));
            }
            // This must be set before the grid is bound, so that only the designer's columns
            // appear.
            gridPrizes.AutoGenerateColumns = false;
            LoadPrizeGrid();
            dataAccess.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(25683));
            string sql = ResourceStrings2.GetResourceString(39088);
            // This assumes the settings query returns at least one row. Rows[0] throws on an empty
            // table.
            DataRow settings = dataAccess.QueryDataSet(sql).Tables[0].Rows[0];
            txtFirstValue.Text = settings[ResourceStrings2.GetResourceString(39173)].ToString();
            txtSecondValue.Text = settings[ResourceStrings2.GetResourceString(39190)].ToString();
            FontStyle style = FontStyle.Regular;
            if (Convert.ToBoolean(settings[ResourceStrings2.GetResourceString(7352)])) {
                style = FontStyle.Bold;
            } else {
                style = FontStyle.Regular;
            }
            Font previewFont = new Font(
                settings[ResourceStrings2.GetResourceString(4324)].ToString(),
                Convert.ToSingle(settings[ResourceStrings2.GetResourceString(4333)]),
                style);
            lblPreview.Font = previewFont;
            lblPreview.ForeColor = ColorTranslator.FromHtml(settings[ResourceStrings2.GetResourceString(26312)].ToString());
            txtUpperLimit.Text = settings[ResourceStrings2.GetResourceString(34924)].ToString();
            txtLowerLimit.Text = settings[ResourceStrings2.GetResourceString(34952)].ToString();
            RunLicenseCheck();
        }

        /// <summary>
        /// This runs on roughly 1 load in 20: Next(0, 20) yields 0 to 19, and only 1 triggers it.
        /// Failures are logged and do not stop the form.
        /// </summary>
        void RunLicenseCheck() {
            Random random = new Random();
            if (random.Next(0, 20) == 1) {
                try {
                    SqliteHelper helper = new SqliteHelper();
                    string sql = ResourceStrings2.GetResourceString(3364);
                    DataSet dataSet = helper.QueryDataSet(sql);
                    DataRow row = dataSet.Tables[0].Rows[0];
                    string storedKey = row[ResourceStrings2.GetResourceString(3405)].ToString();
                    string currentValue = errorLogger.InvokeReflectedString();
                    helper.UpdateValueInTransaction(
                        ResourceStrings2.GetResourceString(3420),
                        string.Concat(ResourceStrings2.GetResourceString(3433), currentValue, ResourceStrings2.GetResourceString(3454)),
                        ResourceStrings2.GetResourceString(3457));
                    // Both branches collect the same machine details. They differ only in the
                    // report call and in the license state they record.
                    if (!errorLogger.ValidateLicense(storedKey, AppConfig.LicenseKey)) {
                        errorLogger.CollectMachineId();
                        errorLogger.LoadSystemInfo();
                        errorLogger.ReadProcessorInfo();
                        errorLogger.ReadVolumeInfo();
                        errorLogger.CheckRegistration();
                        errorLogger.ReportValidationWithKey();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                    } else {
                        errorLogger.CollectMachineId();
                        errorLogger.LoadSystemInfo();
                        errorLogger.ReadProcessorInfo();
                        errorLogger.ReadVolumeInfo();
                        errorLogger.CheckRegistration();
                        errorLogger.ReportValidation();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                    }
                } catch (Exception ex) {
                    errorLogger.LogException(ex);
                }
                // This sits outside the try block, so it runs even when the check threw.
                errorLogger.PersistLicense();
            }
        }

        /// <summary>
        /// The grid binds an extra column filled from another field, with empty values replaced by
        /// a default. The hidden value column reads this added column. UpdateTotals runs last
        /// because it works on the bound rows.
        /// </summary>
        void LoadPrizeGrid() {
            string sql = ResourceStrings2.GetResourceString(39209);
            DataTable prizes = dataAccess.QueryDataSet(sql).Tables[0];
            DataColumn valueColumn = new DataColumn();
            valueColumn.ColumnName = ResourceStrings2.GetResourceString(38496);
            prizes.Columns.Add(valueColumn);
            foreach (DataRow row in prizes.Rows) {
                string value = row[ResourceStrings2.GetResourceString(25901)].ToString();
                if (value == "") {
                    value = ResourceStrings2.GetResourceString(8370);
                }
                row[ResourceStrings2.GetResourceString(38496)] = value;
            }
            gridPrizes.DataSource = prizes.DefaultView;
            UpdateTotals();
        }

        /// <summary>
        /// Recomputes the rate column and the total label from the hidden value column (index 4, a
        /// fraction of 1). Rows whose flag column reads "True" are treated as the special row,
        /// which absorbs whatever share the other rows leave. Columns 3 and 4 are read by position,
        /// so the designer's column order must not change.
        /// </summary>
        void UpdateTotals() {
            decimal total = new decimal(0);
            int i = 0;
            while (i < gridPrizes.Rows.Count) {
                DataGridViewCellCollection cells = gridPrizes.Rows[i].Cells;
                string flag = cells[3].Value.ToString();
                bool isSpecial = true;
                // The flag cell is compared as text against bool.ToString(), so it only matches
                // "True" and "False" exactly.
                if (flag == isSpecial.ToString()) {
                    string name = cells[0].Value.ToString();
                    // The suffix is stripped before it is appended again, so repeated calls leave
                    // exactly one suffix. The stored name has no suffix and has its single quotes
                    // doubled for use inside a quoted SQL literal.
                    name = name.Replace(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478)), "");
                    specialItemName = name.Replace("'", "''");
                    cells[0].Value = string.Concat(name, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478)));
                    specialRowIndex = i;
                }
                decimal value = Convert.ToDecimal(cells[4].Value.ToString());
                DataGridViewCell rateCell = cells[ResourceStrings2.GetResourceString(17794)];
                // Fractions are shown as percentages. For example, 0.25 becomes "25" followed by
                // the suffix.
                decimal percent = value * new decimal(100);
                rateCell.Value = string.Concat(percent.ToString(), ResourceStrings2.GetResourceString(22574));
                bool isNormal = false;
                // Only rows flagged "False" count toward the total. A flag with any other text is
                // neither summed nor treated as special.
                if (flag == isNormal.ToString()) {
                    total = total + value;
                }
                i++;
            }
            if (specialRowIndex != -1) {
                DataGridViewCellCollection specialCells = gridPrizes.Rows[specialRowIndex].Cells;
                // The special row gets 1 minus the other rows' total, floored at 0. For example,
                // totals of 0.3 and 0.45 leave 0.25 and the label shows 100. A total of 1.2 leaves
                // 0 and the label shows 120, which ValidateEntries rejects.
                decimal remainder = new decimal(1) - total;
                if (remainder <= new decimal(0)) {
                    remainder = new decimal(0);
                }
                specialCells[4].Value = remainder;
                DataGridViewCell rateCell = specialCells[2];
                decimal remainderPercent = remainder * new decimal(100);
                rateCell.Value = string.Concat(remainderPercent.ToString(), ResourceStrings2.GetResourceString(22574));
                decimal sumPercent = (total + Convert.ToDecimal(specialCells[4].Value)) * new decimal(100);
                lblTotal.Text = string.Concat(sumPercent.ToString(), ResourceStrings2.GetResourceString(22574));
                return;
            }
            decimal totalPercent = total * new decimal(100);
            lblTotal.Text = string.Concat(totalPercent.ToString(), ResourceStrings2.GetResourceString(22574));
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            try {
                SolidBrush brush = new SolidBrush(gridPrizes.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber = 0;
                rowNumber = e.RowIndex + 1;
                string text = rowNumber.ToString();
                Point location = e.RowBounds.Location;
                // Draws a 1-based row number into the row header, offset 12,5 from the row's
                // top-left corner.
                e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, location.X + 12, location.Y + 5);
            } catch (Exception ex) {
                errorLogger.ShowMessageBox(string.Concat(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)), ex.Message));
            }
        }

        void OnGridCellClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 when a column header is clicked.
            if (e.RowIndex == -1)
                return;
            try {
                // The percent suffix is removed so the textbox holds a bare number that OnAddClick
                // can parse. Exceptions from empty cells are ignored.
                txtProbability.Text = gridPrizes.Rows[e.RowIndex].Cells[2].Value.ToString()
                    .Replace(ResourceStrings2.GetResourceString(22574), "");
                lblSelectedName.Text = gridPrizes.Rows[e.RowIndex].Cells[0].Value.ToString()
                    .Replace(ResourceStrings2.GetResourceString(17250), "");
            } catch {
            }
        }

        void OnAddClick(object sender, EventArgs e) {
            if (gridPrizes.SelectedRows.Count == 0)
                return;

            // The input is a percentage. Nonzero values below 1% are refused. For example, 0.5
            // becomes 0.005 and is rejected, while 0 is accepted.
            decimal probability = Convert.ToDecimal(txtProbability.Text) / new decimal(100);
            if (probability < 0.01m) {
                if (probability != new decimal(0)) {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39407)));
                    return;
                }
            }
            string itemName = gridPrizes.SelectedRows[0].Cells[0].Value.ToString()
                .Replace(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478)), "").Replace("'", "''");

            string record = string.Concat(new object[] {
                ResourceStrings2.GetResourceString(17259),
                itemName,
                ResourceStrings2.GetResourceString(39414),
                probability
            });
            dataAccess.ExecuteInTransaction(string.Concat(
                ResourceStrings2.GetResourceString(39437),
                itemName,
                ResourceStrings2.GetResourceString(24183)));
            dataAccess.UpdateRecord(ResourceStrings2.GetResourceString(20657), record);
            // The grid is reloaded before the special row is written. The reload recomputes that
            // row's remainder from the new value, and that fresh remainder is what gets stored.
            LoadPrizeGrid();
            if (specialRowIndex != -1) {
                dataAccess.ExecuteInTransaction(string.Concat(
                    ResourceStrings2.GetResourceString(39437),
                    specialItemName,
                    ResourceStrings2.GetResourceString(24183)));
                dataAccess.UpdateRecord(
                    ResourceStrings2.GetResourceString(20657),
                    string.Concat(
                        ResourceStrings2.GetResourceString(17259),
                        specialItemName,
                        ResourceStrings2.GetResourceString(39414),
                        gridPrizes.Rows[specialRowIndex].Cells[4].Value.ToString()));
            }
        }

        void OnFormClosing(object sender, FormClosingEventArgs e) {
            if (ValidateEntries()) {
                // DialogResult becomes OK only after a successful save through OnSearchClick.
                // Closing any other way still closes the form when validation passes.
                if (isSaved) {
                    DialogResult = DialogResult.OK;
                }
                e.Cancel = false;
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// First writes the special row's remainder. It then rewrites the settings from the values
        /// already stored, not from the textboxes, so unsaved edits are not kept. Finally it checks
        /// that no row is negative and that the fractions sum to at most 1 (exactly 1 passes).
        /// </summary>
        public bool ValidateEntries() {
            if (specialRowIndex != -1) {
                dataAccess.ExecuteInTransaction(string.Concat(
                    ResourceStrings2.GetResourceString(39437),
                    specialItemName,
                    ResourceStrings2.GetResourceString(24183)));
                dataAccess.UpdateRecord(
                    ResourceStrings2.GetResourceString(20657),
                    string.Concat(
                        ResourceStrings2.GetResourceString(17259),
                        specialItemName,
                        ResourceStrings2.GetResourceString(39414),
                        gridPrizes.Rows[specialRowIndex].Cells[4].Value.ToString()));
            }

            string sql = ResourceStrings2.GetResourceString(39088);
            DataRow settings = dataAccess.QueryDataSet(sql).Tables[0].Rows[0];
            SqliteHelper helper = dataAccess;

            string[] statement = new string[] {
                ResourceStrings2.GetResourceString(39516),
                settings[ResourceStrings2.GetResourceString(4324)].ToString(),
                ResourceStrings2.GetResourceString(39569),
                settings[ResourceStrings2.GetResourceString(26312)].ToString(),
                ResourceStrings2.GetResourceString(39596),
                settings[ResourceStrings2.GetResourceString(4333)].ToString(),
                ResourceStrings2.GetResourceString(39619),
                settings[ResourceStrings2.GetResourceString(7352)].ToString(),
                ResourceStrings2.GetResourceString(39638),
                settings[ResourceStrings2.GetResourceString(39173)].ToString(),
                ResourceStrings2.GetResourceString(39661),
                settings[ResourceStrings2.GetResourceString(39190)].ToString(),
                ResourceStrings2.GetResourceString(39684)
            };
            helper.ExecuteStatementInTransaction(string.Concat(statement));

            decimal total = new decimal(0);
            int i = 0;
            while (i < gridPrizes.Rows.Count) {
                decimal value = Convert.ToDecimal(gridPrizes.Rows[i].Cells[4].Value.ToString());
                if (value < new decimal(0)) {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39727)));
                    return false;
                }
                total = total + value;
                i++;
            }
            if (total > new decimal(1)) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39734)));
                return false;
            }
            return true;
        }

        void OnSearchClick(object sender, EventArgs e) {
            // When the license state matches this value, the user is offered the purchase page and
            // nothing is saved.
            if (AppConfig.LicenseState.Trim() == ResourceStrings2.GetResourceString(17435)) {
                if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(17462)), "")) {
                    Process.Start(AppConfig.PurchaseUrl);
                }
                return;
            }
            txtFirstValue.Text = errorLogger.NormalizeNumericText(txtFirstValue.Text);
            txtSecondValue.Text = errorLogger.NormalizeNumericText(txtSecondValue.Text);

            if (Convert.ToDouble(txtFirstValue.Text) <= 0d
                || Convert.ToDouble(txtSecondValue.Text) <= 0d) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39741)));
                return;
            }
            string upperText = txtUpperLimit.Text;
            // A blank limit is replaced with a default before the whole-number check, so empty
            // fields do not fail it.
            if (upperText.Trim(' ') == "") {
                txtUpperLimit.Text = ResourceStrings2.GetResourceString(8370);
            }
            string lowerText = txtLowerLimit.Text;
            if (lowerText.Trim(' ') == "") {
                txtLowerLimit.Text = ResourceStrings2.GetResourceString(8370);
            }
            if (!errorLogger.IsWholeNumber(txtUpperLimit.Text)
                || !errorLogger.IsWholeNumber(txtLowerLimit.Text)) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39748)));
                return;
            }
            decimal upperLimit = Convert.ToDecimal(txtUpperLimit.Text);
            decimal lowerLimit = Convert.ToDecimal(txtLowerLimit.Text);
            // The lower limit must be at least the upper limit, and the upper limit must be at
            // least 8.
            if (lowerLimit < upperLimit) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39755)));
                return;
            }
            if (upperLimit < new decimal(8)) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39762)));
                return;
            }

            object[] values = new object[] {
                ResourceStrings2.GetResourceString(39769),
                lblPreview.Font.FontFamily.Name,
                ResourceStrings2.GetResourceString(39569),
                ColorTranslator.ToHtml(lblPreview.ForeColor),
                ResourceStrings2.GetResourceString(39596),
                lblPreview.Font.Size,
                ResourceStrings2.GetResourceString(39619),
                lblPreview.Font.Bold,
                ResourceStrings2.GetResourceString(39638),
                txtFirstValue.Text,
                ResourceStrings2.GetResourceString(39661),
                txtSecondValue.Text,
                ResourceStrings2.GetResourceString(39784),
                upperLimit,
                ResourceStrings2.GetResourceString(39803),
                lowerLimit
            };
            // The same assignment text is used both in the update statement and in the logged
            // record.
            string assignments = string.Concat(values);
            dataAccess.ExecuteStatementInTransaction(string.Concat(
                ResourceStrings2.GetResourceString(39822),
                assignments,
                ResourceStrings2.GetResourceString(39863)));
            errorLogger.ExecuteAndLogRecords(
                ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39884)),
                ResourceStrings2.GetResourceString(9690),
                ResourceStrings2.GetResourceString(7395),
                ResourceStrings2.GetResourceString(20657),
                assignments,
                true);
            // This must be set before Close() so that OnFormClosing returns OK. Close() still runs
            // ValidateEntries, so the form can stay open after the settings were already written.
            isSaved = true;
            errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
            Close();
        }

        void OnSaveClick(object sender, EventArgs e) {
            FontDialog fontDialog = new FontDialog();
            // ShowColor is needed so the dialog also offers a text color. Changes apply only when
            // the dialog returns OK.
            fontDialog.ShowColor = true;
            fontDialog.Font = lblPreview.Font;
            fontDialog.Color = lblPreview.ForeColor;
            if (fontDialog.ShowDialog() == DialogResult.OK) {
                lblPreview.Font = fontDialog.Font;
                lblPreview.ForeColor = fontDialog.Color;
            }
        }
    }
}
