using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        #region MyRegion

        /// <summary>
        /// 计算剩余概率并保存
        /// </summary>
        private void ValidateRows()
        {
            // The row whose name contains the 15478 marker gets 1 minus the sum of all other rows:
            // others summing to 0.85 give it 0.15. Nothing changes when customerBox holds a marked
            // name or when no row is marked.
            decimal o_um_iPrice = 0;
            int id = -1;
            if (!customerBox.Text.Contains(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478))))
            {
                decimal iAllRate = 0;
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // Value.ToString() throws on a null cell, so every row needs a name value.
                    if (!dataGridView.Rows[i].Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString().Contains(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478))))
                    {
                        iAllRate += Convert.ToDecimal(dataGridView.Rows[i].Cells[ResourceStrings2.GetResourceString(14600)].Value);
                    }
                    else
                    {
                        // With several marked rows, only the last one gets the remainder, and all
                        // marked rows are left out of the sum.
                        id = i;
                    }
                }

                // The result goes negative when the other rows sum to more than 1. It is not
                // clamped.
                o_um_iPrice = 1 - iAllRate;
            }

            if (id != -1)
            {
                dataGridView.Rows[id].Cells[ResourceStrings2.GetResourceString(14600)].Value = o_um_iPrice;
                dataGridView.Rows[id].Cells[ResourceStrings2.GetResourceString(14567)].Value = amountConverter.FormatDecimalPlaces(o_um_iPrice);

                string iTable = ResourceStrings2.GetResourceString(7395);
                string[] iArray = new string[5];
                iArray[0] = ResourceStrings2.GetResourceString(16117);
                iArray[1] = amountConverter.EncryptText(o_um_iPrice.ToString());
                iArray[2] = ResourceStrings2.GetResourceString(16136);
                iArray[3] = amountConverter.FormatDecimalPlaces(o_um_iPrice);
                iArray[4] = ResourceStrings2.GetResourceString(3454);

                // The row is keyed by its name with the marker text removed.
                database.UpdateValueInTransaction(iTable, string.Concat(iArray),
                    string.Concat(ResourceStrings2.GetResourceString(16159),
                    dataGridView.Rows[id].Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString().Replace(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478)), ""),
                    ResourceStrings2.GetResourceString(3454)));
            }
        }

        /// <summary>
        /// 关闭窗口前确认
        /// </summary>
        private void ConfirmClose(object sender, FormClosingEventArgs e)
        {
            // Tag is reset to false only when the close is cancelled, so it is true whenever the
            // form actually closes.
            this.Tag = true;
            amountConverter.Shutdown();
            if (!ValidateItems())
            {
                // If the total is off but Validate fails, Initialize runs and the close goes
                // ahead. Only a passing Validate blocks the close and shows the message.
                if (!amountConverter.Validate())
                {
                    amountConverter.Initialize();
                    return;
                }
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15992)));
                this.Tag = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 绘制行号
        /// </summary>
        private void PaintRowNumbers(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // This uses detailGrid's header colour, while PaintHeaderNumbers does the same for
                // dataGridView. Errors surface once per painted row.
                SolidBrush brush = new SolidBrush(detailGrid.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber = 0;
                // Row indexes are 0-based, so the first row shows 1. The number is drawn 12 px
                // right and 5 px down from the row's corner.
                rowNumber = e.RowIndex + 1;
                string text = rowNumber.ToString();
                e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)) + ex.Message);
            }
        }

        /// <summary>
        /// 显示格式化后的金额
        /// </summary>
        private void UpdateStatusText(object sender, EventArgs e)
        {
            try
            {
                // Text that decimal.Parse rejects, including empty input, shows the fallback text
                // instead of throwing.
                infoLabel.Text = amountConverter.FormatDecimalPlaces(decimal.Parse(inputBox.Text));
            }
            catch
            {
                infoLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16210));
            }
        }

        /// <summary>
        /// 绘制行号
        /// </summary>
        private void PaintHeaderNumbers(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(dataGridView.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber = 0;
                rowNumber = e.RowIndex + 1;
                string text = rowNumber.ToString();
                e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)) + ex.Message);
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        private void ExportToCsv(object sender, EventArgs e)
        {
            string iSql = ResourceStrings2.GetResourceString(15485);
            DataTable table = database.QueryDataSet(iSql).Tables[0];
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16217));
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream stream;
                StreamWriter writer;
                string line = "";
                stream = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write);
                // Encoding.Default depends on machine settings, so the same data can produce
                // different bytes on another system.
                writer = new StreamWriter(stream, Encoding.Default);
                line = "";
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        try
                        {
                            string value = "";
                            if (table.Rows[i][j].ToString() != null)
                            {
                                value = table.Rows[i][j].ToString();
                            }
                            // Two named columns are reformatted as dates. Values that fail
                            // conversion get the same placeholder as empty cells.
                            if (table.Columns[j].ColumnName == ResourceStrings2.GetResourceString(15773) || table.Columns[j].ColumnName == ResourceStrings2.GetResourceString(15778))
                            {
                                try
                                {
                                    DateTime time = Convert.ToDateTime(value);
                                    value = time.ToString(ResourceStrings2.GetResourceString(14197));
                                }
                                catch
                                {
                                    value = ResourceStrings2.GetResourceString(16224);
                                }
                            }
                            if (value == "")
                            {
                                value = ResourceStrings2.GetResourceString(16224);
                            }
                            // Every value is followed by the separator, the last one included, so
                            // each line ends with one.
                            line = line + value + ResourceStrings2.GetResourceString(16237);
                        }
                        catch
                        {
                        }
                    }
                    writer.WriteLine(line);
                    line = "";
                }
                // The writer is closed before its stream so buffered text is flushed first.
                writer.Close();
                stream.Close();
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
            }
        }

        /// <summary>
        /// 确认后执行保存
        /// </summary>
        private void AutoSaveIfChanged(object sender, EventArgs e)
        {
            if (amountConverter.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16457))))
            {
                database.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(16464));
                amountConverter.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16497)));
                ExportData();
            }
        }

        private void HandleReload(object sender, EventArgs e)
        {
            ShowLookupDialog();
        }

        private void OnFirstActionClick(object sender, EventArgs e)
        {
            ExportData();
        }

        /// <summary>
        /// 打开目录窗口
        /// </summary>
        private void ShowLookupDialog()
        {
            // The three Get calls run on every open, even when the activation check then stops the
            // catalog.
            amountConverter.GetFirstValue();
            amountConverter.GetSecondValue();
            amountConverter.GetThirdValue();
            if (!AppConfig.IsActivated)
            {
                return;
            }
            CatalogForm form = new CatalogForm();
            form.Owner = this;
            form.ShowDialog();
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            ProcessKeyInput(e.KeyCode.ToString());
        }

        private void HandlePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ProcessKeyInput(e.KeyCode.ToString());
            // Preview runs before KeyDown. Stamping the time here makes the KeyDown for the same
            // press fall inside the 200 ms window.
            lastInputTime = DateTime.Now;
        }

        /// <summary>
        /// 处理快捷键
        /// </summary>
        private void ProcessKeyInput(string key)
        {
            // In the edition named by 12765, no shortcut works and every key disables closeButton.
            if (AppConfig.Edition.ToUpper().Equals(ResourceStrings2.GetResourceString(12765).ToUpper()))
            {
                closeButton.Enabled = false;
                return;
            }
            TimeSpan iTimeCost = DateTime.Now - lastInputTime;
            // A key within 200 ms of the last accepted one is dropped, so one press that reaches
            // both handlers opens the dialog once.
            if (iTimeCost.TotalMilliseconds < 200d) return;
            // An empty currentText turns the shortcut off.
            if (currentText == "") return;
            if (currentText.ToUpper() == key.ToUpper())
            {
                ShowLookupDialog();
            }
            lastInputTime = DateTime.Now;
        }
        #endregion
    }
}
