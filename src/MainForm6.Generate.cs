/*
 * Handles a click by checking the form's inputs, building one SQL statement from resource-string
 * fragments and control values, and passing it to SqliteHelper.UpdateRecord, then logging it,
 * showing a message and closing the form with DialogResult.OK. The checks run in a fixed order,
 * and a failed check shows a message, usually flashes and focuses the control, and returns before
 * any database call. Which statement is built depends on which of allDayRadio, radioOption2 and
 * radioOption3 is checked. The radioOption3 path also runs a count query, an optional confirmation
 * prompt and a transactional statement before it builds its own statement. Control text spliced
 * into SQL goes through EscapeSqlText.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace App {
    public partial class MainForm6 : Form {
        private void OnGenerateClick(object sender, EventArgs e)
        {
            // Both helpers are created fresh on each click, so nothing carries over between clicks
            // except the values held by the form's controls.
            ActivationChecker checker = new ActivationChecker();
            SqliteHelper db = new SqliteHelper();
            // When the two checker results are equal, only the message is shown; no checks,
            // queries or writes happen.
            if (checker.NeedsUpdate() == checker.VerifyLegacyChecksum()) {
                checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16110)));
                return;
            }
            // sql keeps this empty value if none of allDayRadio, radioOption2 or radioOption3 is
            // checked, and it is still passed to UpdateRecord.
            string sql = "";
            // Trim makes text that is only whitespace count as empty; radioOption3 skips this
            // check.
            if (lblFormat.Text.Trim() == "" && radioOption3.Checked == false) {
                checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22101)));
                checker.StartFlashing(lblFormat);
                lblFormat.Focus();
                return;
            }
            // SelectedIndex is -1 when nothing is chosen. comboMode is required only for
            // allDayRadio, because only that branch reads it.
            if (comboMode.SelectedIndex < 0 && allDayRadio.Checked) {
                checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22108)));
                checker.StartFlashing(comboMode);
                comboMode.Focus();
                return;
            }
            // Index 0 is rejected as well as -1, so the first list entry counts as no choice.
            if (startMinuteBox.SelectedIndex <= 0) {
                if (radioOption3.Checked == false) {
                    checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22087)));
                    checker.StartFlashing(startMinuteBox);
                    startMinuteBox.Focus();
                    return;
                }
            }
            // The normalized text is written back to the control before the whole-number check, so
            // both the user and every later step see the normalized value.
            textBoxInput.Text = checker.NormalizeNumericText(textBoxInput.Text);
            if (checker.IsWholeNumber(textBoxInput.Text) == false) {
                if (radioOption3.Checked == false) {
                    checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22115)));
                    checker.StartFlashing(textBoxInput);
                    textBoxInput.Focus();
                    return;
                }
            }
            // radioOption3 does not use this field, so its text is converted only for the other
            // modes; Convert.ToInt32 throws on text that is not a whole number within Int32 range.
            // Only negative values get a message.
            if (radioOption3.Checked == false && Convert.ToInt32(textBoxInput.Text) < 0) {
                if (radioOption3.Checked == false) {
                    checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22122)));
                    checker.StartFlashing(textBoxInput);
                    textBoxInput.Focus();
                    return;
                }
            }
            // Empty text is replaced with a resource default, because Convert.ToInt32 below throws
            // on an empty string.
            if (lblFormat.Text == "") {
                lblFormat.Text = ResourceStrings2.GetResourceString(8370);
            }
            // The conversion runs in every mode because it is evaluated before the radioOption3
            // test. The negative-value message, however, applies only outside radioOption3.
            if (Convert.ToInt32(lblFormat.Text) < 0 && radioOption3.Checked == false) {
                checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22129)));
                checker.StartFlashing(lblFormat);
                lblFormat.Focus();
                return;
            }
            // lblCount gets the same default, but it is checked and used in SQL only on the
            // radioOption3 path.
            if (lblCount.Text == "") {
                lblCount.Text = ResourceStrings2.GetResourceString(8370);
            }
            if (radioOption3.Checked) {
                if (Convert.ToInt32(lblCount.Text) < 0) {
                    checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22136)));
                    checker.StartFlashing(lblCount);
                    lblCount.Focus();
                    return;
                }
            }
            // This lookup is keyed on startMinuteBox text and runs in every mode. The allDayRadio
            // and radioOption2 branches read a column from its first row, so they need the query
            // to return at least one row.
            string query = string.Concat(ResourceStrings2.GetResourceString(22143), EscapeSqlText(startMinuteBox.Text), ResourceStrings2.GetResourceString(3454));
            DataSet dataSet = db.QueryDataSet(query);
            string startTime = "";
            string endTime = "";
            // Each of these two strings is built from a date value formatted with a resource
            // format string plus two escaped box texts. They are used only in the radioOption2
            // statement.
            if (radioOption2.Checked) {
                string[] startParts = new string[6];
                startParts[0] = lblSource.Value.ToString(ResourceStrings2.GetResourceString(1116));
                startParts[1] = ResourceStrings2.GetResourceString(1509);
                startParts[2] = EscapeSqlText(startHourBox.Text);
                startParts[3] = ResourceStrings2.GetResourceString(7092);
                startParts[4] = EscapeSqlText(dayBox.Text);
                startParts[5] = ResourceStrings2.GetResourceString(22228);
                startTime = string.Concat(startParts);
                string[] endParts = new string[6];
                endParts[0] = lblOwner.Value.ToString(ResourceStrings2.GetResourceString(1116));
                endParts[1] = ResourceStrings2.GetResourceString(1509);
                endParts[2] = EscapeSqlText(endHourBox.Text);
                endParts[3] = ResourceStrings2.GetResourceString(7092);
                endParts[4] = EscapeSqlText(monthBox.Text);
                endParts[5] = ResourceStrings2.GetResourceString(22228);
                endTime = string.Concat(endParts);
            }
            if (allDayRadio.Checked) {
                string modeText = "";
                // modeText comes from a 2×2 choice of yearBox (none or 0, versus 1) against
                // comboMode (0 versus 1). For example, yearBox at -1 with comboMode at 1 selects
                // resource 15605. Any other index, such as yearBox 2, leaves modeText empty.
                if (yearBox.SelectedIndex <= 0 && comboMode.SelectedIndex == 0) {
                    modeText = ResourceStrings2.GetResourceString(15558);
                }
                if (yearBox.SelectedIndex <= 0) {
                    if (comboMode.SelectedIndex == 1) {
                        modeText = ResourceStrings2.GetResourceString(15605);
                    }
                }
                if (yearBox.SelectedIndex == 1) {
                    if (comboMode.SelectedIndex == 0) {
                        modeText = ResourceStrings2.GetResourceString(15581);
                    }
                }
                if (yearBox.SelectedIndex == 1 && comboMode.SelectedIndex == 1) {
                    modeText = ResourceStrings2.GetResourceString(15626);
                }
                // Resource fragments and values alternate: name, mode text, start minute, the
                // looked-up column value, textBoxInput and lblFormat.
                string[] parts = new string[12];
                parts[0] = ResourceStrings2.GetResourceString(16251);
                parts[1] = EscapeSqlText(lblName.Text);
                parts[2] = ResourceStrings2.GetResourceString(16262);
                parts[3] = modeText;
                parts[4] = ResourceStrings2.GetResourceString(16279);
                parts[5] = EscapeSqlText(startMinuteBox.Text);
                parts[6] = ResourceStrings2.GetResourceString(22235);
                parts[7] = dataSet.Tables[0].Rows[0][ResourceStrings2.GetResourceString(3691)].ToString();
                parts[8] = ResourceStrings2.GetResourceString(22256);
                parts[9] = EscapeSqlText(textBoxInput.Text);
                parts[10] = ResourceStrings2.GetResourceString(22271);
                parts[11] = EscapeSqlText(lblFormat.Text);
                sql = string.Concat(parts);
            }
            // This statement has the same tail as the allDayRadio one but replaces the name and
            // mode with a path-read resource and the two time strings.
            if (radioOption2.Checked) {
                string[] parts = new string[14];
                parts[0] = ResourceStrings2.GetResourceString(22284);
                parts[1] = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8963));
                parts[2] = ResourceStrings2.GetResourceString(22299);
                parts[3] = startTime;
                parts[4] = ResourceStrings2.GetResourceString(16351);
                parts[5] = endTime;
                parts[6] = ResourceStrings2.GetResourceString(16279);
                parts[7] = EscapeSqlText(startMinuteBox.Text);
                parts[8] = ResourceStrings2.GetResourceString(22235);
                parts[9] = dataSet.Tables[0].Rows[0][ResourceStrings2.GetResourceString(3691)].ToString();
                parts[10] = ResourceStrings2.GetResourceString(22256);
                parts[11] = EscapeSqlText(textBoxInput.Text);
                parts[12] = ResourceStrings2.GetResourceString(22271);
                parts[13] = EscapeSqlText(lblFormat.Text);
                sql = string.Concat(parts);
            }
            // This path overwrites any sql built above and keys everything on reminderBox instead
            // of startMinuteBox.
            if (radioOption3.Checked) {
                // This check reuses the startMinuteBox message but only focuses the box and does
                // not flash it.
                if (reminderBox.SelectedIndex <= 0) {
                    checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22087)));
                    reminderBox.Focus();
                    return;
                }
                sql = string.Concat(ResourceStrings2.GetResourceString(22312), EscapeSqlText(reminderBox.Text), ResourceStrings2.GetResourceString(3454));
                DataTable countTable = db.QueryDataSet(sql).Tables[0];
                // If the first cell of the count result differs from the resource default text,
                // the user must confirm. Declining returns before anything is written.
                if (countTable.Rows[0][0].ToString() != ResourceStrings2.GetResourceString(8370)) {
                    if (!checker.PromptSave(string.Concat(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22399)), reminderBox.Text))) {
                        return;
                    }
                }
                // This transactional statement runs after confirmation and before the main write.
                // The lookup is then repeated for reminderBox, replacing the earlier dataSet.
                db.ExecuteStatementInTransaction(string.Concat(ResourceStrings2.GetResourceString(22406), EscapeSqlText(reminderBox.Text), ResourceStrings2.GetResourceString(3454)));
                query = string.Concat(ResourceStrings2.GetResourceString(22143), EscapeSqlText(reminderBox.Text), ResourceStrings2.GetResourceString(3454));
                dataSet = db.QueryDataSet(query);
                string periodStart = "";
                string periodEnd = "";
                // These two strings are built the same way as startTime and endTime, but from
                // lblPages and lblUser and four other boxes.
                string[] startParts = new string[6];
                startParts[0] = lblPages.Value.ToString(ResourceStrings2.GetResourceString(1116));
                startParts[1] = ResourceStrings2.GetResourceString(1509);
                startParts[2] = EscapeSqlText(endYearBox.Text);
                startParts[3] = ResourceStrings2.GetResourceString(7092);
                startParts[4] = EscapeSqlText(snoozeBox.Text);
                startParts[5] = ResourceStrings2.GetResourceString(22228);
                periodStart = string.Concat(startParts);
                string[] endParts = new string[6];
                endParts[0] = lblUser.Value.ToString(ResourceStrings2.GetResourceString(1116));
                endParts[1] = ResourceStrings2.GetResourceString(1509);
                endParts[2] = EscapeSqlText(durationBox.Text);
                endParts[3] = ResourceStrings2.GetResourceString(7092);
                endParts[4] = EscapeSqlText(timeSlotBox.Text);
                endParts[5] = ResourceStrings2.GetResourceString(22228);
                periodEnd = string.Concat(endParts);
                // Unlike the other two statements, this one uses lblCount instead of textBoxInput
                // and lblFormat, and it places the period strings after the looked-up value.
                string[] parts = new string[11];
                parts[0] = ResourceStrings2.GetResourceString(22475);
                parts[1] = EscapeSqlText(reminderBox.Text);
                parts[2] = ResourceStrings2.GetResourceString(22235);
                parts[3] = dataSet.Tables[0].Rows[0][ResourceStrings2.GetResourceString(3691)].ToString();
                parts[4] = ResourceStrings2.GetResourceString(22256);
                parts[5] = EscapeSqlText(lblCount.Text);
                parts[6] = ResourceStrings2.GetResourceString(16340);
                parts[7] = periodStart;
                parts[8] = ResourceStrings2.GetResourceString(16351);
                parts[9] = periodEnd;
                parts[10] = ResourceStrings2.GetResourceString(3454);
                sql = string.Concat(parts);
            }
            // Every mode ends in this single write, followed by a log entry that records the same
            // SQL text.
            db.UpdateRecord(ResourceStrings2.GetResourceString(16006), sql);
            checker.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22536)), sql);
            checker.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
            // DialogResult is set before Close so that a caller showing this form as a dialog
            // receives OK. Every early return leaves the form open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside a quoted SQL literal; for example,
        /// it's becomes it''s. Null is returned as null, which string.Concat treats as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
