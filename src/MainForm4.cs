/*
 * Shows records in a grid and lets the user process one row or all rows, export the grid to CSV,
 * or preview and print a report from the current row. On Load the form may relabel itself from
 * resource text, hides the bulk button and link column in read-only mode, then LoadRecords fills
 * recordGrid through the shared SqliteHelper instance. The per-row link and the bulk button each
 * read rows, send one built SQL statement per row, run a closing statement, log, report and
 * reload. Either action sets Modified, which OnFormClosing turns into DialogResult.Ignore.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Holds recordGrid, bound to six designer columns, and exportGrid, which InitializeComponent
    /// creates hidden.
    /// </summary>
    public class MainForm4 : Form
    {
        private bool readOnlyMode;
        /// <summary>
        /// Starts false and becomes true after a completed per-row or bulk action; a caller sees it
        /// as DialogResult.Ignore once the form closes.
        /// </summary>
        public bool Modified = false;
        private IContainer components;
        private Button yesButton;
        private DataGridView recordGrid;
        private Button noButton;
        private Button processAllButton;
        private DataGridView exportGrid;
        private Button previewButton;
        private Button printButton;
        private Button btnOk;
        private DataGridViewTextBoxColumn numberColumn;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewLinkColumn colorAnimation;
        private DataGridViewTextBoxColumn idColumn;
        /// <summary>
        /// Every query and statement here goes through this one instance; OnProcessAllClick also
        /// reaches SqliteHelper.Connection statically to open its transaction.
        /// </summary>
        SqliteHelper dataAccess = new SqliteHelper();
        ActivationChecker errorLogger = new ActivationChecker();
        public MainForm4()
        {
            InitializeComponent();
        }
        public bool ReadOnlyMode
        {
            get {
                return readOnlyMode;
            }
            set {
                readOnlyMode = value;
            }
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, which string.Concat treats as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// ReadOnlyMode must be set before Load, since it is read only here.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            if (AppConfig.UseLanguageFile) {
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(28));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29594));
                btnOk.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29601));
                previewButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29608));
                printButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29615));
                processAllButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29622));
                Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29629));
                // Indexes follow the AddRange order: 0 numberColumn, 1 descriptionColumn, 2
                // nameColumn, 3 dateColumn, 4 the link column colorAnimation, 5 the hidden
                // idColumn.
                recordGrid.Columns[0].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29636));
                recordGrid.Columns[1].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29643));
                recordGrid.Columns[2].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29650));
                recordGrid.Columns[3].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29657));
                // Column 4 has UseColumnTextForLinkValue set, so the next line also sets its Text,
                // which each cell shows as its link.
                recordGrid.Columns[4].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29664));
                ((DataGridViewLinkColumn)recordGrid.Columns[4]).Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29664));
                recordGrid.Columns[5].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29671));
            }
            if (ReadOnlyMode) {
                processAllButton.Visible = false;
                recordGrid.Columns[4].Visible = false;
            }
            exportGrid.AutoGenerateColumns = true;
            // With auto-generation off, binding fills only the six designer columns matched by
            // DataPropertyName, not one column per result field.
            recordGrid.AutoGenerateColumns = false;
            LoadRecords();
        }
        /// <summary>
        /// Called on load and after each change so the grid shows the current table.
        /// </summary>
        private void LoadRecords()
        {
            string sql = ResourceStrings2.GetResourceString(29678);
            dataAccess.FillGrid(sql, recordGrid);
        }
        /// <summary>
        /// Wired to yesButton; it only closes, so any result comes from OnFormClosing.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Acts only on a double-click in column 4 of a data row; the header row has RowIndex -1
        /// and is skipped.
        /// </summary>
        private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4) {
                if (e.RowIndex >= 0) {
                    if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29749)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29756)))) {
                        // Column 5 is idColumn, bound to the same field each fetched row supplies
                        // as the last value below.
                        string recordId = recordGrid.Rows[e.RowIndex].Cells[5].Value.ToString();
                        string sql = ResourceStrings2.GetResourceString(29763) + EscapeSql(recordId);
                        DataSet records = dataAccess.QueryDataSet(sql);
                        // Taken once before the loop, so every statement of this action carries
                        // the same timestamp.
                        DateTime now = DateTime.Now;
                        foreach (DataRow row in records.Tables[0].Rows) {
                            // Even indexes hold fixed SQL fragments and odd indexes hold values:
                            // five escaped fields, the row's date and the current time, both
                            // formatted with one pattern.
                            object[] parts = new object[14];
                            parts[0] = ResourceStrings2.GetResourceString(29828);
                            parts[1] = EscapeSql(row[ResourceStrings2.GetResourceString(7395)].ToString());
                            parts[2] = ResourceStrings2.GetResourceString(29843);
                            parts[3] = EscapeSql(row[ResourceStrings2.GetResourceString(28576)].ToString());
                            parts[4] = ResourceStrings2.GetResourceString(29864);
                            // Convert.ToDateTime throws on DBNull or text it cannot parse, ending
                            // the loop after UpdateRecord has run for earlier rows.
                            parts[5] = Convert.ToDateTime(row[ResourceStrings2.GetResourceString(28602)]).ToString(ResourceStrings2.GetResourceString(14197));
                            parts[6] = ResourceStrings2.GetResourceString(29879);
                            parts[7] = EscapeSql(row[ResourceStrings2.GetResourceString(28589)].ToString());
                            parts[8] = ResourceStrings2.GetResourceString(29900);
                            // The redeem time uses the same format string as the record date in
                            // parts[5].
                            parts[9] = now.ToString(ResourceStrings2.GetResourceString(14197));
                            parts[10] = ResourceStrings2.GetResourceString(29915);
                            parts[11] = EscapeSql(row[ResourceStrings2.GetResourceString(21466)].ToString());
                            parts[12] = ResourceStrings2.GetResourceString(29936);
                            parts[13] = EscapeSql(row[ResourceStrings2.GetResourceString(3691)].ToString());
                            sql = string.Concat(parts);
                            dataAccess.UpdateRecord(ResourceStrings2.GetResourceString(21583), sql);
                        }
                        dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(29947) + EscapeSql(recordId));
                        errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29756)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30008)) + recordId);
                        Modified = true;
                        errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4139)));
                        LoadRecords();
                    }
                }
            }
        }
        /// <summary>
        /// Wired to noButton; exports recordGrid to a name made of the current time, in a
        /// resource-given format, plus a resource suffix.
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            errorLogger.ExportGridToCsv(recordGrid, now.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30015))) + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30022)));
        }
        /// <summary>
        /// Builds statements like the per-row handler but over every row of its own query, with 12
        /// parts in place of 14 and one closing statement carrying no id, sent through
        /// UpdateRecordUnchecked.
        /// </summary>
        private void OnProcessAllClick(object sender, EventArgs e)
        {
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29749)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29756)))) {
                // This transaction is opened on the shared connection before the read, and it
                // covers the history inserts and the bulk delete. Nothing is written for good
                // until Commit, and an exception before Commit rolls it back.
                DbTransaction transaction = SqliteHelper.Connection.BeginTransaction();
                // The finally disposes the transaction on both paths; the message, reload and
                // Modified after the try run only when it completes without an exception.
                try {
                string sql = ResourceStrings2.GetResourceString(30218);
                DataSet records = dataAccess.QueryDataSet(sql);
                DateTime now = DateTime.Now;
                foreach (DataRow row in records.Tables[0].Rows) {
                    object[] parts = new object[12];
                    parts[0] = ResourceStrings2.GetResourceString(29828);
                    parts[1] = EscapeSql(row[ResourceStrings2.GetResourceString(7395)].ToString());
                    parts[2] = ResourceStrings2.GetResourceString(29843);
                    parts[3] = EscapeSql(row[ResourceStrings2.GetResourceString(28576)].ToString());
                    parts[4] = ResourceStrings2.GetResourceString(29864);
                    parts[5] = Convert.ToDateTime(row[ResourceStrings2.GetResourceString(28602)]).ToString(ResourceStrings2.GetResourceString(14197));
                    parts[6] = ResourceStrings2.GetResourceString(29879);
                    parts[7] = EscapeSql(row[ResourceStrings2.GetResourceString(28589)].ToString());
                    parts[8] = ResourceStrings2.GetResourceString(29900);
                    parts[9] = now.ToString(ResourceStrings2.GetResourceString(14197));
                    parts[10] = ResourceStrings2.GetResourceString(30263);
                    parts[11] = EscapeSql(row[ResourceStrings2.GetResourceString(3691)].ToString());
                    sql = string.Concat(parts);
                    dataAccess.UpdateRecordUnchecked(ResourceStrings2.GetResourceString(21583), sql);
                }
                dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(30276));
                errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29756)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30317)) + records.Tables[0].Rows.Count);
                // Commit comes after the log write. An exception before it rolls the transaction
                // back on the shared connection.
                transaction.Commit();
                } catch {
                    transaction.Rollback();
                    throw;
                } finally {
                    transaction.Dispose();
                }
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30324)));
                LoadRecords();
                Modified = true;
            }
        }
        /// <summary>
        /// Selects only the clicked row, clearing any earlier selection; header clicks are ignored.
        /// </summary>
        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) {
                recordGrid.ClearSelection();
                recordGrid.Rows[e.RowIndex].Selected = true;
            }
        }
        /// <summary>
        /// Draws 1-based row numbers in the row header, 12 pixels right and 5 down from the row's
        /// corner; row index 0 shows 1.
        /// </summary>
        private void OnGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try {
                SolidBrush brush = new SolidBrush(recordGrid.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber = e.RowIndex + 1;
                e.Graphics.DrawString(rowNumber.ToString(), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 5);
            } catch (Exception ex) {
                errorLogger.ShowMessageBox(string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)), ex.Message));
            }
        }
        /// <summary>
        /// Opens ReportPrintForm modally and topmost; with no current row it uses resource text and
        /// the current time as Reference.
        /// </summary>
        private void OnPreviewClick(object sender, EventArgs e)
        {
            ReportPrintForm report = new ReportPrintForm();
            report.TopMost = true;
            if (recordGrid.CurrentRow != null) {
                // Cells are looked up by column Name: Subtitle from nameColumn, Author from
                // numberColumn, Department from descriptionColumn, Reference from dateColumn.
                report.Subtitle = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(30331)].Value.ToString();
                report.Author = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString();
                report.Department = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(30338)].Value.ToString();
                report.Reference = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(30347)].Value.ToString();
            } else {
                report.Subtitle = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30352));
                report.Author = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30359));
                report.Department = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30366));
                DateTime now = DateTime.Now;
                report.Reference = now.ToString(ResourceStrings2.GetResourceString(14197));
            }
            report.ShowDialog();
        }
        /// <summary>
        /// Fills ReportPrintForm the same way but never shows it, calling its OnPrintClick with
        /// null arguments; without a current row it shows a message and returns.
        /// </summary>
        private void OnPrintButtonClick(object sender, EventArgs e)
        {
            ReportPrintForm report = new ReportPrintForm();
            if (recordGrid.CurrentRow != null) {
                report.Subtitle = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(30331)].Value.ToString();
                report.Author = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString();
                report.Department = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(30338)].Value.ToString();
                report.Reference = recordGrid.CurrentRow.Cells[ResourceStrings2.GetResourceString(30347)].Value.ToString();
            } else {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30373)));
                return;
            }
            report.OnPrintClick(null, null);
        }
        /// <summary>
        /// Wired to btnOk; runs one fixed statement after PromptSave returns true, without setting
        /// Modified or reloading the grid.
        /// </summary>
        private void OnClearClick(object sender, EventArgs e)
        {
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(30380)), "")) {
                dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(30387));
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4139)));
            }
        }
        /// <summary>
        /// Ignore is set whenever Modified is true, whatever closes the form; otherwise
        /// DialogResult is left as it is.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (Modified) {
                DialogResult = DialogResult.Ignore;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the grids and form
        /// apply it in one pass; event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle e = new DataGridViewCellStyle();
            DataGridViewCellStyle m = new DataGridViewCellStyle();
            DataGridViewCellStyle n = new DataGridViewCellStyle();
            DataGridViewCellStyle o = new DataGridViewCellStyle();
            DataGridViewCellStyle p = new DataGridViewCellStyle();
            DataGridViewCellStyle q = new DataGridViewCellStyle();
            yesButton = new Button();
            recordGrid = new DataGridView();
            numberColumn = new DataGridViewTextBoxColumn();
            descriptionColumn = new DataGridViewTextBoxColumn();
            nameColumn = new DataGridViewTextBoxColumn();
            dateColumn = new DataGridViewTextBoxColumn();
            colorAnimation = new DataGridViewLinkColumn();
            idColumn = new DataGridViewTextBoxColumn();
            noButton = new Button();
            processAllButton = new Button();
            exportGrid = new DataGridView();
            previewButton = new Button();
            printButton = new Button();
            btnOk = new Button();
            ((ISupportInitialize)recordGrid).BeginInit();
            ((ISupportInitialize)exportGrid).BeginInit();
            SuspendLayout();
            yesButton.Location = new Point(676, 527);
            yesButton.Name = ResourceStrings2.GetResourceString(455);
            yesButton.Size = new Size(75, 23);
            yesButton.TabIndex = 0;
            yesButton.Text = ResourceStrings2.GetResourceString(450);
            yesButton.UseCompatibleTextRendering = true;
            yesButton.UseVisualStyleBackColor = true;
            yesButton.Click += OnSaveClick;
            recordGrid.AllowUserToAddRows = false;
            recordGrid.AllowUserToDeleteRows = false;
            e.Alignment = DataGridViewContentAlignment.MiddleLeft;
            e.BackColor = System.Drawing.SystemColors.Control;
            e.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            e.ForeColor = System.Drawing.SystemColors.WindowText;
            e.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            e.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            e.WrapMode = DataGridViewTriState.True;
            recordGrid.ColumnHeadersDefaultCellStyle = e;
            recordGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            recordGrid.Columns.AddRange(numberColumn, descriptionColumn, nameColumn, dateColumn, colorAnimation, idColumn);
            m.Alignment = DataGridViewContentAlignment.MiddleLeft;
            m.BackColor = System.Drawing.SystemColors.Window;
            m.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            m.ForeColor = System.Drawing.SystemColors.ControlText;
            m.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            m.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            m.WrapMode = DataGridViewTriState.False;
            recordGrid.DefaultCellStyle = m;
            recordGrid.Location = new Point(27, 22);
            recordGrid.Name = ResourceStrings2.GetResourceString(14506);
            recordGrid.ReadOnly = true;
            n.Alignment = DataGridViewContentAlignment.MiddleLeft;
            n.BackColor = System.Drawing.SystemColors.Control;
            n.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            n.ForeColor = System.Drawing.SystemColors.WindowText;
            n.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            n.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            n.WrapMode = DataGridViewTriState.True;
            recordGrid.RowHeadersDefaultCellStyle = n;
            recordGrid.RowTemplate.Height = 23;
            recordGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            recordGrid.Size = new Size(724, 499);
            recordGrid.TabIndex = 2;
            recordGrid.CellContentClick += OnGridCellContentClick;
            recordGrid.CellDoubleClick += OnGridCellDoubleClick;
            recordGrid.RowPostPaint += OnGridRowPostPaint;
            numberColumn.DataPropertyName = ResourceStrings2.GetResourceString(7395);
            numberColumn.FillWeight = 120f;
            numberColumn.HeaderText = ResourceStrings2.GetResourceString(17759);
            numberColumn.Name = ResourceStrings2.GetResourceString(5130);
            numberColumn.ReadOnly = true;
            numberColumn.Width = 120;
            descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            descriptionColumn.DataPropertyName = ResourceStrings2.GetResourceString(28589);
            descriptionColumn.FillWeight = 200f;
            descriptionColumn.HeaderText = ResourceStrings2.GetResourceString(30418);
            descriptionColumn.Name = ResourceStrings2.GetResourceString(30338);
            descriptionColumn.ReadOnly = true;
            nameColumn.DataPropertyName = ResourceStrings2.GetResourceString(28576);
            nameColumn.HeaderText = ResourceStrings2.GetResourceString(30423);
            nameColumn.Name = ResourceStrings2.GetResourceString(30331);
            nameColumn.ReadOnly = true;
            dateColumn.DataPropertyName = ResourceStrings2.GetResourceString(28602);
            dateColumn.FillWeight = 120f;
            dateColumn.HeaderText = ResourceStrings2.GetResourceString(30430);
            dateColumn.Name = ResourceStrings2.GetResourceString(30347);
            dateColumn.ReadOnly = true;
            dateColumn.Width = 120;
            colorAnimation.FillWeight = 80f;
            colorAnimation.HeaderText = ResourceStrings2.GetResourceString(14647);
            colorAnimation.Name = ResourceStrings2.GetResourceString(30439);
            colorAnimation.ReadOnly = true;
            colorAnimation.Text = ResourceStrings2.GetResourceString(14647);
            colorAnimation.UseColumnTextForLinkValue = true;
            colorAnimation.Width = 80;
            idColumn.DataPropertyName = ResourceStrings2.GetResourceString(3691);
            idColumn.HeaderText = ResourceStrings2.GetResourceString(30442);
            idColumn.Name = ResourceStrings2.GetResourceString(3691);
            idColumn.ReadOnly = true;
            idColumn.Visible = false;
            noButton.Location = new Point(27, 527);
            noButton.Name = ResourceStrings2.GetResourceString(435);
            noButton.Size = new Size(99, 23);
            noButton.TabIndex = 3;
            noButton.Text = ResourceStrings2.GetResourceString(30451);
            noButton.UseCompatibleTextRendering = true;
            noButton.UseVisualStyleBackColor = true;
            noButton.Click += OnAddClick;
            processAllButton.Location = new Point(536, 527);
            processAllButton.Name = ResourceStrings2.GetResourceString(5247);
            processAllButton.Size = new Size(105, 23);
            processAllButton.TabIndex = 6;
            processAllButton.Text = ResourceStrings2.GetResourceString(30462);
            processAllButton.UseCompatibleTextRendering = true;
            processAllButton.UseVisualStyleBackColor = true;
            processAllButton.Click += OnProcessAllClick;
            exportGrid.AllowUserToAddRows = false;
            exportGrid.AllowUserToDeleteRows = false;
            o.Alignment = DataGridViewContentAlignment.MiddleLeft;
            o.BackColor = System.Drawing.SystemColors.Control;
            o.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            o.ForeColor = System.Drawing.SystemColors.WindowText;
            o.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            o.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            o.WrapMode = DataGridViewTriState.True;
            exportGrid.ColumnHeadersDefaultCellStyle = o;
            exportGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            p.Alignment = DataGridViewContentAlignment.MiddleLeft;
            p.BackColor = System.Drawing.SystemColors.Window;
            p.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            p.ForeColor = System.Drawing.SystemColors.ControlText;
            p.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            p.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            p.WrapMode = DataGridViewTriState.False;
            exportGrid.DefaultCellStyle = p;
            exportGrid.Location = new Point(533, 279);
            exportGrid.Name = ResourceStrings2.GetResourceString(30473);
            exportGrid.ReadOnly = true;
            q.Alignment = DataGridViewContentAlignment.MiddleLeft;
            q.BackColor = System.Drawing.SystemColors.Control;
            q.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            q.ForeColor = System.Drawing.SystemColors.WindowText;
            q.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            q.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            q.WrapMode = DataGridViewTriState.True;
            exportGrid.RowHeadersDefaultCellStyle = q;
            exportGrid.RowTemplate.Height = 23;
            exportGrid.Size = new Size(202, 74);
            exportGrid.TabIndex = 7;
            exportGrid.Visible = false;
            previewButton.Location = new Point(326, 528);
            previewButton.Name = ResourceStrings2.GetResourceString(14978);
            previewButton.Size = new Size(80, 23);
            previewButton.TabIndex = 8;
            previewButton.Text = ResourceStrings2.GetResourceString(30484);
            previewButton.UseCompatibleTextRendering = true;
            previewButton.UseVisualStyleBackColor = true;
            previewButton.Click += OnPreviewClick;
            printButton.Location = new Point(423, 528);
            printButton.Name = ResourceStrings2.GetResourceString(15008);
            printButton.Size = new Size(99, 23);
            printButton.TabIndex = 9;
            printButton.Text = ResourceStrings2.GetResourceString(30493);
            printButton.UseCompatibleTextRendering = true;
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += OnPrintButtonClick;
            btnOk.Location = new Point(156, 527);
            btnOk.Name = ResourceStrings2.GetResourceString(4894);
            btnOk.Size = new Size(71, 23);
            btnOk.TabIndex = 10;
            btnOk.Text = ResourceStrings2.GetResourceString(30502);
            btnOk.UseCompatibleTextRendering = true;
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Visible = false;
            btnOk.Click += OnClearClick;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(784, 562);
            base.Controls.Add(btnOk);
            base.Controls.Add(printButton);
            base.Controls.Add(previewButton);
            base.Controls.Add(exportGrid);
            base.Controls.Add(processAllButton);
            base.Controls.Add(noButton);
            base.Controls.Add(recordGrid);
            base.Controls.Add(yesButton);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ResourceStrings2.GetResourceString(30511);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResourceStrings2.GetResourceString(30518);
            FormClosing += OnFormClosing;
            base.Load += OnFormLoad;
            ((ISupportInitialize)recordGrid).EndInit();
            ((ISupportInitialize)exportGrid).EndInit();
            ResumeLayout(false);
        }
    }
}
