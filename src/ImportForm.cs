using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// A dialog that adds a record or edits one, depending on autoRun. It can optionally attach an
    /// image copied into the application folder.
    /// </summary>
    public class ImportForm : Form
    {
        public delegate void NotifyHandler();

        private NotifyHandler onNotified;

        private IContainer components;
        private Label chkRetry;
        private TextBox txtImage;
        private Button btnOk;
        private Button yesButton;
        private Label lblImage;
        private TextBox txtCount;
        private Label lblCount;
        private Button noButton;
        private TextBox txtDescription;
        private PictureBox picImage;
        private Label lblDescription;
        private Label chkEnableOptions;
        private TextBox txtName;
        private OpenFileDialog openFileDialog;
        private TextBox txtRemark;
        private Label lblRemark;
        private Label chkCompress;
        private CheckBox chkSpecial;
        private Label chkSilent;
        private Label lblTarget;
        private Label chkLog;

        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// This text is read once when the form is constructed and reused whenever chkSpecial is
        /// checked.
        /// </summary>
        private string fixedCountText = ResourceStrings2.GetResourceString(21116);

        public ImportForm()
        {
            InitializeComponent();
        }

        // 全局静态类规则
        public static bool autoRun = false;
        public static string defaultSource = "";
        public static string defaultTarget = "";
        public static string defaultKey = "";
        public static string outputFolder = "";
        public static string dateFormat = "";
        public static string defaultOutput = "";

        /// <summary>
        /// The add and remove accessors use a compare-and-swap loop instead of a lock. If another
        /// thread changes onNotified between the read and the swap, the loop retries with the newer
        /// list. Removing a handler that was never added leaves the list unchanged.
        /// </summary>
        public event NotifyHandler Notified
        {
            add
            {
                NotifyHandler _Handle = onNotified;
                NotifyHandler _HandleOld;
                do
                {
                    _HandleOld = _Handle;
                    NotifyHandler _HandleNew = _HandleOld + value;
                    _Handle = System.Threading.Interlocked.CompareExchange(ref onNotified, _HandleNew, _HandleOld);
                }
                while (_Handle != _HandleOld);
            }

            remove
            {
                NotifyHandler _Handle = onNotified;
                NotifyHandler _HandleOld;
                do
                {
                    _HandleOld = _Handle;
                    NotifyHandler _HandleNew = _HandleOld - value;
                    _Handle = System.Threading.Interlocked.CompareExchange(ref onNotified, _HandleNew, _HandleOld);
                }
                while (_Handle != _HandleOld);
            }
        }

        // 窗体加载事件
        private void ImportForm_Load(object sender, EventArgs e)
        {
            if (AppConfig.UseLanguageFile)
            {
                chkSpecial.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19659));
                chkEnableOptions.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19666));
                lblCount.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19673));
                lblDescription.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19680));
                lblImage.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19687));
                lblRemark.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19694));
                chkCompress.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19701));
                chkRetry.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19708));
                chkSilent.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19715));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19722));
                btnOk.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19729));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19736));
            }

            // The static fields are shared by every instance and keep their values after this form
            // closes, so the caller must set autoRun and the default values before showing each
            // form. When autoRun is true the form edits an existing record; otherwise it adds one.
            if (autoRun)
            {
                txtName.Text = defaultSource;
                txtDescription.Text = defaultTarget;
                txtCount.Text = defaultKey;
                txtRemark.Text = defaultOutput;
                try
                {
                    // If the image fails to load for any reason, such as a missing file or an
                    // empty name, the built-in logo is shown. In that case txtImage stays empty,
                    // because it is set only after FromFile succeeds.
                    picImage.Image = Image.FromFile(Application.StartupPath + ResourceStrings2.GetResourceString(19743) + outputFolder);
                    txtImage.Text = outputFolder;
                }
                catch
                {
                    picImage.Image = Properties.Resources.logo5;
                }
                // In edit mode the add button (OnAddClick) is hidden and the edit button
                // (OnSearchClick) is shown.
                noButton.Visible = false;
                btnOk.Visible = true;
                string sql = ResourceStrings2.GetResourceString(19764) + dateFormat;
                DataSet ds = dataAccess.QueryDataSet(sql);
                // With no matching row, chkSpecial keeps its designer default, which is unchecked.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    chkSpecial.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(15465)]);
                }
                // This must run after chkSpecial is set, so the count box matches the loaded flag.
                UpdateCountInput();
            }
            else
            {
                noButton.Visible = true;
                btnOk.Visible = false;
            }
        }

        // 根据勾选状态切换数量输入
        private void UpdateCountInput()
        {
            if (chkSpecial.Checked)
            {
                txtCount.Text = fixedCountText;
                txtCount.Enabled = false;
                txtDescription.Text = "";
                return;
            }
            if (autoRun)
            {
                txtCount.Text = defaultKey;
            }
            else
            {
                txtCount.Text = "";
            }
            txtCount.Enabled = true;
        }

        // 新增记录
        private bool SaveNewRecord()
        {
            try
            {
                // Every failed check shows its message and returns false, so the form stays open
                // for correction.
                if (txtName.Text == "")
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19833)));
                    return false;
                }
                if (txtCount.Text == "")
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19840)));
                    return false;
                }
                if (!errorLogger.IsWholeNumber(txtCount.Text))
                {
                    errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19847)));
                    return false;
                }
                // A number too large for Int32 makes Convert.ToInt32 throw. The catch below logs
                // it and the method returns false.
                if (Convert.ToInt32(txtCount.Text) < 0)
                {
                    errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19854)));
                    return false;
                }
                // When these two results are equal, saving is capped. If the first cell of the
                // count query is 10 or more, nothing is inserted.
                if (errorLogger.NeedsUpdate() == errorLogger.VerifyLegacyChecksum())
                {
                    string countSql = ResourceStrings2.GetResourceString(19861);
                    DataSet countSet = dataAccess.QueryDataSet(countSql);
                    if (Convert.ToInt32(countSet.Tables[0].Rows[0][0]) >= 10)
                    {
                        errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19924)));
                        return false;
                    }
                }

                // Cleanup runs before any query is built from these fields, and the cleaned text
                // is written back to the boxes even if a later check fails. The four substrings
                // are removed before the fifth replacement runs. Trim strips spaces only, not
                // tabs.
                txtName.Text = txtName.Text
                    .Replace(ResourceStrings2.GetResourceString(3454), "")
                    .Replace(ResourceStrings2.GetResourceString(1506), "")
                    .Replace(ResourceStrings2.GetResourceString(7089), "")
                    .Replace(ResourceStrings2.GetResourceString(10159), "")
                    .Replace(ResourceStrings2.GetResourceString(1420), ResourceStrings2.GetResourceString(10147))
                    .Trim(new char[] { ' ' });
                txtDescription.Text = txtDescription.Text
                    .Replace(ResourceStrings2.GetResourceString(3454), "")
                    .Replace(ResourceStrings2.GetResourceString(1506), "")
                    .Replace(ResourceStrings2.GetResourceString(7089), "")
                    .Replace(ResourceStrings2.GetResourceString(10159), "");
                txtRemark.Text = txtRemark.Text
                    .Replace(ResourceStrings2.GetResourceString(3454), "")
                    .Replace(ResourceStrings2.GetResourceString(1506), "")
                    .Replace(ResourceStrings2.GetResourceString(7089), "")
                    .Replace(ResourceStrings2.GetResourceString(10159), "");

                string sql = ResourceStrings2.GetResourceString(19931) + txtName.Text + ResourceStrings2.GetResourceString(3454);
                DataSet ds = dataAccess.QueryDataSet(sql);
                // This reads the first row, so the query must return at least one. If it returns
                // none, the exception goes to the catch and the save fails.
                if (ds.Tables[0].Rows[0][0].ToString() != ResourceStrings2.GetResourceString(8370))
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20030)));
                    return false;
                }
                if (chkSpecial.Checked)
                {
                    sql = ResourceStrings2.GetResourceString(20037);
                    ds = dataAccess.QueryDataSet(sql);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Both format arguments are the same column value from the first matching
                        // row.
                        errorLogger.ShowMessageBox(string.Format(
                            ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20126)),
                            ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(7432)].ToString(),
                            ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(7432)].ToString()));
                        return false;
                    }
                }
                // A count of 0 is rejected only under the same condition as the cap above.
                // Otherwise 0 is accepted.
                if (Convert.ToInt32(txtCount.Text) == 0 && errorLogger.NeedsUpdate() == errorLogger.VerifyLegacyChecksum())
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20133)));
                    return false;
                }

                dataAccess.UpdateRecord(ResourceStrings2.GetResourceString(7395), string.Concat(new string[]
                {
                    ResourceStrings2.GetResourceString(20140),
                    txtName.Text,
                    ResourceStrings2.GetResourceString(20163),
                    txtCount.Text,
                    ResourceStrings2.GetResourceString(20178),
                    txtDescription.Text,
                    ResourceStrings2.GetResourceString(20195),
                    errorLogger.EncryptText(ResourceStrings2.GetResourceString(8370)),
                    ResourceStrings2.GetResourceString(20218),
                    txtImage.Text,
                    ResourceStrings2.GetResourceString(20255),
                    chkSpecial.Checked.ToString(),
                    ResourceStrings2.GetResourceString(20276),
                    txtRemark.Text,
                    ResourceStrings2.GetResourceString(20315)
                }));
                errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20342)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20342)) + txtName.Text);
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20349)));
                return true;
            }
            catch (Exception error)
            {
                errorLogger.LogException(error);
            }
            return false;
        }

        // 新增按钮点击事件
        private void OnAddClick(object sender, EventArgs e)
        {
            if (SaveNewRecord())
            {
                // Subscribers are notified only after a successful save, before the form closes.
                onNotified?.Invoke();
                Close();
            }
        }

        // 修改记录
        private bool SaveChanges()
        {
            try
            {
                if (txtName.Text == "")
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19833)));
                    return false;
                }
                if (txtCount.Text == "")
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19840)));
                    return false;
                }
                if (!errorLogger.IsWholeNumber(txtCount.Text))
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19847)));
                    return false;
                }
                if (Convert.ToInt32(txtCount.Text) < 0)
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(19854)));
                    return false;
                }

                // The name gets only the four removals here and the trailing space trim. The
                // remark field is not cleaned on this path.
                txtName.Text = txtName.Text
                    .Replace(ResourceStrings2.GetResourceString(3454), "")
                    .Replace(ResourceStrings2.GetResourceString(1506), "")
                    .Replace(ResourceStrings2.GetResourceString(7089), "")
                    .Replace(ResourceStrings2.GetResourceString(10159), "")
                    .Trim(new char[] { ' ' });
                txtDescription.Text = txtDescription.Text
                    .Replace(ResourceStrings2.GetResourceString(3454), "")
                    .Replace(ResourceStrings2.GetResourceString(1506), "")
                    .Replace(ResourceStrings2.GetResourceString(7089), "")
                    .Replace(ResourceStrings2.GetResourceString(10159), "");

                string sql = ResourceStrings2.GetResourceString(19931) + txtName.Text + ResourceStrings2.GetResourceString(20356) + dateFormat;
                DataSet ds = dataAccess.QueryDataSet(sql);
                if (ds.Tables[0].Rows[0][0].ToString() != ResourceStrings2.GetResourceString(8370))
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20030)));
                    return false;
                }
                if (chkSpecial.Checked)
                {
                    sql = ResourceStrings2.GetResourceString(20377) + dateFormat;
                    ds = dataAccess.QueryDataSet(sql);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        errorLogger.ShowMessageBox(string.Format(
                            ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20126)),
                            ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(7432)].ToString(),
                            ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(7432)].ToString()));
                        return false;
                    }
                }
                sql = ResourceStrings2.GetResourceString(20484) + txtName.Text + ResourceStrings2.GetResourceString(3454);
                ds = dataAccess.QueryDataSet(sql);
                // If more rows match the name than the new count allows, the edit is rejected and
                // the message shows the current row count. For example, 5 matching rows with a
                // count of 3 is refused.
                if (ds.Tables[0].Rows.Count > Convert.ToInt32(txtCount.Text))
                {
                    errorLogger.ShowMessageBox(string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20567)), ds.Tables[0].Rows.Count));
                    return false;
                }
                if (Convert.ToInt32(txtCount.Text) == 0 && errorLogger.NeedsUpdate() == errorLogger.VerifyLegacyChecksum())
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20133)));
                    return false;
                }

                // Only the row matched by the dateFormat suffix is updated. This relies on the
                // caller having set dateFormat before showing the form.
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(7395), string.Concat(new string[]
                {
                    ResourceStrings2.GetResourceString(20140),
                    txtName.Text,
                    ResourceStrings2.GetResourceString(20163),
                    txtCount.Text,
                    ResourceStrings2.GetResourceString(20178),
                    txtDescription.Text,
                    ResourceStrings2.GetResourceString(20255),
                    chkSpecial.Checked.ToString(),
                    ResourceStrings2.GetResourceString(20218),
                    txtImage.Text,
                    ResourceStrings2.GetResourceString(4692),
                    txtRemark.Text,
                    ResourceStrings2.GetResourceString(20574)
                }), ResourceStrings2.GetResourceString(20601) + dateFormat);
                // These four updates rewrite rows in other tables from the old name in
                // defaultSource to the new name. The main record is updated first. The four calls
                // are separate, so a failure partway through leaves the earlier ones applied.
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(17422),
                    ResourceStrings2.GetResourceString(17259) + txtName.Text + ResourceStrings2.GetResourceString(3454),
                    ResourceStrings2.GetResourceString(20620) + defaultSource + ResourceStrings2.GetResourceString(3454));
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(20657),
                    ResourceStrings2.GetResourceString(17259) + txtName.Text + ResourceStrings2.GetResourceString(3454),
                    ResourceStrings2.GetResourceString(20620) + defaultSource + ResourceStrings2.GetResourceString(3454));
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(20674),
                    ResourceStrings2.GetResourceString(17259) + txtName.Text + ResourceStrings2.GetResourceString(3454),
                    ResourceStrings2.GetResourceString(20620) + defaultSource + ResourceStrings2.GetResourceString(3454));
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(16006),
                    ResourceStrings2.GetResourceString(20140) + txtName.Text + ResourceStrings2.GetResourceString(3454),
                    ResourceStrings2.GetResourceString(20691) + defaultSource + ResourceStrings2.GetResourceString(3454));
                errorLogger.WriteLogEntry(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20726)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20726)) + txtName.Text);
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(20733)));
                return true;
            }
            catch (Exception error)
            {
                errorLogger.LogException(error);
            }
            return false;
        }

        // 修改按钮点击事件
        private void OnSearchClick(object sender, EventArgs e)
        {
            if (SaveChanges())
            {
                onNotified?.Invoke();
                Close();
            }
        }

        // 选择图片并复制到程序目录
        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file name comes from the current time. Overwrite is on, so two picks
                    // that format to the same time reuse one file. Image.FromFile keeps that file
                    // open while the image is shown, so a second copy onto it can fail and be
                    // logged.
                    var time = DateTime.Now.ToString(ResourceStrings2.GetResourceString(4101));
                    string name = time + ResourceStrings2.GetResourceString(4130);
                    File.Copy(openFileDialog.FileName, Application.StartupPath + ResourceStrings2.GetResourceString(19743) + name, true);

                    picImage.Image = Image.FromFile(Application.StartupPath + ResourceStrings2.GetResourceString(19743) + name);
                    txtImage.Text = name;
                }
            }
            catch (Exception error)
            {
                errorLogger.LogException(error);
            }
        }

        /// <summary>
        /// This handler is wired to Click, not CheckedChanged, so setting Checked in code does not
        /// run it. That is why the load path calls UpdateCountInput itself.
        /// </summary>
        private void chkSpecial_Click(object sender, EventArgs e)
        {
            UpdateCountInput();
        }

        /// <summary>
        /// Releases the designer components and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkRetry = new Label();
            this.txtImage = new TextBox();
            this.btnOk = new Button();
            this.yesButton = new Button();
            this.lblImage = new Label();
            this.txtCount = new TextBox();
            this.lblCount = new Label();
            this.noButton = new Button();
            this.txtDescription = new TextBox();
            this.picImage = new PictureBox();
            this.lblDescription = new Label();
            this.chkEnableOptions = new Label();
            this.txtName = new TextBox();
            this.openFileDialog = new OpenFileDialog();
            this.txtRemark = new TextBox();
            this.lblRemark = new Label();
            this.chkCompress = new Label();
            this.chkSpecial = new CheckBox();
            this.chkSilent = new Label();
            this.lblTarget = new Label();
            this.chkLog = new Label();
            ((ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // chkRetry
            // 
            this.chkRetry.Font = new Font(ResourceStrings2.GetResourceString(278), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.chkRetry.Location = new Point(210, 160);
            this.chkRetry.Name = ResourceStrings2.GetResourceString(513);
            this.chkRetry.Size = new Size(447, 36);
            this.chkRetry.TabIndex = 163;
            this.chkRetry.Text = ResourceStrings2.GetResourceString(20740);
            this.chkRetry.UseCompatibleTextRendering = true;
            // 
            // txtImage
            // 
            this.txtImage.Enabled = false;
            this.txtImage.Location = new Point(289, 131);
            this.txtImage.Name = ResourceStrings2.GetResourceString(20821);
            this.txtImage.Size = new Size(253, 21);
            this.txtImage.TabIndex = 162;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(337, 242);
            this.btnOk.Name = ResourceStrings2.GetResourceString(4894);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 161;
            this.btnOk.Text = ResourceStrings2.GetResourceString(20830);
            this.btnOk.UseCompatibleTextRendering = true;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OnSearchClick);
            // 
            // yesButton
            // 
            this.yesButton.Location = new Point(548, 129);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new Size(66, 23);
            this.yesButton.TabIndex = 160;
            this.yesButton.Text = ResourceStrings2.GetResourceString(20839);
            this.yesButton.UseCompatibleTextRendering = true;
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new EventHandler(this.OnSaveClick);
            // 
            // lblImage
            // 
            this.lblImage.Location = new Point(210, 136);
            this.lblImage.Name = ResourceStrings2.GetResourceString(20848);
            this.lblImage.Size = new Size(78, 24);
            this.lblImage.TabIndex = 159;
            this.lblImage.Text = ResourceStrings2.GetResourceString(20863);
            this.lblImage.TextAlign = ContentAlignment.TopRight;
            this.lblImage.UseCompatibleTextRendering = true;
            // 
            // txtCount
            // 
            this.txtCount.Location = new Point(289, 101);
            this.txtCount.Name = ResourceStrings2.GetResourceString(20874);
            this.txtCount.Size = new Size(47, 21);
            this.txtCount.TabIndex = 157;
            // 
            // lblCount
            // 
            this.lblCount.Location = new Point(219, 103);
            this.lblCount.Name = ResourceStrings2.GetResourceString(20883);
            this.lblCount.Size = new Size(69, 24);
            this.lblCount.TabIndex = 158;
            this.lblCount.Text = ResourceStrings2.GetResourceString(20898);
            this.lblCount.TextAlign = ContentAlignment.TopRight;
            this.lblCount.UseCompatibleTextRendering = true;
            // 
            // noButton
            // 
            this.noButton.Location = new Point(256, 242);
            this.noButton.Name = ResourceStrings2.GetResourceString(435);
            this.noButton.Size = new Size(75, 23);
            this.noButton.TabIndex = 156;
            this.noButton.Text = ResourceStrings2.GetResourceString(20909);
            this.noButton.UseCompatibleTextRendering = true;
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Click += new EventHandler(this.OnAddClick);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(288, 71);
            this.txtDescription.Name = ResourceStrings2.GetResourceString(20918);
            this.txtDescription.Size = new Size(326, 21);
            this.txtDescription.TabIndex = 153;
            // 
            // picImage
            // 
            this.picImage.BorderStyle = BorderStyle.FixedSingle;
            this.picImage.InitialImage = Properties.Resources.logo5;
            this.picImage.Location = new Point(12, 16);
            this.picImage.Name = ResourceStrings2.GetResourceString(9804);
            this.picImage.Size = new Size(180, 180);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 155;
            this.picImage.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(196, 73);
            this.lblDescription.Name = ResourceStrings2.GetResourceString(412);
            this.lblDescription.Size = new Size(93, 24);
            this.lblDescription.TabIndex = 154;
            this.lblDescription.Text = ResourceStrings2.GetResourceString(20935);
            this.lblDescription.TextAlign = ContentAlignment.TopRight;
            this.lblDescription.UseCompatibleTextRendering = true;
            // 
            // chkEnableOptions
            // 
            this.chkEnableOptions.Location = new Point(197, 44);
            this.chkEnableOptions.Name = ResourceStrings2.GetResourceString(482);
            this.chkEnableOptions.Size = new Size(92, 18);
            this.chkEnableOptions.TabIndex = 152;
            this.chkEnableOptions.Text = ResourceStrings2.GetResourceString(20946);
            this.chkEnableOptions.TextAlign = ContentAlignment.TopRight;
            this.chkEnableOptions.UseCompatibleTextRendering = true;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(288, 41);
            this.txtName.Name = ResourceStrings2.GetResourceString(5130);
            this.txtName.Size = new Size(326, 21);
            this.txtName.TabIndex = 151;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new Point(437, 221);
            this.txtRemark.Name = ResourceStrings2.GetResourceString(4317);
            this.txtRemark.Size = new Size(278, 21);
            this.txtRemark.TabIndex = 167;
            this.txtRemark.Visible = false;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new Point(450, 245);
            this.lblRemark.Name = ResourceStrings2.GetResourceString(375);
            this.lblRemark.Size = new Size(69, 24);
            this.lblRemark.TabIndex = 168;
            this.lblRemark.Text = ResourceStrings2.GetResourceString(20957);
            this.lblRemark.UseCompatibleTextRendering = true;
            this.lblRemark.Visible = false;
            // 
            // chkCompress
            // 
            this.chkCompress.AutoSize = true;
            this.chkCompress.Location = new Point(605, 245);
            this.chkCompress.Name = ResourceStrings2.GetResourceString(342);
            this.chkCompress.Size = new Size(128, 19);
            this.chkCompress.TabIndex = 169;
            this.chkCompress.Text = ResourceStrings2.GetResourceString(20968);
            this.chkCompress.UseCompatibleTextRendering = true;
            this.chkCompress.Visible = false;
            // 
            // chkSpecial
            // 
            this.chkSpecial.AutoSize = true;
            this.chkSpecial.Location = new Point(256, 16);
            this.chkSpecial.Name = ResourceStrings2.GetResourceString(17813);
            this.chkSpecial.Size = new Size(264, 16);
            this.chkSpecial.TabIndex = 170;
            this.chkSpecial.Text = ResourceStrings2.GetResourceString(20989);
            this.chkSpecial.UseVisualStyleBackColor = true;
            this.chkSpecial.Click += new EventHandler(this.chkSpecial_Click);
            // 
            // chkSilent
            // 
            this.chkSilent.Font = new Font(ResourceStrings2.GetResourceString(278), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.chkSilent.ForeColor = Color.Red;
            this.chkSilent.Location = new Point(210, 200);
            this.chkSilent.Name = ResourceStrings2.GetResourceString(283);
            this.chkSilent.Size = new Size(447, 38);
            this.chkSilent.TabIndex = 171;
            this.chkSilent.Text = ResourceStrings2.GetResourceString(21032);
            this.chkSilent.UseCompatibleTextRendering = true;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new Point(620, 45);
            this.lblTarget.Name = ResourceStrings2.GetResourceString(3882);
            this.lblTarget.Size = new Size(11, 17);
            this.lblTarget.TabIndex = 172;
            this.lblTarget.Text = ResourceStrings2.GetResourceString(21085);
            this.lblTarget.UseCompatibleTextRendering = true;
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new Point(338, 104);
            this.chkLog.Name = ResourceStrings2.GetResourceString(3828);
            this.chkLog.Size = new Size(11, 17);
            this.chkLog.TabIndex = 173;
            this.chkLog.Text = ResourceStrings2.GetResourceString(21085);
            this.chkLog.UseCompatibleTextRendering = true;
            // 
            // ImportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(672, 272);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.chkSilent);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkSpecial);
            this.Controls.Add(this.chkCompress);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.chkRetry);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.chkEnableOptions);
            this.Name = ResourceStrings2.GetResourceString(21088);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings2.GetResourceString(21107);
            this.Load += new EventHandler(this.ImportForm_Load);
            ((ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
