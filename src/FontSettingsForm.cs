/*
 * Reads the stored display settings and prize rows from the database and shows them in the form.
 * It also writes generated values back for prize rows that lack them, before the grid is bound. On
 * load, the installed font families fill three drop-downs, and the first settings row sets the
 * checkboxes, colour swatches, font boxes and rotation text. The prize table then sets the two
 * count boxes and is bound to the grid through LoadPrizeGrid, which the grid's button column
 * reruns after its modal dialog closes. Saving checks the license state, validates the two counts
 * and writes every control's state in one update before closing with DialogResult.OK.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace App
{
    public partial class FontSettingsForm : Form
    {
        /// <summary>
        /// 软件窗体初始化
        /// </summary>
        public FontSettingsForm()
        {
            // Builds the controls and wires the Load, Click, CellContentClick and RowPostPaint
            // handlers, so every handler below depends on this running first.
            this.InitializeComponent();
        }

        #region 功能控件初始化
        /// <summary>
        /// 软件加载函数
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // With a language file, each designer caption is replaced by text read by path;
            // otherwise the designer captions stay. Both group boxes read the same path, so they
            // get the same caption.
            if (AppConfig.UseLanguageFile)
            {
                this.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35501));
                gridGroupBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35508));
                settingsGroupBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35515));
                optionsGroupBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35515));
                chkRetry.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35522));
                chkEnableOptions.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35529));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3283));
                // Indexes 0 to 6 follow the AddRange order in InitializeComponent, so reordering
                // columns there changes which header gets which text. The cast of column 6 holds
                // only while the button column stays last.
                prizeGrid.Columns[0].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35536));
                prizeGrid.Columns[1].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35543));
                prizeGrid.Columns[2].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35550));
                prizeGrid.Columns[3].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35557));
                prizeGrid.Columns[4].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35564));
                prizeGrid.Columns[5].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35571));
                prizeGrid.Columns[6].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35578));
                ((DataGridViewButtonColumn)prizeGrid.Columns[6]).Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35578));
                chkTrace.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35585));
                chkSecureMode.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35592));
                showBarcodeCheckBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35599));
                showBarcodeTextCheckBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35606));
                mirrorHorizontalCheckBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35613));
                mirrorVerticalCheckBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35620));
                autoFindCheckBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35627));
                chkLog.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35634));
                barcodePositionLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35641));
                chkIndex.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35648));
                chkSync.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35655));
                chkCompress.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35662));
                chkSilent.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35669));
                chkCache.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35676));
                advancedCheckBox.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(35683));
            }
            // Set before LoadPrizeGrid assigns DataSource, so the grid keeps only its seven
            // designer columns, each matched to data by its DataPropertyName.
            prizeGrid.AutoGenerateColumns = false;
            // 获取已经安装的字体列表。
            InstalledFontCollection system_fonts = new InstalledFontCollection();
            // 获取字体列表。
            FontFamily[] font_families = system_fonts.Families;
            // 遍历每种字体，添加到下拉列表里面去。
            foreach (FontFamily font in font_families)
            {
                // Each family name goes into all three lists. The combos are DropDownList, so
                // assigning Text later selects an item only when the stored name matches one of
                // these names.
                string temp_name = font.Name;
                textFontComboBox.Items.Add(temp_name);
                barcodeFontComboBox.Items.Add(temp_name);
                templateFontComboBox.Items.Add(temp_name);
            }
            try
            {
                // Only the first row is read. The empty catch means a missing row or column, or a
                // value Convert.ToBoolean or ColorTranslator cannot parse, stops the remaining
                // assignments. Controls set before the failure keep their new values, and the rest
                // keep their designer defaults.
                string query = ResourceStrings2.GetResourceString(35690);
                DataTable dt_num_type = dataAccess.QueryDataSet(query).Tables[0];
                DataRow dr_num_type = dt_num_type.Rows[0];
                showBarcodeCheckBox.Checked = Convert.ToBoolean(dr_num_type[ResourceStrings2.GetResourceString(34875)]);
                showBarcodeTextCheckBox.Checked = Convert.ToBoolean(dr_num_type[ResourceStrings2.GetResourceString(3533)]);
                mirrorHorizontalCheckBox.Checked = Convert.ToBoolean(dr_num_type[ResourceStrings2.GetResourceString(3556)]);
                mirrorVerticalCheckBox.Checked = Convert.ToBoolean(dr_num_type[ResourceStrings2.GetResourceString(34799)]);
                barcodeFontComboBox.Text = dr_num_type[ResourceStrings2.GetResourceString(35779)].ToString();
                // ColorTranslator.FromHtml takes forms such as "#FF0000" or a known colour name.
                // The result is stored as the label's BackColor, which is what OnSaveClick later
                // writes back.
                barcodeColorLabel.BackColor = ColorTranslator.FromHtml(dr_num_type[ResourceStrings2.GetResourceString(35792)].ToString());
                templateFontComboBox.Text = dr_num_type[ResourceStrings2.GetResourceString(35815)].ToString();
                templateColorLabel.BackColor = ColorTranslator.FromHtml(dr_num_type[ResourceStrings2.GetResourceString(35830)].ToString());
                rotationTextBox.Text = dr_num_type[ResourceStrings2.GetResourceString(35855)].ToString();
                textColorLabel.BackColor = ColorTranslator.FromHtml(dr_num_type[ResourceStrings2.GetResourceString(35882)].ToString());
                textFontComboBox.Text = dr_num_type[ResourceStrings2.GetResourceString(35911)].ToString();
                advancedCheckBox.Checked = Convert.ToBoolean(dr_num_type[ResourceStrings2.GetResourceString(35930)]);
                autoFindCheckBox.Checked = Convert.ToBoolean(dr_num_type[ResourceStrings2.GetResourceString(35953)]);
            }
            catch
            {
            }
            // Built from fixed fragments and two values read by path. LoadPrizeGrid builds the
            // same first four parts and differs only in the last fragment.
            string prize_query = string.Concat(new string[] {
                ResourceStrings2.GetResourceString(35972),
                ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3352)),
                ResourceStrings2.GetResourceString(36055),
                ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3359)),
                ResourceStrings2.GetResourceString(36072) });
            DataTable dt_prizes = dataAccess.QueryDataSet(prize_query).Tables[0];
            // Both counts come from the first row only. With no rows they stay blank, and the
            // defaults further down fill them.
            if (dt_prizes.Rows.Count > 0)
            {
                totalCountTextBox.Text = dt_prizes.Rows[0][ResourceStrings2.GetResourceString(36232)].ToString();
                prizeCountTextBox.Text = dt_prizes.Rows[0][ResourceStrings2.GetResourceString(36241)].ToString();
                // 遍历循环
                for (int i = 0; i < dt_prizes.Rows.Count; i++)
                {
                    DataRow row = dt_prizes.Rows[i];
                    // Rows whose column under this key is empty get three generated values and a
                    // record written through UpdateRecord. Rows that already have a value are
                    // skipped.
                    if (row[ResourceStrings2.GetResourceString(12002)].ToString() == "")
                    {
                        string x = "";
                        string y = "";
                        string z = "";
                        // The three strings start empty and are filled through ref by
                        // GenerateRandomNames.
                        errorLogger.GenerateRandomNames(ref x, ref y, ref z);
                        string state = ResourceStrings2.GetResourceString(3359);
                        // The prize name is escaped once and reused in both statements below, so a
                        // quote in a name does not end the SQL literal early.
                        string prize_name = EscapeSqlValue(row[ResourceStrings2.GetResourceString(17740)].ToString());
                        // Runs before UpdateRecord writes the new record for the same name.
                        dataAccess.ExecuteStatementInTransaction(string.Concat(ResourceStrings2.GetResourceString(34290), prize_name, ResourceStrings2.GetResourceString(3454)));
                        string record = string.Concat(new string[] {
                            ResourceStrings2.GetResourceString(17259),
                            prize_name,
                            ResourceStrings2.GetResourceString(34452),
                            x,
                            ResourceStrings2.GetResourceString(34467),
                            y,
                            ResourceStrings2.GetResourceString(34482),
                            z,
                            ResourceStrings2.GetResourceString(34501),
                            state,
                            ResourceStrings2.GetResourceString(3454) });
                        dataAccess.UpdateRecord(ResourceStrings2.GetResourceString(20674), record);
                    }
                }
                // Runs once after the loop. When the flag equals the compared value, a second
                // lookup supplies a value, and a third lookup is used when that one returns an
                // empty string. The chosen value is escaped and written back.
                string flag = dataAccess.LookupValue(ResourceStrings2.GetResourceString(20674), ResourceStrings2.GetResourceString(36250), ResourceStrings2.GetResourceString(34369));
                if (flag == ResourceStrings2.GetResourceString(8370))
                {
                    string value = dataAccess.LookupValue(ResourceStrings2.GetResourceString(7395), ResourceStrings2.GetResourceString(36293), ResourceStrings2.GetResourceString(17740));
                    if (value == "")
                    {
                        value = dataAccess.LookupValue(ResourceStrings2.GetResourceString(7395), ResourceStrings2.GetResourceString(36332), ResourceStrings2.GetResourceString(36389));
                    }
                    dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(20674), ResourceStrings2.GetResourceString(34386), string.Concat(ResourceStrings2.GetResourceString(20620), EscapeSqlValue(value), ResourceStrings2.GetResourceString(3454)));
                }
            }
            // Fallbacks for when no prize row filled the boxes or the stored values were empty.
            if (totalCountTextBox.Text == "")
            {
                totalCountTextBox.Text = ResourceStrings2.GetResourceString(22705);
            }
            if (prizeCountTextBox.Text == "")
            {
                prizeCountTextBox.Text = ResourceStrings2.GetResourceString(6231);
            }
            // Binding comes last, so any rows written above are already in the data it reads.
            LoadPrizeGrid();
        }
        #endregion

        #region 页面DataGrid事件
        /// <summary>
        /// 绘制数据显示列表的行号
        /// </summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number in the row header. For example, RowIndex 0 draws "1" at
            // 12 px right of and 5 px below the row's top-left corner. Any failure is shown in a
            // message box instead of being thrown out of the paint event.
            try
            {
                //设置行号字体颜色
                SolidBrush b = new SolidBrush(prizeGrid.RowHeadersDefaultCellStyle.ForeColor);
                // e.RowIndex从0开始，故需要加1。
                int rowNum = e.RowIndex + 1;
                string strRowNumber = rowNum.ToString();
                //获取DataGridView的Graphics绘图对象
                Graphics g = e.Graphics;
                //绘制行号
                g.DrawString(strRowNumber, e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 12f, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                // The message is a prefix read by path followed by the exception's own message.
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)) + ex.Message);
            }
        }
        /// <summary>
        /// 软件数据单击
        /// </summary>
        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // 如果点击的数据列表列脚本等于设置的值。
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                //实例化窗体对象
                PageSelectionForm frm = new PageSelectionForm();
                // Runs only for column 6, the reset button column, and a RowIndex of 0 or more,
                // which excludes the header row. The selection form is hosted inside this window
                // and shown modally.
                MainWindow7 host = new MainWindow7();
                host.HostForm = frm;
                // Cells[0] is the prize name column, so the dialog receives the clicked row's
                // name.
                frm.SelectedValue = prizeGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                host.ShowDialog();
                // Reloads after the modal dialog closes, so changes made there appear in the grid.
                LoadPrizeGrid();
            }
        }
        #endregion

        #region 功能实现
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadPrizeGrid()
        {
            // Each call runs the query again and replaces DataSource, so earlier cell edits made
            // by the loop below are discarded.
            string query = string.Concat(new string[] {
                ResourceStrings2.GetResourceString(35972),
                ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3352)),
                ResourceStrings2.GetResourceString(36055),
                ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3359)),
                ResourceStrings2.GetResourceString(36424) });

            DataTable dt_jptype = dataAccess.QueryDataSet(query).Tables[0];
            prizeGrid.DataSource = dt_jptype.DefaultView;
            // 遍历循环
            for (int i = 0; i < prizeGrid.Rows.Count; i++)
            {
                // For rows whose quantity cell equals the value read by path, the drawn, remaining
                // and total cells are overwritten with one fixed string. This changes only the
                // loaded table, and no statement is sent to the database.
                if (prizeGrid.Rows[i].Cells[2].Value.ToString() == ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3352)))
                {
                    prizeGrid.Rows[i].Cells[3].Value = ResourceStrings2.GetResourceString(9687);
                    prizeGrid.Rows[i].Cells[4].Value = ResourceStrings2.GetResourceString(9687);
                    prizeGrid.Rows[i].Cells[5].Value = ResourceStrings2.GetResourceString(9687);
                }
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 规则设置
        /// <summary>
        /// Plain wrapper over hasUnsavedChanges with no side effects. None of this form's handlers
        /// change it.
        /// </summary>
        public bool HasUnsavedChanges
        {
            get
            {
                return hasUnsavedChanges;
            }
            set
            {
                hasUnsavedChanges = value;
            }
        }
        #endregion

        /// <summary>
        /// 保存设置
        /// </summary>
        private void OnSaveClick(object sender, System.EventArgs e)
        {
            // When the license state matches, saving stops here. The user is prompted, a yes opens
            // AppConfig.PurchaseUrl with Process.Start, and the method returns either way without
            // writing anything.
            if (Convert.ToString(AppConfig.LicenseState) == ResourceStrings2.GetResourceString(17435))
            {
                if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(17462)), ""))
                {
                    Process.Start(AppConfig.PurchaseUrl);
                }
                return;
            }
            // Only spaces are trimmed. A blank box is replaced with a resource value and then
            // still goes through the whole-number check below.
            if (totalCountTextBox.Text.Trim(new char[] { ' ' }) == "")
            {
                totalCountTextBox.Text = ResourceStrings2.GetResourceString(8370);
            }
            if (prizeCountTextBox.Text.Trim(new char[] { ' ' }) == "")
            {
                prizeCountTextBox.Text = ResourceStrings2.GetResourceString(8370);
            }
            // Both boxes must pass IsWholeNumber before Convert.ToDecimal runs. On failure a
            // message is shown and nothing is saved.
            if (!errorLogger.IsWholeNumber(totalCountTextBox.Text) || !errorLogger.IsWholeNumber(prizeCountTextBox.Text))
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(36610)));
                return;
            }
            decimal total = Convert.ToDecimal(totalCountTextBox.Text);
            decimal prizes = Convert.ToDecimal(prizeCountTextBox.Text);
            // The rules run in order: prizes may not exceed total, then total may not exceed 5.
            // Total 5 with prizes 3 passes, total 2 with prizes 3 fails the first check, and total
            // 6 with prizes 1 fails the second.
            if (prizes > total)
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(36617)));
                return;
            }
            if (total > new decimal(5))
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(36624)));
                return;
            }
            // The statement is built by concatenation. Font and rotation texts go through
            // EscapeSqlValue, and colours go through ToHexString. The numbers are inserted as
            // decimals, and the flags as "True" or "False".
            string query = string.Concat(new object[] {
                ResourceStrings2.GetResourceString(36631),
                total,
                ResourceStrings2.GetResourceString(36642),
                prizes,
                ResourceStrings2.GetResourceString(36655),
                showBarcodeCheckBox.Checked.ToString(),
                ResourceStrings2.GetResourceString(36680),
                showBarcodeTextCheckBox.Checked.ToString(),
                ResourceStrings2.GetResourceString(3625),
                mirrorHorizontalCheckBox.Checked.ToString(),
                ResourceStrings2.GetResourceString(36711),
                mirrorVerticalCheckBox.Checked.ToString(),
                ResourceStrings2.GetResourceString(36744),
                autoFindCheckBox.Checked.ToString(),
                ResourceStrings2.GetResourceString(36771),
                EscapeSqlValue(barcodeFontComboBox.Text),
                ResourceStrings2.GetResourceString(36792),
                errorLogger.ToHexString(barcodeColorLabel.BackColor),
                ResourceStrings2.GetResourceString(36823),
                EscapeSqlValue(templateFontComboBox.Text),
                ResourceStrings2.GetResourceString(36846),
                errorLogger.ToHexString(templateColorLabel.BackColor),
                ResourceStrings2.GetResourceString(36879),
                EscapeSqlValue(textFontComboBox.Text),
                ResourceStrings2.GetResourceString(36906),
                EscapeSqlValue(rotationTextBox.Text),
                ResourceStrings2.GetResourceString(36939),
                advancedCheckBox.Checked.ToString(),
                ResourceStrings2.GetResourceString(36968),
                errorLogger.ToHexString(textColorLabel.BackColor),
                ResourceStrings2.GetResourceString(3454) });
            // A single update writes every control's value. The confirmation appears only after it
            // returns, and then DialogResult.OK tells a ShowDialog caller that settings were
            // saved.
            dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(20674), query, ResourceStrings2.GetResourceString(3711));
            errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Seeds the shared dialog with the swatch's current colour, so Cancel leaves it unchanged
        /// and OK replaces it. OnSaveClick saves whatever BackColor holds at that point.
        /// </summary>
        private void OnTemplateColorClick(object sender, System.EventArgs e)
        {
            colorDialog.Color = templateColorLabel.BackColor;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                templateColorLabel.BackColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Same pattern as the template swatch, applied to the barcode colour label.
        /// </summary>
        private void OnBarcodeColorClick(object sender, System.EventArgs e)
        {
            colorDialog.Color = barcodeColorLabel.BackColor;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                barcodeColorLabel.BackColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Same pattern again for the text colour label, whose BackColor is written at the end of
        /// the save statement.
        /// </summary>
        private void OnTextColorClick(object sender, System.EventArgs e)
        {
            colorDialog.Color = textColorLabel.BackColor;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textColorLabel.BackColor = colorDialog.Color;
            }
        }
    }
}
