/*
 * Before a step is submitted, checks that figures read from the database agree for the window's
 * current state, and sets which panels show for that state. ValidateStep branches on currentState.
 * Each branch runs a command through dataLoader.ExecuteInTransaction, queries, and compares an
 * expected figure against a computed one. On a mismatch it lets errorLogger.PromptSave decide
 * whether to open an editor form inside a MainWindow7 dialog, then closes this window and returns
 * false. UpdateView reads the shared fields currentMode, currentState, isEditing, hasFile and
 * activeCursorName, collapses the state panels, then shows the ones matching the state.
 */
using System;
using System.Data;
using System.Windows;

namespace App
{
    public partial class MainWindow2 : Window
    {
        #region 提交前对数据完整性验证
        /// <summary>
        /// 提交前对数据完整性验证
        /// </summary>
        /// <returns></returns>
        private bool ValidateStep()
        {
            // Only these four states are checked; any other value of currentState skips validation
            // and reaches the final return true.
            if (currentState == ViewState.Loading)
            {
                // The command is executed before the queries in this branch, so any rows it
                // changes are already in place when they are read.
                dataLoader.ExecuteInTransaction(ResourceStrings2.GetResourceString(25098));
                int drawSum = 0;
                int grantSum = 0;
                string sql = ResourceStrings2.GetResourceString(25219);
                DataSet ds = dataLoader.QueryDataSet(sql);
                // Only the first row of the first table is used; a result with no rows makes
                // Rows[0] throw.
                DataRow checkNumDr = ds.Tables[0].Rows[0];
                // The expected total is the product of two columns of that row. A value whose text
                // is empty, which includes DBNull, counts as 0. For example, 3 and 4 give 12, but
                // 3 and a blank give 0.
                drawSum = Convert.ToInt32(checkNumDr[ResourceStrings2.GetResourceString(16805)].ToString() == "" ? 0 : checkNumDr[ResourceStrings2.GetResourceString(16805)]) * Convert.ToInt32(checkNumDr[ResourceStrings2.GetResourceString(16828)].ToString() == "" ? 0 : checkNumDr[ResourceStrings2.GetResourceString(16828)]);

                sql = ResourceStrings2.GetResourceString(25334);
                ds = dataLoader.QueryDataSet(sql);
                // Adds one column over every returned row, with DBNull adding 0; with no rows the
                // sum stays 0.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    checkNumDr = ds.Tables[0].Rows[i];
                    grantSum += Convert.ToInt32(checkNumDr[ResourceStrings2.GetResourceString(17200)] == DBNull.Value ? 0 : checkNumDr[ResourceStrings2.GetResourceString(17200)]);
                }
                // For example, an expected 12 against rows summing to 10 fails. The prompt text is
                // three resource fragments with the two numbers placed between them.
                if (drawSum != grantSum)
                {
                    if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8853)) + drawSum + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8858)) + grantSum + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8863))))
                    {
                        RecordEditorForm nmf = new RecordEditorForm();
                        // The editor opens on an existing record and read-only, while the Ready
                        // branch opens it with IsNew set to true.
                        nmf.IsNew = false;
                        nmf.IsReadOnly = true;
                        MainWindow7 nmb = new MainWindow7();
                        nmb.HostForm = nmf;
                        // ShowDialog blocks until the dialog closes, so this window is closed only
                        // after the user leaves the editor.
                        nmb.ShowDialog();
                    }
                    // The window closes and validation fails whether or not the user accepted the
                    // prompt.
                    this.Close();
                    return false;
                }
            }
            else if (currentState == ViewState.Ready)
            {
                dataLoader.ExecuteInTransaction(ResourceStrings2.GetResourceString(25098));
                int recordToDrawNum = 0;
                int recordToGrantNum = 0;
                string sql = ResourceStrings2.GetResourceString(25451);
                DataSet ds = dataLoader.QueryDataSet(sql);
                DataRow drSum = ds.Tables[0].Rows[0];
                // The same product rule as in the Loading branch, applied to the row from a
                // different query.
                recordToDrawNum = Convert.ToInt32(drSum[ResourceStrings2.GetResourceString(16805)].ToString() == "" ? 0 : drSum[ResourceStrings2.GetResourceString(16805)]) * Convert.ToInt32(drSum[ResourceStrings2.GetResourceString(16828)].ToString() == "" ? 0 : drSum[ResourceStrings2.GetResourceString(16828)]);
                sql = ResourceStrings2.GetResourceString(25566);
                ds = dataLoader.QueryDataSet(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow checkNumDr = ds.Tables[0].Rows[i];
                    // Here blank text, including DBNull, counts as 0 before the value is added.
                    recordToGrantNum += Convert.ToInt32(checkNumDr[ResourceStrings2.GetResourceString(17200)].ToString() == "" ? 0 : checkNumDr[ResourceStrings2.GetResourceString(17200)]);
                }
                if (recordToDrawNum != recordToGrantNum)
                {
                    if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8868)) + recordToDrawNum + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8873)) + recordToGrantNum + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8863))))
                    {
                        RecordEditorForm nmf = new RecordEditorForm();
                        nmf.IsNew = true;
                        nmf.IsReadOnly = true;
                        MainWindow7 nmb = new MainWindow7();
                        nmb.HostForm = nmf;
                        nmb.ShowDialog();
                    }
                    this.Close();
                    return false;
                }
            }
            else if (currentState == ViewState.Saving)
            {
                DataRow dr;
                dataLoader.ExecuteInTransaction(ResourceStrings2.GetResourceString(25683));
                string sql = ResourceStrings2.GetResourceString(25808);
                DataSet ds = dataLoader.QueryDataSet(sql);
                // Values are summed as decimal, so fractions such as ten rows of 0.1 add up to
                // exactly 1 with no binary rounding error.
                decimal checkSum = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dr = ds.Tables[0].Rows[i];
                    checkSum += Convert.ToDecimal(dr[ResourceStrings2.GetResourceString(25901)] == DBNull.Value ? 0 : dr[ResourceStrings2.GetResourceString(25901)]);
                }
                // The sum must equal exactly 1. For example, 0.25, 0.25 and 0.5 pass, while 0.3
                // three times gives 0.9 and fails. An empty result leaves 0 and also fails.
                if (1M != checkSum)
                {
                    if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8878)) + checkSum + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8863))))
                    {
                        MainForm nmf = new MainForm();
                        nmf.IsModified = true;
                        MainWindow7 nmb = new MainWindow7();
                        nmb.HostForm = nmf;
                        nmb.ShowDialog();
                    }
                    this.Close();
                    return false;
                }
            }
            else if (currentState == ViewState.Failed)
            {
                dataLoader.ExecuteInTransaction(ResourceStrings2.GetResourceString(25918));
                // Set to true when either of the two queries returns no rows; both queries run
                // even if the first one is already empty.
                Boolean isSZero = false;
                string sql = ResourceStrings2.GetResourceString(26043);
                DataSet ds = dataLoader.QueryDataSet(sql);
                if (ds.Tables[0].Rows.Count <= 0)
                {
                    isSZero = true;
                }
                sql = ResourceStrings2.GetResourceString(26090);
                ds = dataLoader.QueryDataSet(sql);
                if (ds.Tables[0].Rows.Count <= 0)
                {
                    isSZero = true;
                }
                if (isSZero)
                {
                    if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8883))))
                    {
                        FontSettingsForm nmf = new FontSettingsForm();
                        nmf.HasUnsavedChanges = true;
                        MainWindow7 nmb = new MainWindow7();
                        nmb.HostForm = nmf;
                        nmb.ShowDialog();
                    }
                    this.Close();
                    return false;
                }
            }
            // Reached when the state matched no branch or its check passed.
            return true;
        }
        #endregion

        #region 界面可见性设置
        /// <summary>
        /// 界面可见性设置
        /// </summary>
        private void UpdateView()
        {
            // The footer gets a default text, which is replaced when currentMode matches a
            // particular resource string; the replacement adds activeCursorName.
            FooterPanel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8888));
            if (currentMode == ResourceStrings2.GetResourceString(12335))
            {
                FooterPanel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8918)) + activeCursorName;
            }
            // Editing takes precedence over hasFile, so the detail text shows only when not
            // editing and a file is present.
            if (isEditing)
            {
                DetailText.Visibility = Visibility.Collapsed;
            }
            else if (hasFile)
            {
                DetailText.Visibility = Visibility.Visible;
            }
            else
            {
                DetailText.Visibility = Visibility.Collapsed;
            }
            // The detail text is cleared whatever its visibility.
            DetailText.Text = "";
            LoadingPanel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8928));
            // The loading panel starts visible. The mode check just below can collapse it, and so
            // can the Saving state.
            LoadingPanel.Visibility = Visibility.Visible;
            if (currentMode == ResourceStrings2.GetResourceString(12335))
            {
                LoadingPanel.Visibility = Visibility.Collapsed;
            }
            // Every state panel is collapsed first, so a panel left over from an earlier state
            // does not stay visible; each check below turns on only its own panel.
            ContentPanel.Visibility = Visibility.Collapsed;
            FooterPanel2.Visibility = Visibility.Collapsed;
            ErrorPanel.Visibility = Visibility.Collapsed;
            SettingsPanel.Visibility = Visibility.Collapsed;
            ResultPanel.Visibility = Visibility.Collapsed;
            // default(ViewState) is the enum's zero value, which a field holds until it is
            // assigned.
            if (currentState == default(ViewState))
            {
                ContentPanel.Visibility = Visibility.Visible;
            }
            if (currentState == ViewState.Loading)
            {
                FooterPanel2.Visibility = Visibility.Visible;
            }
            if (currentState == ViewState.Ready)
            {
                ErrorPanel.Visibility = Visibility.Visible;
            }
            if (currentState == ViewState.Saving)
            {
                // The Saving state shows the result panel and also hides the loading panel,
                // overriding the visible setting made above.
                ResultPanel.Visibility = Visibility.Visible;
                LoadingPanel.Visibility = Visibility.Collapsed;
            }
            if (currentState == ViewState.Failed)
            {
                SettingsPanel.Visibility = Visibility.Visible;
            }
        }
        #endregion
    }
}
