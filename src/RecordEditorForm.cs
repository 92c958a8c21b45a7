/*
 * The form edits one record picked by recordKey. On load it localizes the captions when the
 * language file is on and chooses the key and captions by IsNew. LoadRecord then fills the
 * quantity, multiplier, flag and image, and LoadGrid fills the allocation grid. lblTotal shows
 * quantity times multiplier, and RecalculateRemaining gives the row marked current whatever the
 * other rows leave, summing all rows into lblAllocatedTotal. The add button rewrites the selected
 * row's allocation and then the current row's remainder. OK saves only if the license state
 * passes, the two totals match and both numbers are positive; it then closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public class RecordEditorForm : Form
    {
        /// <summary>
        /// The remainder RecalculateRemaining last gave the current row. OnAddClick and
        /// OnSearchClick write it back, so it is only correct after a recalculation.
        /// </summary>
        private int remainingCount;
        private bool isNew;
        private bool isReadOnly;
        /// <summary>
        /// Set only by a successful OnSearchClick; OnFormClosing turns it into DialogResult.OK, so
        /// any other close leaves the dialog result untouched.
        /// </summary>
        private bool saved;
        private IContainer components = null;
        private Label chkRetry;
        private PictureBox pictureBox;
        private Label chkEnableOptions;
        private TextBox txtQuantity;
        private Button yesButton;
        private DataGridView dataGridView;
        private GroupBox grpDetails;
        private GroupBox grpAllocation;
        private Label lblAllocatedTotal;
        private Label chkIndex;
        private Button noButton;
        private TextBox txtAllocation;
        private Label chkSilent;
        private Label lblSelectedName;
        private Label lblTarget;
        private Label chkLog;
        private Label chkSync;
        private Label chkCache;
        private Button btnOk;
        private Label lblTotal;
        private Label chkMetrics;
        private Label chkCompress;
        private TextBox txtMultiplier;
        private Label lblHint;
        private CheckBox chkFlag;
        private CheckBox chkNoImage;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn lblLimit;
        private DataGridViewTextBoxColumn colCount;
        private DataGridViewTextBoxColumn colIsCurrent;
        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Image file name, read from the record or set by SelectImage after a copy; OnSearchClick
        /// writes it back.
        /// </summary>
        private string imageName = "";
        /// <summary>
        /// Name of the current grid row without its marker suffix, captured in RecalculateRemaining
        /// and used to rewrite that row's allocation.
        /// </summary>
        private string currentName = "";
        /// <summary>
        /// Spliced into every query; OnFormLoad overwrites it by IsNew before LoadRecord runs.
        /// </summary>
        private string recordKey = Str(16679);
        private string actionWord = Localized(16651);

        public RecordEditorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads: OnFormLoad and LoadRecord read it to pick the key,
        /// captions and the image and checkbox fields.
        /// </summary>
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        private static string Str(int id)
        {
            return ResourceStrings2.GetResourceString(id);
        }

        /// <summary>
        /// Unlike Str, the resource string is not shown as is but passed on to
        /// ResourceStrings.ReadResourceByPath.
        /// </summary>
        private static string Localized(int id)
        {
            return ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(id));
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces text in each direct child and in the children of direct GroupBox children only;
        /// deeper controls and grid headers are untouched. The exact type test skips GroupBox
        /// subclasses.
        /// </summary>
        private static void ReplaceControlTexts(Control parent, string oldText, string newText)
        {
            foreach (Control control in parent.Controls)
            {
                control.Text = control.Text.Replace(oldText, newText);
                if (control.GetType() == typeof(GroupBox))
                {
                    foreach (Control child in control.Controls)
                    {
                        child.Text = child.Text.Replace(oldText, newText);
                    }
                }
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            lblSelectedName.Text = "";
            if (AppConfig.UseLanguageFile)
            {
                btnOk.Text = Localized(3283);
                this.Text = Localized(16504);
                grpDetails.Text = Localized(16511);
                grpAllocation.Text = Localized(16518);
                chkEnableOptions.Text = Localized(16525);
                chkCompress.Text = Localized(16532);
                chkRetry.Text = Localized(16539);
                yesButton.Text = Localized(16546);
                chkNoImage.Text = Localized(16553);
                chkFlag.Text = Localized(16560);
                chkSilent.Text = Localized(16567);
                noButton.Text = Localized(16574);
                chkIndex.Text = Localized(16581);
                chkMetrics.Text = Localized(16588);
                chkCache.Text = Localized(16595);
                lblTarget.Text = Localized(16602);
                chkLog.Text = Localized(16609);
                chkSync.Text = Localized(16616);
                lblHint.Text = Localized(16623);
                dataGridView.Columns[0].HeaderText = Localized(16630);
                dataGridView.Columns[1].HeaderText = Localized(16637);
                dataGridView.Columns[2].HeaderText = Localized(16644);
            }
            // With auto-generation off, binding fills only the four designer columns through
            // DataPropertyName, and other query columns stay hidden.
            dataGridView.AutoGenerateColumns = false;
            // Each branch swaps the other mode's word for its own, so captions end up in the
            // current mode whichever text they started with.
            if (IsNew)
            {
                ReplaceControlTexts(this, Localized(16651), Localized(16658));
                recordKey = Str(16665);
                this.Text = Localized(16672);
                actionWord = Localized(16658);
                chkNoImage.Visible = true;
            }
            else
            {
                ReplaceControlTexts(this, Localized(16658), Localized(16651));
                recordKey = Str(16679);
                this.Text = Localized(16686);
                actionWord = Localized(16658);
                chkNoImage.Visible = false;
            }
            // Runs last so the queries use the recordKey chosen above.
            LoadRecord();
        }

        private void LoadRecord()
        {
            string query = string.Concat(Str(16693), recordKey, Str(16762));
            DataSet dataSet = dataAccess.QueryDataSet(query);
            // Only the first row of the first table is read; an empty result makes Rows[0] throw,
            // and nothing here catches it.
            DataRow row = dataSet.Tables[0].Rows[0];
            txtQuantity.Text = Convert.ToString(row[Str(16805)]);
            txtMultiplier.Text = Convert.ToString(row[Str(16828)]);
            chkFlag.Checked = Convert.ToBoolean(row[Str(16849)]);
            if (IsNew)
            {
                imageName = Convert.ToString(row[Str(16872)]);
                // A missing or unreadable image file is ignored and leaves the picture as it was.
                try
                {
                    pictureBox.Image = Image.FromFile(string.Concat(AppConfig.BasePath, Str(16883), Convert.ToString(row[Str(16872)])));
                }
                catch
                {
                }
                chkNoImage.Checked = Convert.ToBoolean(row[Str(16900)]);
                // Called directly because the checkbox handler is wired to Click, which setting
                // Checked in code does not raise.
                OnHideImageCheckedChanged(null, null);
            }
            else
            {
                imageName = Convert.ToString(row[Str(16917)]);
                try
                {
                    pictureBox.Image = Image.FromFile(string.Concat(AppConfig.BasePath, Str(16883), Convert.ToString(row[Str(16917)])));
                }
                catch
                {
                }
            }
            // Recomputes lblTotal from the loaded text before LoadGrid recalculates once the grid
            // rows exist.
            OnQuantityTextChanged(null, null);
            LoadGrid();
            dataGridView.ClearSelection();
        }

        /// <summary>
        /// Adds a column that colCount binds to and copies each row's source value into it, with
        /// Str(8370) in place of an empty value. It then binds the default view and recalculates.
        /// </summary>
        private void LoadGrid()
        {
            string query = string.Concat(Str(16928), recordKey, Str(17080));
            DataTable table = dataAccess.QueryDataSet(query).Tables[0];
            DataColumn column = new DataColumn();
            column.ColumnName = Str(17181);
            table.Columns.Add(column);
            foreach (DataRow row in table.Rows)
            {
                string value = Convert.ToString(row[Str(17200)]);
                if (value == "")
                {
                    value = Str(8370);
                }
                row[Str(17181)] = value;
            }
            dataGridView.DataSource = table.DefaultView;
            RecalculateRemaining();
        }

        /// <summary>
        /// Cell 3 is the hidden colIsCurrent column, compared with "True" and "False"; rows holding
        /// anything else count in neither pass. Example: total 10 and other rows 3 and 4 give the
        /// current row 3 and a sum of 10. Other rows of 12 clamp it to 0 with a sum of 12, so
        /// OnSearchClick refuses the totals. A cell 2 value that is not an integer throws; from the
        /// text handlers their catch then sets lblTotal to the fallback.
        /// </summary>
        private void RecalculateRemaining()
        {
            int allocatedToOthers = 0;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                string flag = Convert.ToString(dataGridView.Rows[i].Cells[3].Value);
                if (flag == bool.FalseString)
                {
                    allocatedToOthers += Convert.ToInt32(dataGridView.Rows[i].Cells[2].Value);
                }
            }
            int remaining = 0;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                string flag = Convert.ToString(dataGridView.Rows[i].Cells[3].Value);
                if (flag == bool.TrueString)
                {
                    string name = Convert.ToString(dataGridView.Rows[i].Cells[0].Value);
                    // The marker is stripped first so repeated recalculations never append it
                    // twice.
                    name = name.Replace(Localized(15478), "");
                    currentName = name;
                    dataGridView.Rows[i].Cells[0].Value = string.Concat(name, Localized(15478));
                    // lblTotal holds the fallback text when the quantity or multiplier is not a
                    // whole number; that counts as a total of 0, so the remainder is 0.
                    int.TryParse(lblTotal.Text, out int total);
                    remaining = total - allocatedToOthers;
                    if (remaining < 0)
                    {
                        remaining = 0;
                    }
                    dataGridView.Rows[i].Cells[2].Value = remaining;
                    // If several rows are flagged current, the last one decides remainingCount,
                    // currentName and the sum.
                    remainingCount = remaining;
                }
            }
            // With no current row, remaining stays 0 and the sum is only the other rows.
            int sum = remaining + allocatedToOthers;
            lblAllocatedTotal.Text = sum.ToString();
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(dataGridView.RowHeadersDefaultCellStyle.ForeColor);
                // RowIndex counts from zero, so the header shows 1 for the first row.
                int rowNumber = e.RowIndex + 1;
                // Drawn 12 and 5 pixels inside the row bounds, which falls in the row header area.
                e.Graphics.DrawString(rowNumber.ToString(), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                errorLogger.ShowMessageBox(string.Concat(Localized(16203), ex.Message));
            }
        }

        /// <summary>
        /// Wired to yesButton; it only picks and copies an image, and nothing reaches the database
        /// until OK.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            SelectImage();
        }

        /// <summary>
        /// Copies the chosen file into the image folder under a name made from the current time,
        /// overwriting any file of that name. A failed copy leaves imageName unchanged. A copy that
        /// succeeds but fails to load still updates imageName without changing the picture.
        /// </summary>
        private void SelectImage()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string path = dialog.FileName;
                DateTime now = DateTime.Now;
                // The new name is a timestamp plus the original extension; a file with no
                // extension gets the timestamp alone.
                string fileName = string.Concat(now.ToString(Str(17217)), Path.GetExtension(path));
                try
                {
                    File.Copy(path, string.Concat(AppConfig.BasePath, Str(16883), fileName), true);
                    imageName = fileName;
                    pictureBox.Image = Image.FromFile(string.Concat(AppConfig.BasePath, Str(16883), imageName));
                }
                catch
                {
                }
            }
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a column header gives RowIndex -1, which has no cells to read.
            if (e.RowIndex == -1)
            {
                return;
            }
            txtAllocation.Text = Convert.ToString(dataGridView.Rows[e.RowIndex].Cells[2].Value);
            // Strips the Str(17250) text from the name so the label holds the bare name used in
            // OnAddClick.
            lblSelectedName.Text = Convert.ToString(dataGridView.Rows[e.RowIndex].Cells[0].Value).Replace(Str(17250), "");
        }

        /// <summary>
        /// Order matters: the selected row's statements run first, and LoadGrid then recomputes
        /// remainingCount and currentName. The second pair writes that fresh remainder for the
        /// current row. txtAllocation goes in as escaped text without a numeric check.
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; after LoadRecord clears the
            // selection, a row must be clicked first.
            if (dataGridView.SelectedRows.Count == 0)
            {
                return;
            }
            string sql = string.Concat(new string[]
            {
                Str(17259), EscapeSql(lblSelectedName.Text), Str(17284), EscapeSql(txtAllocation.Text), Str(17307), recordKey, Str(3454)
            });
            dataAccess.ExecuteInTransaction(string.Concat(new string[]
            {
                Str(17322), EscapeSql(lblSelectedName.Text), Str(17397), recordKey, Str(3454)
            }));
            dataAccess.UpdateRecord(Str(17422), sql);
            LoadGrid();
            dataAccess.ExecuteInTransaction(string.Concat(new string[]
            {
                Str(17322), EscapeSql(currentName), Str(17397), recordKey, Str(3454)
            }));
            dataAccess.UpdateRecord(Str(17422), string.Concat(new object[]
            {
                Str(17259), EscapeSql(currentName), Str(17284), remainingCount, Str(17307), recordKey, Str(3454)
            }));
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            // This check runs before anything else. Accepting the prompt opens PurchaseUrl; either
            // way nothing is saved.
            if (Convert.ToString(AppConfig.LicenseState) == Str(17435))
            {
                if (errorLogger.PromptSave(Localized(17462), ""))
                {
                    Process.Start(AppConfig.PurchaseUrl);
                }
                return;
            }
            // Compares the two label texts as strings, e.g. "10" and "10" pass while any other
            // pairing shows the formatted message and stops.
            if (lblAllocatedTotal.Text != lblTotal.Text)
            {
                object[] args = new object[]
                {
                    actionWord, actionWord, actionWord, lblTotal.Text, lblAllocatedTotal.Text
                };
                errorLogger.ShowMessageBox(string.Concat(actionWord, string.Format(Localized(17469), args)));
                return;
            }
            // Writing the normalized text raises TextChanged, so the totals are recalculated
            // before the numbers are parsed below.
            txtQuantity.Text = errorLogger.NormalizeNumericText(txtQuantity.Text);
            txtMultiplier.Text = errorLogger.NormalizeNumericText(txtMultiplier.Text);
            if (Convert.ToDouble(txtQuantity.Text) <= 0d || Convert.ToDouble(txtMultiplier.Text) <= 0d)
            {
                errorLogger.ShowMessageBox(string.Format(Localized(17476), actionWord, actionWord));
                return;
            }
            string imageClause = string.Concat(Str(17483), EscapeSql(imageName), Str(3454));
            // New and existing records store the image in different fields, matching the two
            // fields LoadRecord reads.
            if (IsNew)
            {
                imageClause = string.Concat(Str(17498), EscapeSql(imageName), Str(3454));
            }
            string sql = string.Concat(new string[]
            {
                Str(17513), EscapeSql(txtQuantity.Text), Str(17538), EscapeSql(txtMultiplier.Text), Str(17563), chkFlag.Checked.ToString(),
                Str(17592), imageClause, Str(17307), recordKey, Str(3454)
            });
            if (IsNew)
            {
                // The no-image setting is written only for new records, the only mode where the
                // checkbox is visible.
                sql = string.Concat(sql, Str(17597), chkNoImage.Checked.ToString(), Str(3454));
            }
            dataAccess.UpdateValueInTransaction(Str(17422), sql, string.Concat(Str(17620), recordKey, Str(3454)));
            // The statement is logged through errorLogger only after the update call above.
            errorLogger.ExecuteAndLogRecords(Localized(17645), Str(9690), Str(7395), Str(17422), sql, true);
            // Rewrites the current row's remainder as OnAddClick does, using the values from the
            // last recalculation.
            dataAccess.ExecuteInTransaction(string.Concat(new string[]
            {
                Str(17322), EscapeSql(currentName), Str(17397), recordKey, Str(3454)
            }));
            dataAccess.UpdateRecord(Str(17422), string.Concat(new object[]
            {
                Str(17259), EscapeSql(currentName), Str(17284), remainingCount, Str(17307), recordKey, Str(3454)
            }));
            // Set before Close so OnFormClosing can turn it into DialogResult.OK.
            saved = true;
            errorLogger.ShowMessageBox(Localized(3730));
            this.Close();
        }

        /// <summary>
        /// Same body as OnQuantityTextChanged: "4" and "3" show 12 and recalculate. "2.5" or an
        /// empty box throws, shows the fallback text and skips the recalculation.
        /// </summary>
        private void OnMultiplierTextChanged(object sender, EventArgs e)
        {
            try
            {
                int total = Convert.ToInt32(txtQuantity.Text) * Convert.ToInt32(txtMultiplier.Text);
                lblTotal.Text = total.ToString();
                RecalculateRemaining();
            }
            catch
            {
                lblTotal.Text = Str(9690);
            }
        }

        private void OnQuantityTextChanged(object sender, EventArgs e)
        {
            try
            {
                int total = Convert.ToInt32(txtQuantity.Text) * Convert.ToInt32(txtMultiplier.Text);
                lblTotal.Text = total.ToString();
                RecalculateRemaining();
            }
            catch
            {
                lblTotal.Text = Str(9690);
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (saved)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Shows or hides the picture, yesButton and chkRetry together according to the checkbox.
        /// </summary>
        private void OnHideImageCheckedChanged(object sender, EventArgs e)
        {
            if (chkNoImage.Checked)
            {
                pictureBox.Visible = false;
                yesButton.Visible = false;
                chkRetry.Visible = false;
                return;
            }
            pictureBox.Visible = true;
            yesButton.Visible = true;
            chkRetry.Visible = true;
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
        /// Designer layout and event wiring. Column order fixes the cell indexes used elsewhere: 0
        /// is the name, 2 the count bound to the column LoadGrid adds, and 3 the hidden current
        /// flag.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkRetry = new Label();
            this.pictureBox = new PictureBox();
            this.chkEnableOptions = new Label();
            this.txtQuantity = new TextBox();
            this.yesButton = new Button();
            this.dataGridView = new DataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.lblLimit = new DataGridViewTextBoxColumn();
            this.colCount = new DataGridViewTextBoxColumn();
            this.colIsCurrent = new DataGridViewTextBoxColumn();
            this.grpDetails = new GroupBox();
            this.chkNoImage = new CheckBox();
            this.chkFlag = new CheckBox();
            this.chkCompress = new Label();
            this.txtMultiplier = new TextBox();
            this.grpAllocation = new GroupBox();
            this.lblTotal = new Label();
            this.chkMetrics = new Label();
            this.lblAllocatedTotal = new Label();
            this.chkIndex = new Label();
            this.noButton = new Button();
            this.txtAllocation = new TextBox();
            this.chkSilent = new Label();
            this.lblSelectedName = new Label();
            this.lblTarget = new Label();
            this.chkLog = new Label();
            this.chkSync = new Label();
            this.chkCache = new Label();
            this.btnOk = new Button();
            this.lblHint = new Label();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.grpDetails.SuspendLayout();
            this.grpAllocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkRetry
            // 
            this.chkRetry.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkRetry.Location = new Point(8, 128);
            this.chkRetry.Name = Str(513);
            this.chkRetry.Size = new Size(111, 12);
            this.chkRetry.TabIndex = 0;
            this.chkRetry.Text = Str(17652);
            this.chkRetry.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new Point(10, 145);
            this.pictureBox.Name = Str(17661);
            this.pictureBox.Size = new Size(177, 159);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // chkEnableOptions
            // 
            this.chkEnableOptions.AutoSize = true;
            this.chkEnableOptions.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkEnableOptions.Location = new Point(7, 19);
            this.chkEnableOptions.Name = Str(482);
            this.chkEnableOptions.Size = new Size(53, 12);
            this.chkEnableOptions.TabIndex = 2;
            this.chkEnableOptions.Text = Str(17684);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Font = new Font(Str(278), 10F);
            this.txtQuantity.Location = new Point(10, 36);
            this.txtQuantity.Name = Str(17693);
            this.txtQuantity.Size = new Size(132, 23);
            this.txtQuantity.TabIndex = 3;
            this.txtQuantity.TextChanged += new EventHandler(this.OnQuantityTextChanged);
            // 
            // yesButton
            // 
            this.yesButton.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.yesButton.Location = new Point(125, 123);
            this.yesButton.Name = Str(455);
            this.yesButton.Size = new Size(62, 23);
            this.yesButton.TabIndex = 8;
            this.yesButton.Text = Str(17708);
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new EventHandler(this.OnSaveClick);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colName,
                this.lblLimit,
                this.colCount,
                this.colIsCurrent
            });
            this.dataGridView.Location = new Point(10, 19);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = Str(17713);
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(446, 258);
            this.dataGridView.TabIndex = 9;
            this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.OnGridCellClick);
            this.dataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = Str(17740);
            this.colName.HeaderText = Str(17759);
            this.colName.Name = Str(17764);
            this.colName.ReadOnly = true;
            // 
            // lblLimit
            // 
            this.lblLimit.DataPropertyName = Str(14520);
            this.lblLimit.HeaderText = Str(14529);
            this.lblLimit.Name = Str(15735);
            this.lblLimit.ReadOnly = true;
            this.lblLimit.MinimumWidth = 80;
            // 
            // colCount
            // 
            this.colCount.DataPropertyName = Str(17181);
            this.colCount.HeaderText = Str(17785);
            this.colCount.Name = Str(17794);
            this.colCount.ReadOnly = true;
            // 
            // colIsCurrent
            // 
            this.colIsCurrent.DataPropertyName = Str(15465);
            this.colIsCurrent.HeaderText = Str(17813);
            this.colIsCurrent.Name = Str(17813);
            this.colIsCurrent.ReadOnly = true;
            this.colIsCurrent.Visible = false;
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.chkNoImage);
            this.grpDetails.Controls.Add(this.chkFlag);
            this.grpDetails.Controls.Add(this.chkCompress);
            this.grpDetails.Controls.Add(this.txtMultiplier);
            this.grpDetails.Controls.Add(this.chkEnableOptions);
            this.grpDetails.Controls.Add(this.chkRetry);
            this.grpDetails.Controls.Add(this.pictureBox);
            this.grpDetails.Controls.Add(this.yesButton);
            this.grpDetails.Controls.Add(this.txtQuantity);
            this.grpDetails.Location = new Point(12, 18);
            this.grpDetails.Name = Str(14824);
            this.grpDetails.Size = new Size(207, 353);
            this.grpDetails.TabIndex = 11;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = Str(17826);
            // 
            // chkNoImage
            // 
            this.chkNoImage.AutoSize = true;
            this.chkNoImage.Location = new Point(10, 307);
            this.chkNoImage.Name = Str(17835);
            this.chkNoImage.Size = new Size(84, 16);
            this.chkNoImage.TabIndex = 12;
            this.chkNoImage.Text = Str(17848);
            this.chkNoImage.UseVisualStyleBackColor = true;
            this.chkNoImage.Click += new EventHandler(this.OnHideImageCheckedChanged);
            // 
            // chkFlag
            // 
            this.chkFlag.AutoSize = true;
            this.chkFlag.Location = new Point(10, 324);
            this.chkFlag.Name = Str(16849);
            this.chkFlag.Size = new Size(132, 16);
            this.chkFlag.TabIndex = 11;
            this.chkFlag.Text = Str(17859);
            this.chkFlag.UseVisualStyleBackColor = true;
            // 
            // chkCompress
            // 
            this.chkCompress.AutoSize = true;
            this.chkCompress.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkCompress.Location = new Point(7, 68);
            this.chkCompress.Name = Str(342);
            this.chkCompress.Size = new Size(53, 12);
            this.chkCompress.TabIndex = 9;
            this.chkCompress.Text = Str(17878);
            // 
            // txtMultiplier
            // 
            this.txtMultiplier.Font = new Font(Str(278), 10F);
            this.txtMultiplier.Location = new Point(10, 85);
            this.txtMultiplier.Name = Str(17887);
            this.txtMultiplier.Size = new Size(132, 23);
            this.txtMultiplier.TabIndex = 10;
            this.txtMultiplier.TextChanged += new EventHandler(this.OnMultiplierTextChanged);
            // 
            // grpAllocation
            // 
            this.grpAllocation.Controls.Add(this.lblTotal);
            this.grpAllocation.Controls.Add(this.chkMetrics);
            this.grpAllocation.Controls.Add(this.lblAllocatedTotal);
            this.grpAllocation.Controls.Add(this.chkIndex);
            this.grpAllocation.Controls.Add(this.noButton);
            this.grpAllocation.Controls.Add(this.txtAllocation);
            this.grpAllocation.Controls.Add(this.chkSilent);
            this.grpAllocation.Controls.Add(this.lblSelectedName);
            this.grpAllocation.Controls.Add(this.dataGridView);
            this.grpAllocation.Location = new Point(225, 18);
            this.grpAllocation.Name = Str(3749);
            this.grpAllocation.Size = new Size(465, 353);
            this.grpAllocation.TabIndex = 12;
            this.grpAllocation.TabStop = false;
            this.grpAllocation.Text = Str(17900);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font(Str(278), 20F);
            this.lblTotal.ForeColor = Color.Red;
            this.lblTotal.Location = new Point(341, 313);
            this.lblTotal.Name = Str(17919);
            this.lblTotal.Size = new Size(26, 27);
            this.lblTotal.TabIndex = 16;
            this.lblTotal.Text = Str(8370);
            // 
            // chkMetrics
            // 
            this.chkMetrics.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkMetrics.Location = new Point(250, 319);
            this.chkMetrics.Name = Str(14675);
            this.chkMetrics.Size = new Size(97, 14);
            this.chkMetrics.TabIndex = 15;
            this.chkMetrics.Text = Str(17938);
            this.chkMetrics.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAllocatedTotal
            // 
            this.lblAllocatedTotal.AutoSize = true;
            this.lblAllocatedTotal.BackColor = Color.Transparent;
            this.lblAllocatedTotal.Font = new Font(Str(278), 20F);
            this.lblAllocatedTotal.ForeColor = Color.Red;
            this.lblAllocatedTotal.Location = new Point(191, 312);
            this.lblAllocatedTotal.Name = Str(17947);
            this.lblAllocatedTotal.Size = new Size(26, 27);
            this.lblAllocatedTotal.TabIndex = 14;
            this.lblAllocatedTotal.Text = Str(8370);
            // 
            // chkIndex
            // 
            this.chkIndex.BackColor = Color.Transparent;
            this.chkIndex.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkIndex.Location = new Point(8, 316);
            this.chkIndex.Name = Str(17962);
            this.chkIndex.Size = new Size(185, 20);
            this.chkIndex.TabIndex = 9;
            this.chkIndex.Tag = "";
            this.chkIndex.Text = Str(17977);
            this.chkIndex.TextAlign = ContentAlignment.MiddleRight;
            // 
            // noButton
            // 
            this.noButton.Font = new Font(Str(278), 10F);
            this.noButton.Location = new Point(396, 283);
            this.noButton.Name = Str(435);
            this.noButton.Size = new Size(62, 23);
            this.noButton.TabIndex = 13;
            this.noButton.Text = Str(6126);
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Click += new EventHandler(this.OnAddClick);
            // 
            // txtAllocation
            // 
            this.txtAllocation.Font = new Font(Str(278), 10F);
            this.txtAllocation.Location = new Point(344, 283);
            this.txtAllocation.Name = Str(17994);
            this.txtAllocation.Size = new Size(46, 23);
            this.txtAllocation.TabIndex = 12;
            // 
            // chkSilent
            // 
            this.chkSilent.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkSilent.Location = new Point(216, 286);
            this.chkSilent.Name = Str(283);
            this.chkSilent.Size = new Size(122, 14);
            this.chkSilent.TabIndex = 11;
            this.chkSilent.Text = Str(17785);
            this.chkSilent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSelectedName
            // 
            this.lblSelectedName.BackColor = Color.White;
            this.lblSelectedName.Font = new Font(Str(278), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblSelectedName.Location = new Point(7, 286);
            this.lblSelectedName.Name = Str(18011);
            this.lblSelectedName.Size = new Size(203, 23);
            this.lblSelectedName.TabIndex = 10;
            this.lblSelectedName.Text = Str(17759);
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.ForeColor = Color.Red;
            this.lblTarget.Location = new Point(11, 400);
            this.lblTarget.Name = Str(3882);
            this.lblTarget.Size = new Size(359, 12);
            this.lblTarget.TabIndex = 14;
            this.lblTarget.Text = Str(18038);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.ForeColor = Color.Red;
            this.chkLog.Location = new Point(12, 420);
            this.chkLog.Name = Str(3828);
            this.chkLog.Size = new Size(305, 12);
            this.chkLog.TabIndex = 15;
            this.chkLog.Text = Str(18107);
            // 
            // chkSync
            // 
            this.chkSync.AutoSize = true;
            this.chkSync.ForeColor = Color.Red;
            this.chkSync.Location = new Point(12, 440);
            this.chkSync.Name = Str(3914);
            this.chkSync.Size = new Size(263, 12);
            this.chkSync.TabIndex = 16;
            this.chkSync.Text = Str(18160);
            // 
            // chkCache
            // 
            this.chkCache.AutoSize = true;
            this.chkCache.ForeColor = Color.Red;
            this.chkCache.Location = new Point(11, 379);
            this.chkCache.Name = Str(18207);
            this.chkCache.Size = new Size(65, 12);
            this.chkCache.TabIndex = 17;
            this.chkCache.Text = Str(18222);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(314, 480);
            this.btnOk.Name = Str(4894);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = Str(3744);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OnSearchClick);
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = Color.Red;
            this.lblHint.Location = new Point(12, 461);
            this.lblHint.Name = Str(412);
            this.lblHint.Size = new Size(245, 12);
            this.lblHint.TabIndex = 19;
            this.lblHint.Text = Str(18233);
            // 
            // RecordEditorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(702, 515);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkCache);
            this.Controls.Add(this.grpAllocation);
            this.Controls.Add(this.chkSync);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.lblTarget);
            this.Name = Str(18276);
            this.Text = Str(18289);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.Load += new EventHandler(this.OnFormLoad);
            ((ISupportInitialize)this.pictureBox).EndInit();
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.grpAllocation.ResumeLayout(false);
            this.grpAllocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
