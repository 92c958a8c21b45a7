using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace App {
    public partial class MainWindow2 : Window, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Requires at least one row in Records. If the query's first cell does not match the
        /// expected value, the method returns before any update. lastInput is still cleared either
        /// way.
        /// </summary>
        void ProcessSubmission(string period) {
            lastInput = "";
            DataRow record = Records.Rows[0];
            // Text values pass through EscapeSqlLiteral, while recordId is concatenated as it is.
            string query = ResourceStrings2.GetResourceString(28408) + this.recordId +
             ResourceStrings2.GetResourceString(28497) + EscapeSqlLiteral(period) +
             ResourceStrings2.GetResourceString(27143) + EscapeSqlLiteral(record[ResourceStrings2.GetResourceString(7432)].ToString()) +
             ResourceStrings2.GetResourceString(28518) + EscapeSqlLiteral(this.currentUser) +
             ResourceStrings2.GetResourceString(28547) + EscapeSqlLiteral(record[ResourceStrings2.GetResourceString(7451)].ToString()) +
             ResourceStrings2.GetResourceString(3454);
            DataTable result = dataLoader.QueryDataSet(query).Tables[0];
            if (result.Rows[0][0].ToString() != ResourceStrings2.GetResourceString(8370)) {
                return;
            }
            Dictionary<string, object> values = new Dictionary<string, object>();
            values[ResourceStrings2.GetResourceString(7395)] = record[ResourceStrings2.GetResourceString(7432)].ToString();
            values[ResourceStrings2.GetResourceString(28576)] = this.currentUser;
            values[ResourceStrings2.GetResourceString(28589)] = record[ResourceStrings2.GetResourceString(7451)].ToString();
            values[ResourceStrings2.GetResourceString(28602)] = period;
            values[ResourceStrings2.GetResourceString(21466)] = this.recordId;
            dataLoader.UpdateRecord(ResourceStrings2.GetResourceString(21449), values);
            // Decrementing after RemoveAt revisits the row that shifted into slot i. Rows with a
            // count of 0 or below are removed before the name test, so they are never adjusted.
            for (int i = 0; i < sourceTable.Rows.Count; i++) {
                if (Convert.ToInt32(sourceTable.Rows[i][ResourceStrings2.GetResourceString(23305)]) <= 0) {
                    sourceTable.Rows.RemoveAt(i);
                    i--;
                } else if (sourceTable.Rows[i][ResourceStrings2.GetResourceString(23322)].ToString() == record[ResourceStrings2.GetResourceString(3691)].ToString()) {
                    // One unit moves from the second column to the first, so their sum stays
                    // unchanged.
                    sourceTable.Rows[i][ResourceStrings2.GetResourceString(23290)] = Convert.ToInt32(sourceTable.Rows[i][ResourceStrings2.GetResourceString(23290)]) + 1;
                    sourceTable.Rows[i][ResourceStrings2.GetResourceString(23305)] = Convert.ToInt32(sourceTable.Rows[i][ResourceStrings2.GetResourceString(23305)]) - 1;
                }
            }
            int j = 0;
            // The same adjustment is made here, but no rows are removed, so counts can fall to 0
            // or below.
            while (j < targetTable.Rows.Count) {
                if (targetTable.Rows[j][ResourceStrings2.GetResourceString(23322)].ToString() == record[ResourceStrings2.GetResourceString(3691)].ToString()) {
                    targetTable.Rows[j][ResourceStrings2.GetResourceString(23290)] = (Convert.ToInt32(targetTable.Rows[j][ResourceStrings2.GetResourceString(23290)]) + 1);
                    targetTable.Rows[j][ResourceStrings2.GetResourceString(23305)] = (Convert.ToInt32(targetTable.Rows[j][ResourceStrings2.GetResourceString(23305)]) - 1);
                }
                j++;
            }
            // hasDetailRows is not reset, so it carries into the next submission.
            if (this.hasHeaderRow && this.hasDetailRows && this.hasTotalRow) {
                dataLoader.ExecuteInTransaction(string.Format(ResourceStrings2.GetResourceString(28609), this.pendingCount));
                this.pendingCount = 0;
                this.hasHeaderRow = false;
                this.hasTotalRow = false;
            }
            if (this.isEnabled) {
                if (!this.canSend || !Convert.ToBoolean(Records.Rows[0][ResourceStrings2.GetResourceString(15465)])) {
                    this.TrySendNotification(Records.Rows[0][ResourceStrings2.GetResourceString(7432)].ToString(), Records.Rows[0][ResourceStrings2.GetResourceString(7451)].ToString(), period, this.currentUser);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes, so "it's" becomes "it''s". A null value stays null, which string
        /// concatenation treats as empty.
        /// </summary>
        private static string EscapeSqlLiteral(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Any exception from building or printing is shown in a message box and never reaches the
        /// caller.
        /// </summary>
        private void TrySendNotification(string author, string department, string reference, string subtitle) {
            try {
                ReportPrintForm printForm = new ReportPrintForm();
                printForm.Subtitle = subtitle;
                printForm.Author = author;
                printForm.Department = department;
                printForm.Reference = reference;
                printForm.OnPrintClick(null, null);
            } catch {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(28662)));
            }
        }
    }
}
