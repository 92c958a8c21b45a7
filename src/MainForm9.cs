/*
 * Shows the rows of the T_User table in a read-only grid, each with a picture and one formatted
 * text summary, and lets the user open an ImportForm inside a MainWindow7 dialog or run a
 * confirmed set of statements for the selected row. Opening the import dialog either blank or
 * preset from the selected row's hidden columns happens through static ImportForm fields, which
 * must be set before the form is created. LoadProduceToDataGridView rebuilds the grid on load,
 * after the statements run, and whenever an ImportForm raises Notified. Hidden columns are looked
 * up by Name, so their names and the shown columns' order must stay in step with
 * InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public class MainForm9 : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button noButton;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkColumn;
        private System.Windows.Forms.DataGridViewImageColumn imageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn message;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateFormatColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lblName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn folderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outputColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetColumn;

        /// <summary>
        /// Used for exception logging, the yes/no prompt, message boxes and log entries.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        /// Runs the queries that fill the grid and the statements issued by OnSearchClick.
        /// </summary>
        private SqliteHelper dataAccess = new SqliteHelper();

        public MainForm9()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order matters, because the Load handler relabels Columns[1] and Columns[2] by
        /// index, which are imageColumn and message. Grid rows are 100 pixels tall to fit the
        /// zoomed picture and the row number drawn in RowPostPaint. Single selection keeps at most
        /// one selected row for the button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.noButton = new System.Windows.Forms.Button();
            this.yesButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.checkColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.imageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateFormatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.checkColumn,
                this.imageColumn,
                this.message,
                this.dateFormatColumn,
                this.lblName,
                this.sourceColumn,
                this.folderColumn,
                this.outputColumn,
                this.keyColumn,
                this.targetColumn});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Location = new System.Drawing.Point(8, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = ResourceStrings2.GetResourceString(42888);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 40;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            this.dataGridView1.RowTemplate.Height = 100;
            this.dataGridView1.Size = new System.Drawing.Size(756, 533);
            this.dataGridView1.TabIndex = 201;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(164, 551);
            this.btnOk.Name = ResourceStrings2.GetResourceString(4894);
            this.btnOk.Size = new System.Drawing.Size(67, 24);
            this.btnOk.TabIndex = 199;
            this.btnOk.Text = ResourceStrings2.GetResourceString(42903);
            this.btnOk.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // noButton
            // 
            this.noButton.Location = new System.Drawing.Point(86, 551);
            this.noButton.Name = ResourceStrings2.GetResourceString(435);
            this.noButton.Size = new System.Drawing.Size(67, 24);
            this.noButton.TabIndex = 198;
            this.noButton.Text = ResourceStrings2.GetResourceString(20830);
            this.noButton.Click += new System.EventHandler(this.OnAddClick);
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(8, 551);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new System.Drawing.Size(67, 24);
            this.yesButton.TabIndex = 197;
            this.yesButton.Text = ResourceStrings2.GetResourceString(20909);
            this.yesButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(697, 551);
            this.closeButton.Name = ResourceStrings2.GetResourceString(5188);
            this.closeButton.Size = new System.Drawing.Size(67, 24);
            this.closeButton.TabIndex = 204;
            this.closeButton.Text = ResourceStrings2.GetResourceString(450);
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // checkColumn
            // 
            this.checkColumn.HeaderText = ResourceStrings2.GetResourceString(17708);
            this.checkColumn.Name = ResourceStrings2.GetResourceString(42912);
            this.checkColumn.ReadOnly = true;
            this.checkColumn.Visible = false;
            this.checkColumn.Width = 35;
            // 
            // imageColumn
            // 
            this.imageColumn.DataPropertyName = "头像";
            this.imageColumn.FillWeight = 80F;
            this.imageColumn.HeaderText = ResourceStrings2.GetResourceString(42932);
            this.imageColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.imageColumn.Name = ResourceStrings2.GetResourceString(28084);
            this.imageColumn.ReadOnly = true;
            // 
            // message
            // 
            this.message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.message.DataPropertyName = "操作";
            this.message.HeaderText = ResourceStrings2.GetResourceString(42950);
            this.message.Name = ResourceStrings2.GetResourceString(5044);
            this.message.ReadOnly = true;
            // 
            // dateFormatColumn
            // 
            this.dateFormatColumn.DataPropertyName = ResourceStrings2.GetResourceString(3691);
            this.dateFormatColumn.HeaderText = ResourceStrings2.GetResourceString(42955);
            this.dateFormatColumn.Name = ResourceStrings2.GetResourceString(23322);
            this.dateFormatColumn.ReadOnly = true;
            this.dateFormatColumn.Visible = false;
            // 
            // lblName
            // 
            this.lblName.DataPropertyName = ResourceStrings2.GetResourceString(14520);
            this.lblName.HeaderText = ResourceStrings2.GetResourceString(14529);
            this.lblName.Name = ResourceStrings2.GetResourceString(14520);
            this.lblName.ReadOnly = true;
            this.lblName.Visible = false;
            // 
            // sourceColumn
            // 
            this.sourceColumn.DataPropertyName = ResourceStrings2.GetResourceString(7432);
            this.sourceColumn.HeaderText = ResourceStrings2.GetResourceString(14511);
            this.sourceColumn.Name = ResourceStrings2.GetResourceString(5130);
            this.sourceColumn.ReadOnly = true;
            this.sourceColumn.Visible = false;
            // 
            // folderColumn
            // 
            this.folderColumn.DataPropertyName = "image";
            this.folderColumn.HeaderText = ResourceStrings2.GetResourceString(42964);
            this.folderColumn.Name = ResourceStrings2.GetResourceString(7315);
            this.folderColumn.ReadOnly = true;
            this.folderColumn.Visible = false;
            // 
            // outputColumn
            // 
            this.outputColumn.DataPropertyName = ResourceStrings2.GetResourceString(4317);
            this.outputColumn.HeaderText = ResourceStrings2.GetResourceString(42950);
            this.outputColumn.Name = ResourceStrings2.GetResourceString(4317);
            this.outputColumn.ReadOnly = true;
            this.outputColumn.Visible = false;
            // 
            // keyColumn
            // 
            this.keyColumn.DataPropertyName = ResourceStrings2.GetResourceString(14520);
            this.keyColumn.HeaderText = ResourceStrings2.GetResourceString(14529);
            this.keyColumn.Name = ResourceStrings2.GetResourceString(14534);
            this.keyColumn.ReadOnly = true;
            this.keyColumn.Visible = false;
            // 
            // targetColumn
            // 
            this.targetColumn.DataPropertyName = ResourceStrings2.GetResourceString(7451);
            this.targetColumn.HeaderText = ResourceStrings2.GetResourceString(30418);
            this.targetColumn.Name = ResourceStrings2.GetResourceString(42977);
            this.targetColumn.ReadOnly = true;
            this.targetColumn.Visible = false;
            // 
            // MainForm9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 586);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.Name = ResourceStrings2.GetResourceString(42990);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceStrings2.GetResourceString(43015);
            this.Load += new System.EventHandler(this.LuckDrawForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

        private void LuckDrawForm_Load(object sender, EventArgs e)
        {
            // When a language file is in use, visible texts are replaced by entries read from it.
            if (AppConfig.UseLanguageFile)
            {
                this.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43024));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43031));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43038));
                btnOk.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43045));
                closeButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(28));
                dataGridView1.Columns[1].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43052));
                dataGridView1.Columns[2].HeaderText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43059));
            }
            // Must be set before binding in LoadProduceToDataGridView, so that only the designed
            // columns show, matched by DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;
            LoadProduceToDataGridView();
        }

        /// <summary>
        /// Adds two computed columns to the queried table, fills them row by row with one count
        /// query per row, then binds the table's view.
        /// </summary>
        private void LoadProduceToDataGridView()
        {
            try
            {
                string sql = "select * from T_User";
                DataSet ds = dataAccess.QueryDataSet(sql);
                DataTable dt = ds.Tables[0];
                // Its name and Image type match imageColumn's DataPropertyName, so the grid draws
                // the picture directly.
                DataColumn imageColumn = new DataColumn();
                imageColumn.ColumnName = "头像";
                imageColumn.DataType = typeof(Image);
                dt.Columns.Add(imageColumn);

                // No DataType is given, so it holds strings; the name matches the message column.
                DataColumn textColumn = new DataColumn();
                textColumn.ColumnName = "操作";
                dt.Columns.Add(textColumn);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    try
                    {
                        // The path is the startup folder, a resource fragment and the row's
                        // "image" value. Any failure to load, such as a missing file, falls back
                        // to NoImage.
                        dr["头像"] = Image.FromFile(Application.StartupPath + ResourceStrings2.GetResourceString(1906) + dr["image"].ToString());
                    }
                    catch (Exception)
                    {
                        dr["头像"] = Properties.Resources.NoImage;
                    }
                    // The first cell of the first result row is taken as the used count for this
                    // row's value.
                    sql = ResourceStrings2.GetResourceString(27859) + EscapeSql(dr[ResourceStrings2.GetResourceString(7432)].ToString()) + ResourceStrings2.GetResourceString(3454);
                    DataSet countSet = dataAccess.QueryDataSet(sql);
                    int used = Convert.ToInt32(countSet.Tables[0].Rows[0][0]);
                    // Remaining count is the row's numeric quota column minus used, e.g. 10 - 3 =
                    // 7.
                    int left = Convert.ToInt32(dr[ResourceStrings2.GetResourceString(14520)]) - used;
                    string state = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15478));
                    // The suffix stays only when the row's flag column is true; otherwise it is
                    // emptied.
                    if (!Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(15465)]))
                    {
                        state = "";
                    }
                    // The language-file format string receives six values in this order: value
                    // plus suffix, a fixed resource text, target, quota, used and remaining.
                    dr["操作"] = string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43149)),
                        dr[ResourceStrings2.GetResourceString(7432)].ToString() + state,
                        ResourceStrings2.GetResourceString(14356),
                        dr[ResourceStrings2.GetResourceString(7451)].ToString(),
                        dr[ResourceStrings2.GetResourceString(14520)].ToString(),
                        used.ToString(),
                        left.ToString());
                    countSet.Dispose();
                }

                // Clearing the selection leaves no row preselected, so the button handlers fall
                // back to row 0.
                this.dataGridView1.DataSource = dt.DefaultView;
                this.dataGridView1.ClearSelection();
            }
            catch (Exception ex)
            {
                // Any failure is logged and the grid keeps whatever it showed before.
                errorLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("'", "''");
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Opens the import dialog with autoRun off. Reloading happens through the Notified
            // callback, and ShowDialog blocks until the host window closes.
            ImportForm.autoRun = false;
            ImportForm form = new ImportForm();
            form.Notified += new ImportForm.NotifyHandler(CallBackFun);
            MainWindow7 window = new MainWindow7();
            window.HostForm = form;
            window.ShowDialog();
        }

        /// <summary>
        /// Reloads the grid when an ImportForm reports back.
        /// </summary>
        private void CallBackFun()
        {
            LoadProduceToDataGridView();
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            // The last selected row wins, and row 0 is used when none is selected. The empty-grid
            // check after the loop stops Rows[index] from throwing.
            int index = 0;
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                index = row.Index;
            }
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            DataGridViewRow selected = dataGridView1.Rows[index];
            // These static values persist after the dialog closes, until another handler
            // overwrites them.
            ImportForm.autoRun = true;
            ImportForm.defaultSource = selected.Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString();
            ImportForm.defaultTarget = selected.Cells[ResourceStrings2.GetResourceString(42977)].Value.ToString();
            ImportForm.defaultKey = selected.Cells[ResourceStrings2.GetResourceString(14534)].Value.ToString();
            // The folder value has one resource fragment removed before use.
            ImportForm.outputFolder = selected.Cells[ResourceStrings2.GetResourceString(7315)].Value.ToString().Replace(ResourceStrings2.GetResourceString(43156), "");
            ImportForm.dateFormat = selected.Cells[ResourceStrings2.GetResourceString(23322)].Value.ToString();
            ImportForm.defaultOutput = selected.Cells[ResourceStrings2.GetResourceString(4317)].Value.ToString();
            ImportForm form = new ImportForm();
            form.Notified += new ImportForm.NotifyHandler(CallBackFun);
            MainWindow7 window = new MainWindow7();
            window.HostForm = form;
            window.ShowDialog();
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            // Nothing runs unless the user confirms the prompt.
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43175)), ResourceStrings2.GetResourceString(43182)))
            {
                // Picks the row the same way as OnAddClick.
                int index = 0;
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    index = row.Index;
                }
                if (dataGridView1.Rows.Count == 0)
                {
                    return;
                }
                DataGridViewRow selected = dataGridView1.Rows[index];
                string dateValue = selected.Cells[ResourceStrings2.GetResourceString(23322)].Value.ToString();
                string id = selected.Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString();
                // Each of the four statements is a resource prefix, the escaped id and the same
                // suffix, sent as a separate call.
                dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(17322) + EscapeSql(id) + ResourceStrings2.GetResourceString(3454));
                dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(39437) + EscapeSql(id) + ResourceStrings2.GetResourceString(3454));
                dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(34290) + EscapeSql(id) + ResourceStrings2.GetResourceString(3454));
                dataAccess.ExecuteInTransaction(ResourceStrings2.GetResourceString(22406) + EscapeSql(id) + ResourceStrings2.GetResourceString(3454));
                // The date value is escaped but appended with no closing suffix.
                string sql = ResourceStrings2.GetResourceString(43195) + EscapeSql(dateValue);
                dataAccess.ExecuteStatementInTransaction(sql);
                // Logs the action with the row's id, tells the user, then reloads so the grid
                // shows the new counts.
                errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43260)),
                    ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(43260)) + selected.Cells[ResourceStrings2.GetResourceString(5130)].Value.ToString());
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16089)));
                LoadProduceToDataGridView();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Closes the form with an OK result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try {
                SolidBrush rowNumberBrush = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);

                int rowNumber = 0;
                // Row numbers are 1-based: RowIndex 0 draws "1", 12 pixels right and 35 pixels
                // down from the row's top-left corner.
                rowNumber = e.RowIndex + 1;
                String text = rowNumber.ToString();
                e.Graphics.DrawString(text, e.InheritedRowStyle.Font, rowNumberBrush, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 35);
            }catch(Exception ex)
            {
                // A drawing failure is shown to the user rather than stopping painting.
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)) + ex.Message);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header has RowIndex -1 and is ignored. Otherwise the whole row becomes
            // the only selection.
            if (e.RowIndex > -1)
            {
                this.dataGridView1.ClearSelection();
                this.dataGridView1.Rows[e.RowIndex].Selected = true;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.dataGridView1.ClearSelection();
                this.dataGridView1.Rows[e.RowIndex].Selected = true;
                // Selects the row first so OnAddClick picks it up; the handler ignores its
                // arguments, so nulls are passed.
                OnAddClick(null, null);
            }
        }
    }
}
