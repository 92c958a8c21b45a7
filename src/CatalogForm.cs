/*
 * A Windows Forms dialog that lists records in a read-only grid, lets the user rename or act on
 * the selected record, and edits three stored settings values. On load it runs activation checks,
 * may swap in texts read from resources, and then LoadData fills both the settings controls and
 * the grid. The selected record's id is kept as the text of lblSelectedId. The button handlers
 * read that id to build the strings they pass to dataAccess, and they call LoadData again after a
 * change so the screen shows the stored state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace App
{
    public class CatalogForm : Form
    {
        private System.ComponentModel.IContainer components=null;
        private DataGridView gridItems;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private Label lblSelectedId;
        private Label lblName;
        private TextBox txtName;
        private Label lblTip;
        private Label lblNote1;
        private Label lblNote2;
        private Label lblNote3;
        private Button yesButton;
        private Button noButton;
        private TextBox txtPrimary;
        private Label lblPrimary;
        private CheckBox chkOption;
        private GroupBox grpSettings;
        private GroupBox grpItems;
        private Button btnApply;
        private Label lblNote4;
        private Label lblSecondary;
        private TextBox txtSecondary;
        private Label lblNote5;
        /// <summary>
        /// A single helper instance serves every query and update made by the handlers below.
        /// </summary>
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Shared helper used for activation checks, message boxes, confirmation prompts and
        /// flashing a control to draw attention.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();
        public CatalogForm()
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
        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and lays out every control, with layout suspended until all properties are set.
        /// The wiring does not follow the button names: noButton runs OnAddClick, yesButton runs
        /// OnSaveClick, btnApply runs OnSearchClick, and the form's Load event runs OnFormLoad.
        /// </summary>
        private void InitializeComponent()
        {
            gridItems = new DataGridView();

            idColumn = new DataGridViewTextBoxColumn();

            nameColumn = new DataGridViewTextBoxColumn();

            lblSelectedId = new Label();

            lblName = new Label();

            txtName = new TextBox();

            lblTip = new Label();

            lblNote1 = new Label();

            lblNote2 = new Label();

            lblNote3 = new Label();

            yesButton = new Button();

            noButton = new Button();

            txtPrimary = new TextBox();

            lblPrimary = new Label();

            chkOption = new CheckBox();

            grpSettings = new GroupBox();

            btnApply = new Button();

            grpItems = new GroupBox();

            lblNote4 = new Label();

            lblSecondary = new Label();

            txtSecondary = new TextBox();

            lblNote5 = new Label();

            ((System.ComponentModel.ISupportInitialize)(gridItems)).BeginInit();
            grpSettings.SuspendLayout();
            grpItems.SuspendLayout();
            SuspendLayout();
            // 
            // gridItems
            // 
            gridItems.AllowUserToAddRows = false;
            gridItems.AllowUserToDeleteRows = false;
            gridItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridItems.Columns.AddRange(new DataGridViewColumn[] { idColumn, nameColumn });
            gridItems.Location = new Point(16, 20);
            gridItems.MultiSelect = false;
            gridItems.Name = ResourceStrings2.GetResourceString(17713);
            gridItems.ReadOnly = true;
            gridItems.RowTemplate.Height = 23;
            gridItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridItems.Size = new Size(443, 199);
            gridItems.TabIndex = 0;
            gridItems.CellClick += OnGridCellClick;
            gridItems.RowPostPaint += OnRowPostPaint;
            // 
            // idColumn
            // 
            idColumn.DataPropertyName = ResourceStrings2.GetResourceString(7432);

            idColumn.HeaderText = ResourceStrings2.GetResourceString(14511);

            idColumn.Name = ResourceStrings2.GetResourceString(5130);

            idColumn.ReadOnly = true;

            idColumn.Width = 300;
            // 
            // nameColumn
            // 
            nameColumn.DataPropertyName = ResourceStrings2.GetResourceString(12335);

            nameColumn.HeaderText = ResourceStrings2.GetResourceString(49944);

            nameColumn.Name = ResourceStrings2.GetResourceString(12335);

            nameColumn.ReadOnly = true;
            // 
            // lblSelectedId
            // 
            lblSelectedId.AutoSize = true;

            lblSelectedId.Location = new Point(16, 225);

            lblSelectedId.Name = ResourceStrings2.GetResourceString(17764);

            lblSelectedId.Size = new Size(29, 12);

            lblSelectedId.TabIndex = 1;

            lblSelectedId.Text = ResourceStrings2.GetResourceString(17759);
            // 
            // lblName
            // 
            lblName.AutoSize = true;

            lblName.Location = new Point(40, 249);

            lblName.Name = ResourceStrings2.GetResourceString(482);

            lblName.Size = new Size(41, 12);

            lblName.TabIndex = 2;

            lblName.Text = ResourceStrings2.GetResourceString(49944);
            // 
            // txtName
            // 
            txtName.Location = new Point(87, 245);

            txtName.Name = ResourceStrings2.GetResourceString(49951);

            txtName.Size = new Size(94, 21);

            txtName.TabIndex = 3;

            txtName.KeyDown += OnSearchKeyDown;
            // 
            // lblTip
            // 
            lblTip.AutoSize = true;

            lblTip.Font = new Font(ResourceStrings2.GetResourceString(278), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

            lblTip.Location = new Point(12, 421);

            lblTip.Name = ResourceStrings2.GetResourceString(412);

            lblTip.Size = new Size(70, 12);

            lblTip.TabIndex = 4;

            lblTip.Text = ResourceStrings2.GetResourceString(18222);
            // 
            // lblNote1
            // 
            lblNote1.AutoSize = true;

            lblNote1.Location = new Point(12, 442);

            lblNote1.Name = ResourceStrings2.GetResourceString(375);

            lblNote1.Size = new Size(293, 12);

            lblNote1.TabIndex = 5;

            lblNote1.Text = ResourceStrings2.GetResourceString(49970);
            // 
            // lblNote2
            // 
            lblNote2.Location = new Point(12, 465);

            lblNote2.Name = ResourceStrings2.GetResourceString(342);

            lblNote2.Size = new Size(476, 33);

            lblNote2.TabIndex = 6;

            lblNote2.Text = ResourceStrings2.GetResourceString(50021);
            // 
            // lblNote3
            // 
            lblNote3.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));

            lblNote3.Location = new Point(12, 519);

            lblNote3.Name = ResourceStrings2.GetResourceString(283);

            lblNote3.Size = new Size(476, 26);

            lblNote3.TabIndex = 7;

            lblNote3.Tag = ResourceStrings2.GetResourceString(12455);

            lblNote3.Text = ResourceStrings2.GetResourceString(50070);
            // 
            // yesButton
            // 
            yesButton.Location = new Point(269, 245);

            yesButton.Name = ResourceStrings2.GetResourceString(455);

            yesButton.Size = new Size(64, 23);

            yesButton.TabIndex = 8;

            yesButton.Text = ResourceStrings2.GetResourceString(3744);

            yesButton.UseVisualStyleBackColor = true;

            yesButton.Click += OnSaveClick;
            // 
            // noButton
            // 
            noButton.Location = new Point(187, 245);

            noButton.Name = ResourceStrings2.GetResourceString(435);

            noButton.Size = new Size(64, 23);

            noButton.TabIndex = 9;

            noButton.Text = ResourceStrings2.GetResourceString(50141);

            noButton.UseVisualStyleBackColor = true;

            noButton.Click += OnAddClick;
            // 
            // txtPrimary
            // 
            txtPrimary.Location = new Point(187, 13);

            txtPrimary.Name = ResourceStrings2.GetResourceString(50146);

            txtPrimary.Size = new Size(70, 21);

            txtPrimary.TabIndex = 11;
            // 
            // lblPrimary
            // 
            lblPrimary.ImageAlign = ContentAlignment.TopLeft;

            lblPrimary.Location = new Point(15, 18);

            lblPrimary.Name = ResourceStrings2.GetResourceString(3882);

            lblPrimary.Size = new Size(166, 12);

            lblPrimary.TabIndex = 10;

            lblPrimary.Text = ResourceStrings2.GetResourceString(50161);

            lblPrimary.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkOption
            // 
            chkOption.AutoSize = true;

            chkOption.Location = new Point(187, 66);

            chkOption.Name = ResourceStrings2.GetResourceString(50180);

            chkOption.Size = new Size(132, 16);

            chkOption.TabIndex = 12;

            chkOption.Text = ResourceStrings2.GetResourceString(50193);

            chkOption.UseVisualStyleBackColor = true;
            // 
            // grpSettings
            // 
            grpSettings.Controls.Add(lblSecondary);

            grpSettings.Controls.Add(txtSecondary);

            grpSettings.Controls.Add(btnApply);

            grpSettings.Controls.Add(lblPrimary);

            grpSettings.Controls.Add(chkOption);

            grpSettings.Controls.Add(txtPrimary);

            grpSettings.Location = new Point(14, 292);

            grpSettings.Name = ResourceStrings2.GetResourceString(14824);

            grpSettings.Size = new Size(474, 121);

            grpSettings.TabIndex = 13;

            grpSettings.TabStop = false;
            // 
            // btnApply
            // 
            btnApply.Location = new Point(186, 86);

            btnApply.Name = ResourceStrings2.GetResourceString(4894);

            btnApply.Size = new Size(64, 23);

            btnApply.TabIndex = 13;

            btnApply.Text = ResourceStrings2.GetResourceString(3744);

            btnApply.UseVisualStyleBackColor = true;

            btnApply.Click += OnSearchClick;
            // 
            // grpItems
            // 
            grpItems.Controls.Add(gridItems);

            grpItems.Controls.Add(lblSelectedId);

            grpItems.Controls.Add(noButton);

            grpItems.Controls.Add(lblName);

            grpItems.Controls.Add(yesButton);

            grpItems.Controls.Add(txtName);

            grpItems.Location = new Point(14, 11);

            grpItems.Name = ResourceStrings2.GetResourceString(3749);

            grpItems.Size = new Size(474, 277);

            grpItems.TabIndex = 14;

            grpItems.TabStop = false;

            grpItems.Text = ResourceStrings2.GetResourceString(15023);
            // 
            // lblNote4
            // 
            lblNote4.AutoSize = true;

            lblNote4.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));

            lblNote4.Location = new Point(12, 498);

            lblNote4.Name = ResourceStrings2.GetResourceString(513);

            lblNote4.Size = new Size(353, 12);

            lblNote4.TabIndex = 15;

            lblNote4.Tag = ResourceStrings2.GetResourceString(12455);

            lblNote4.Text = ResourceStrings2.GetResourceString(50212);
            // 
            // lblSecondary
            // 
            lblSecondary.ImageAlign = ContentAlignment.TopLeft;

            lblSecondary.Location = new Point(15, 44);

            lblSecondary.Name = ResourceStrings2.GetResourceString(3828);

            lblSecondary.Size = new Size(166, 12);

            lblSecondary.TabIndex = 14;

            lblSecondary.Text = ResourceStrings2.GetResourceString(50273);

            lblSecondary.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSecondary
            // 
            txtSecondary.Location = new Point(187, 39);

            txtSecondary.Name = ResourceStrings2.GetResourceString(50292);

            txtSecondary.Size = new Size(70, 21);

            txtSecondary.TabIndex = 15;

            txtSecondary.KeyDown += OnAmountKeyDown;
            // 
            // lblNote5
            // 
            lblNote5.AutoSize = true;

            lblNote5.Location = new Point(12, 553);

            lblNote5.Name = ResourceStrings2.GetResourceString(3914);

            lblNote5.Size = new Size(125, 12);

            lblNote5.TabIndex = 16;

            lblNote5.Text = ResourceStrings2.GetResourceString(50311);
            // 
            // CatalogForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);

            AutoScaleMode = AutoScaleMode.Font;

            ClientSize = new Size(502, 573);

            Controls.Add(lblNote5);

            Controls.Add(lblNote4);

            Controls.Add(grpItems);

            Controls.Add(grpSettings);

            Controls.Add(lblNote3);

            Controls.Add(lblNote2);

            Controls.Add(lblNote1);

            Controls.Add(lblTip);

            MaximizeBox = false;

            MinimizeBox = false;

            Name = ResourceStrings2.GetResourceString(50334);

            StartPosition = FormStartPosition.CenterScreen;

            Text = ResourceStrings2.GetResourceString(15023);
            Load += OnFormLoad;

            ((System.ComponentModel.ISupportInitialize)(gridItems)).EndInit();

            grpSettings.ResumeLayout(false);

            grpSettings.PerformLayout();

            grpItems.ResumeLayout(false);

            grpItems.PerformLayout();

            ResumeLayout(false);

            PerformLayout();
        }
        #endregion

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted literal, so O'Neil
            // becomes O''Neil. A null value gives an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void OnFormLoad(System.Object sender, System.EventArgs e)
        {
            errorLogger.GetMachineCode();
            errorLogger.CheckActivation();
            if (false == AppConfig.IsActivated)
            {
                Close();
            }
            // Cleared so that no id shows until LoadData selects the first row.
            lblSelectedId.Text = "";
            // When a language file is in use, each visible text set in InitializeComponent is
            // replaced here.
            if (AppConfig.UseLanguageFile)
            {
                lblNote3.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(50349));
                Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15207));
                grpItems.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15207));
                gridItems.Columns[0].HeaderText = ResourceStrings2.GetResourceString(50356);
                gridItems.Columns[1].HeaderText = ResourceStrings2.GetResourceString(12335);
                lblName.Text = ResourceStrings2.GetResourceString(12335);
                noButton.Text = ResourceStrings2.GetResourceString(50377);
                yesButton.Text = ResourceStrings2.GetResourceString(34061);
                btnApply.Text = ResourceStrings2.GetResourceString(34061);
                lblPrimary.Text = ResourceStrings2.GetResourceString(50388);
                chkOption.Text = ResourceStrings2.GetResourceString(50447);
                lblTip.Text = ResourceStrings2.GetResourceString(50524);
                lblNote1.Text = ResourceStrings2.GetResourceString(50545);
                lblNote2.Text = ResourceStrings2.GetResourceString(50672);
                lblSecondary.Text = ResourceStrings2.GetResourceString(50856);
                lblNote4.Text = ResourceStrings2.GetResourceString(50907);
                lblNote5.Text = ResourceStrings2.GetResourceString(51059);
            }
            LoadData();
        }

        /// <summary>
        /// The first query must return at least one row, because row 0 is read without a check. Its
        /// three columns fill the settings controls.
        /// </summary>
        void LoadData()
        {
            string sql = ResourceStrings2.GetResourceString(3364);
            System.Data.DataTable table;
            table = dataAccess.QueryDataSet(sql).Tables[0];
            txtPrimary.Text = Convert.ToString(table.Rows[0][ResourceStrings2.GetResourceString(15363)]);
            // The stored flag is shown inverted: a stored true leaves the box unchecked.
            // OnSearchClick writes the inverse back, so the value round-trips.
            chkOption.Checked = !Convert.ToBoolean(table.Rows[0][ResourceStrings2.GetResourceString(15336)]);
            txtSecondary.Text = Convert.ToString(table.Rows[0][ResourceStrings2.GetResourceString(29238)]);
            // Keeps only the two designer columns, which bind to the data through their
            // DataPropertyName.
            gridItems.AutoGenerateColumns = false;
            sql = ResourceStrings2.GetResourceString(51158);
            dataAccess.FillGrid(sql, gridItems);
            // With an empty grid, the label and name box keep whatever values they held before.
            if (gridItems.Rows.Count > 0)
            {
                lblSelectedId.Text = Convert.ToString(gridItems.Rows[0].Cells[0].Value);
                txtName.Text = Convert.ToString(gridItems.Rows[0].Cells[1].Value);
            }
        }

        private void OnGridCellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the column header was clicked, and it has no data to copy.
            if (e.RowIndex == -1)
            {
                return;
            }
            lblSelectedId.Text = Convert.ToString(gridItems.Rows[e.RowIndex].Cells[0].Value);
            txtName.Text = Convert.ToString(gridItems.Rows[e.RowIndex].Cells[1].Value);
            txtName.Focus();
        }

        private void OnSearchKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            txtName.Text = Convert.ToString(e.KeyCode);
        }

        private void OnAddClick(System.Object sender, System.EventArgs e)
        {
            // Acts only after the user confirms a prompt that shows the selected id. The third
            // argument is a fixed fragment wrapped around the escaped id.
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(51245)) + lblSelectedId.Text)) {
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(7395), ResourceStrings2.GetResourceString(51252), string.Concat(ResourceStrings2.GetResourceString(20691), EscapeSql(lblSelectedId.Text), ResourceStrings2.GetResourceString(3454)));
                txtName.Text = "";
                // Reloads so that the grid and the first-row selection reflect the change.
                LoadData();
            }
        }

        private void OnSaveClick(System.Object sender, System.EventArgs e)
        {
            // Two guards run first, and each shows a message and flashes the control at fault. The
            // first catches an empty grid, and the second catches a name that is blank after
            // trimming.
            if (gridItems.Rows.Count == 0) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(51271)));
                errorLogger.StartFlashing(gridItems);
                return;
            }
            if (txtName.Text.Trim() == "") {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(51278)));
                errorLogger.StartFlashing(txtName);
                return;
            }
            // The escaped id and name are spliced between fixed fragments. If the first cell of
            // the result equals a fixed value, the name is rejected with a message that ends in
            // that name.
            string sql = ResourceStrings2.GetResourceString(51285)+EscapeSql(lblSelectedId.Text)+ResourceStrings2.GetResourceString(51386)+EscapeSql(txtName.Text)+ResourceStrings2.GetResourceString(3454);
            System.Data.DataTable table;
            table = dataAccess.QueryDataSet(sql).Tables[0];
            if (Convert.ToString(table.Rows[0][0]) == ResourceStrings2.GetResourceString(8370)) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(51415)) + txtName.Text);
                return;
            }
            // The same id-based condition as in OnAddClick picks the record, and the middle
            // argument carries the new name.
            dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(7395), string.Concat(ResourceStrings2.GetResourceString(51422), EscapeSql(txtName.Text), ResourceStrings2.GetResourceString(3454)), string.Concat(ResourceStrings2.GetResourceString(20691), EscapeSql(lblSelectedId.Text), ResourceStrings2.GetResourceString(3454)));
            LoadData();
        }

        private void OnSearchClick(System.Object sender, System.EventArgs e)
        {
            // The edition is compared case-insensitively through ToUpper. For that edition the
            // settings are left untouched and no message is shown.
            if (AppConfig.Edition.ToUpper() == ResourceStrings2.GetResourceString(12765).ToUpper()) {
                return;
            }
            // All three settings are written in one call. The checkbox is inverted as in LoadData,
            // so an unchecked box is written as True, and both text boxes are escaped.
            dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), string.Concat(new string[] { ResourceStrings2.GetResourceString(51439), (false == chkOption.Checked).ToString(), ResourceStrings2.GetResourceString(51470), EscapeSql(txtPrimary.Text), ResourceStrings2.GetResourceString(51505), EscapeSql(txtSecondary.Text), ResourceStrings2.GetResourceString(3454) }), ResourceStrings2.GetResourceString(3711));
            errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(51540)));
        }

        /// <summary>
        /// Draws a 1-based row number, so row index 0 shows 1, placed 12 pixels right of and 5
        /// pixels below the row's top-left corner in the row header's fore colour. Any drawing
        /// error is reported in a message box instead of being thrown.
        /// </summary>
        private void OnRowPostPaint(System.Object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush brush = new SolidBrush(gridItems.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber;
                rowNumber = e.RowIndex + 1;
                string text = rowNumber.ToString();
                e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 5);
            }
            catch (System.Exception ex) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16203)) + ex.Message);
            }
        }

        private void OnAmountKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            txtSecondary.Text = Convert.ToString(e.KeyCode);
        }
    }
}
