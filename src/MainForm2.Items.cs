namespace App
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class MainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sums the 14600 column over every row and passes only when the total is exactly 1. Empty
        /// column 1 cells get a fill-in text as a side effect. Unparseable values count as 0: for
        /// example, 0.5, 0.5 and "x" total 1 and pass.
        /// </summary>
        private bool ValidateItems()
        {
            decimal total = 0.00M;
            for (int rowIndex = 0; rowIndex < dataGridView.Rows.Count; rowIndex++)
            {
                if (Convert.ToString(dataGridView.Rows[rowIndex].Cells[1].Value) == "")
                {
                    dataGridView.Rows[rowIndex].Cells[1].Value = ResourceStrings2.GetResourceString(8370);
                }
                decimal value = 0.00M;
                try
                {
                    value = Convert.ToDecimal(dataGridView.Rows[rowIndex].Cells[ResourceStrings2.GetResourceString(14600)].Value);
                }
                catch
                {
                    value = 0.00M;
                }
                total = total + value;
            }
            // The total goes to sixthLabel before the check runs. OnItemsGridRowSelected parses it
            // back from there.
            sixthLabel.Text = total.ToString();
            // This is an exact decimal compare with no tolerance, so 0.999 and 1.001 both fail.
            if (total != 1M)
            {
                return false;
            }
            return true;
        }

        private void OnSaveClick(object sender, System.EventArgs e)
        {
            if (!ValidateItems())
            {
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15992)));
                return;
            }
            this.Close();
        }

        private void OnItemsGridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                if (amountConverter.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15999)), ""))
                {
                    string tableName = ResourceStrings2.GetResourceString(16006);
                    if (Convert.ToString(detailGrid.Rows[e.RowIndex].Cells[ResourceStrings2.GetResourceString(14659)].Value) == ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15862)))
                    {
                        tableName = ResourceStrings2.GetResourceString(16006);
                    }
                    else
                    {
                        tableName = ResourceStrings2.GetResourceString(16015);
                    }
                    string deletedData = "";
                    // Doubling quotes stops a ' in the key cell from ending the SQL literal early.
                    // The delete below builds its key the same way.
                    string query = string.Concat(ResourceStrings2.GetResourceString(14322), tableName, ResourceStrings2.GetResourceString(16036), Convert.ToString(detailGrid.Rows[e.RowIndex].Cells[0].Value).Replace("'", "''"));
                    System.Data.DataSet dataSet = database.QueryDataSet(query);
                    // The row is read before the delete so its column and value pairs can be
                    // logged. When no row matches, the log detail stays empty but the delete still
                    // runs.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        System.Data.DataRow row = dataSet.Tables[0].Rows[0];
                        int column = 0;
                        while (column < dataSet.Tables[0].Columns.Count)
                        {
                            string previous = deletedData;
                            string[] parts = new string[5];
                            parts[0] = previous;
                            parts[1] = dataSet.Tables[0].Columns[column].ColumnName;
                            parts[2] = ResourceStrings2.GetResourceString(7092);
                            parts[3] = Convert.ToString(row[column]);
                            parts[4] = ResourceStrings2.GetResourceString(14301);
                            deletedData = string.Concat(parts);
                            column++;
                        }
                    }
                    // Uses the same tableName and key as the read above, so the logged row is the
                    // deleted row.
                    query = string.Concat(ResourceStrings2.GetResourceString(16057), tableName, ResourceStrings2.GetResourceString(16036), Convert.ToString(detailGrid.Rows[e.RowIndex].Cells[0].Value).Replace("'", "''"));
                    database.ExecuteStatementInTransaction(query);
                    amountConverter.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16082)), deletedData);
                    amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16089)));
                    ExportData();
                }
            }
        }

        private void OnOpenSettingsClick(object sender, System.EventArgs e)
        {
            MainForm6 hostForm = new MainForm6();
            MainWindow7 window = new MainWindow7();
            window.HostForm = hostForm;
            // ExportData runs only when MainWindow7 closes with OK.
            if (window.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportData();
            }
        }

        private void OnItemsGridRowSelected(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dataGridView.ClearSelection();
                dataGridView.Rows[e.RowIndex].Selected = true;
                customerBox.Text = Convert.ToString(dataGridView.Rows[e.RowIndex].Cells[0].Value);
                inputBox.Text = Convert.ToString(dataGridView.Rows[e.RowIndex].Cells[ResourceStrings2.GetResourceString(14600)].Value);
                decimal amount;
                if (!decimal.TryParse(inputBox.Text, out amount))
                {
                    amount = 0M;
                }
                // Shows the value that would bring the total to exactly 1. With a total of 1.2 and
                // this row at 0.5, it shows 0.3. With a total of 0.7 and this row at 0.2, it shows
                // 0.5. Both branches reduce to amount + (1 - total).
                decimal suggested = 0M;
                // Relies on sixthLabel holding the total written by ValidateItems. Label text that
                // is not a decimal throws here.
                if (Convert.ToDecimal(sixthLabel.Text) > 1M)
                {
                    suggested = amount - (Convert.ToDecimal(sixthLabel.Text) - 1M);
                }
                else
                {
                    suggested = amount + (1M - Convert.ToDecimal(sixthLabel.Text));
                }
                if (Convert.ToDecimal(sixthLabel.Text) == 1M)
                {
                    messageLabel.Text = "";
                    return;
                }
                messageLabel.Text = string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16096)), suggested);
            }
        }

        private void OnPrintClick(object sender, System.EventArgs e)
        {
            if (!amountConverter.IsWholeNumber(inputBox.Text))
            {
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16103)));
                return;
            }
            if (amountConverter.NeedsUpdate() == amountConverter.VerifyLegacyChecksum())
            {
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16110)));
                return;
            }
            string query;
            System.Data.DataSet dataSet;
            System.Data.DataRow row;
            string storedKey, reflectedValue;
            try
            {
                query = ResourceStrings2.GetResourceString(3364);
                dataSet = database.QueryDataSet(query);
                row = dataSet.Tables[0].Rows[0];
                storedKey = Convert.ToString(row[ResourceStrings2.GetResourceString(3405)]);
                reflectedValue = amountConverter.InvokeReflectedString();
                database.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), string.Concat(ResourceStrings2.GetResourceString(3433), reflectedValue, ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(3457));
                if (!amountConverter.ValidateLicense(storedKey, AppConfig.LicenseKey))
                {
                    amountConverter.GetMachineCode();
                    amountConverter.GetHardwareId();
                    amountConverter.GetVolumeSerial();
                    amountConverter.GetMacAddress();
                    amountConverter.RefreshMachineInfo();
                    amountConverter.ReportValidationWithKey();
                    AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                }
                else
                {
                    amountConverter.GetMachineCode();
                    amountConverter.GetHardwareId();
                    amountConverter.GetVolumeSerial();
                    amountConverter.GetMacAddress();
                    amountConverter.RefreshMachineInfo();
                    amountConverter.ReportValidation();
                    AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                }
            }
            catch (System.Exception ex)
            {
                amountConverter.LogException(ex);
            }
            amountConverter.PersistLicense();
            SqliteHelper helper = database;
            string tableName = ResourceStrings2.GetResourceString(7395);
            string[] setParts = new string[5];
            setParts[0] = ResourceStrings2.GetResourceString(16117);
            setParts[1] = amountConverter.EncryptText(inputBox.Text.Trim());
            setParts[2] = ResourceStrings2.GetResourceString(16136);
            // Convert.ToDecimal relies on the check at the top having accepted the text. The
            // encrypted text and the formatted value are stored side by side.
            setParts[3] = amountConverter.FormatDecimalPlaces(Convert.ToDecimal(inputBox.Text.Trim()));
            setParts[4] = ResourceStrings2.GetResourceString(3454);
            // Before the customer name is used as the row key, the 15478 marker text is removed
            // and quotes are doubled.
            helper.UpdateValueInTransaction(tableName, string.Concat(setParts), string.Concat(ResourceStrings2.GetResourceString(16159), customerBox.Text.Replace(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478)), "").Replace("'", "''"), ResourceStrings2.GetResourceString(3454)));
            amountConverter.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16196)), string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16196)), customerBox.Text, inputBox.Text));
            // Order matters. ValidateRows rewrites the remainder row in the reloaded grid, and
            // ValidateItems then re-sums it into sixthLabel.
            LoadGridData();
            ValidateRows();
            ValidateItems();
        }
    }
}
