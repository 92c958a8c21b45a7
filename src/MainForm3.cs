/*
 * A settings dialog. On load it can swap captions for language-file text, then reads one stored
 * row from the SQLite helper. Two booleans from that row select one button in each of two radio
 * pairs, and an integer sets the track bar, which is mirrored both ways with a text box. Saving
 * builds a single update string from those three values, logs it, writes it, sets the saved flag
 * and closes, so the closing handler can report OK. On about one load in twenty it also runs a
 * license check through the same checker object.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace App
{
    public class MainForm3 : Form
    {
        #region Fields

        private bool saved;
        private bool resultAccepted;
        private System.ComponentModel.IContainer components;
        private Button yesButton;
        private GroupBox gbSituationChat;
        private Label lblTarget;
        private Label chkSync;
        private FontDialog fontDialog1;
        private TextBox txtChatColor;
        private Label chkLog;
        private TrackBar tbTrans;
        private Label chkEnableOptions;
        private CheckBox ckbAutoRun;
        private RadioButton rbtnContinue;
        private RadioButton rbtnRandom;
        private RadioButton rbtnHvBar;
        private RadioButton rbtnVhBar;
        private Panel pnlFooter;
        private Panel grpDetails;
        /// <summary>
        /// Shared by LoadSettings and OnSaveClick; the license check in the load handler creates
        /// its own helper instead.
        /// </summary>
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Besides the license work, this object logs exceptions, shows message boxes and makes the
        /// logging call that runs before each save.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();

        #endregion

        #region Constructors

        public MainForm3()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public bool ResultAccepted
        {
            get { return resultAccepted; }
            set { resultAccepted = value; }
        }

        #endregion

        #region Methods

        private void MainForm3_Load(object sender, EventArgs e)
        {
            if (AppConfig.UseLanguageFile)
            {
                this.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3276));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3283));
                gbSituationChat.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3310));
                lblTarget.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3317));
                chkSync.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3324));
                chkEnableOptions.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3331));
                chkLog.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3338));
                ckbAutoRun.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3345));
                rbtnVhBar.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3352));
                rbtnHvBar.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3359));
                rbtnRandom.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3352));
                rbtnContinue.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3359));
            }

            // Settings are loaded after the captions are swapped, so only captions depend on the
            // language setting.
            LoadSettings();

            Random random = new Random();
            // Next(0, 20) returns 0 through 19, so only the value 1 triggers the check, a 1-in-20
            // chance per load.
            if (random.Next(0, 20) == 1)
            {
                try
                {
                    SqliteHelper helper = new SqliteHelper();
                    string sql = ResourceStrings2.GetResourceString(3364);
                    DataSet ds = helper.QueryDataSet(sql);
                    // Only the first row of the first table is read; an empty result throws here
                    // and is logged by the catch.
                    DataRow row = ds.Tables[0].Rows[0];
                    string licenseCode = Convert.ToString(row[ResourceStrings2.GetResourceString(3405)]);
                    string machineValue = errorLogger.InvokeReflectedString();
                    // Stores the value from InvokeReflectedString by concatenating it between two
                    // resource strings to form the update text.
                    helper.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420),
                        ResourceStrings2.GetResourceString(3433) + machineValue + ResourceStrings2.GetResourceString(3454),
                        ResourceStrings2.GetResourceString(3457));
                    // Both branches make the same five reads and differ only in which report
                    // method runs and which resource id becomes LicenseState.
                    if (!errorLogger.ValidateLicense(licenseCode, AppConfig.LicenseKey))
                    {
                        errorLogger.ReadMachineCode();
                        errorLogger.ReadRegisterCode();
                        errorLogger.ReadHardwareInfo();
                        errorLogger.ReadUserInfo();
                        errorLogger.IsTrialVersion();
                        errorLogger.ReportValidationWithKey();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                    }
                    else
                    {
                        errorLogger.ReadMachineCode();
                        errorLogger.ReadRegisterCode();
                        errorLogger.ReadHardwareInfo();
                        errorLogger.ReadUserInfo();
                        errorLogger.IsTrialVersion();
                        errorLogger.ReportValidation();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                    }
                }
                catch (Exception ex)
                {
                    errorLogger.LogException(ex);
                }
                // Runs after the try/catch, so it happens whether the check succeeded, failed or
                // threw.
                errorLogger.PersistLicense();
            }
        }

        /// <summary>
        /// Unlike the load handler's license block, nothing here catches an empty table or a
        /// missing column.
        /// </summary>
        private void LoadSettings()
        {
            string sql = ResourceStrings2.GetResourceString(3488);
            DataSet ds = dataAccess.QueryDataSet(sql);
            DataRow row = ds.Tables[0].Rows[0];
            if (Convert.ToBoolean(row[ResourceStrings2.GetResourceString(3533)]))
            {
                rbtnVhBar.Checked = true;
            }
            else
            {
                rbtnHvBar.Checked = true;
            }
            if (Convert.ToBoolean(row[ResourceStrings2.GetResourceString(3556)]))
            {
                rbtnRandom.Checked = true;
            }
            else
            {
                rbtnContinue.Checked = true;
            }
            tbTrans.Value = Convert.ToInt32(row[ResourceStrings2.GetResourceString(3581)]);
            // Called directly because ValueChanged does not fire when the stored value equals the
            // current one; for example, a stored 1 matches the designer's initial 1 and would
            // otherwise leave the text box blank.
            TrackBar1ValueChanged(null, null);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                // Booleans are appended as "True" or "False" and the track bar value as a decimal
                // integer, each after its own resource-string prefix.
                string sqlSet = ResourceStrings2.GetResourceString(3598) + rbtnVhBar.Checked.ToString()
                    + ResourceStrings2.GetResourceString(3625) + rbtnRandom.Checked.ToString()
                    + ResourceStrings2.GetResourceString(3658) + tbTrans.Value.ToString();
                errorLogger.ExecuteAndLogRecords(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3681)),
                    ResourceStrings2.GetResourceString(3688), ResourceStrings2.GetResourceString(3691),
                    ResourceStrings2.GetResourceString(3696), sqlSet, true);
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3696), sqlSet,
                    ResourceStrings2.GetResourceString(3711));
                // Set before Close so MainForm3_FormClosing sees it; if any earlier step throws,
                // it stays false and the form stays open with the failure message.
                saved = true;
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
                this.Close();
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex);
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3737)));
            }
        }

        private void TrackBar1ValueChanged(object sender, EventArgs e)
        {
            TextBox textBox = txtChatColor;
            int value = tbTrans.Value;
            textBox.Text = value.ToString();
        }

        /// <summary>
        /// Empty text is first replaced by a resource string, which re-enters this handler. Text
        /// that is not a number, or a number outside the track bar's 1 to 5000 range, throws, and
        /// the empty catch leaves the track bar unchanged.
        /// </summary>
        private void TextBox1TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtChatColor.Text == "")
                {
                    txtChatColor.Text = ResourceStrings2.GetResourceString(3688);
                }
                tbTrans.Value = Convert.ToInt32(txtChatColor.Text);
            }
            catch
            {
            }
        }

        private void MainForm3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When nothing was saved, DialogResult is left as the closing sequence sets it.
            if (saved)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region Windows Form Designer generated code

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
        /// Each radio pair sits in its own panel, grpDetails or pnlFooter, so the two pairs are
        /// mutually exclusive only within themselves. The track bar's range of 1 to 5000 limits
        /// what the text box can set.
        /// </summary>
        private void InitializeComponent()
        {
            this.yesButton = new System.Windows.Forms.Button();
            this.gbSituationChat = new System.Windows.Forms.GroupBox();
            this.ckbAutoRun = new System.Windows.Forms.CheckBox();
            this.txtChatColor = new System.Windows.Forms.TextBox();
            this.chkLog = new System.Windows.Forms.Label();
            this.tbTrans = new System.Windows.Forms.TrackBar();
            this.chkEnableOptions = new System.Windows.Forms.Label();
            this.lblTarget = new System.Windows.Forms.Label();
            this.chkSync = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.rbtnVhBar = new System.Windows.Forms.RadioButton();
            this.rbtnHvBar = new System.Windows.Forms.RadioButton();
            this.rbtnContinue = new System.Windows.Forms.RadioButton();
            this.rbtnRandom = new System.Windows.Forms.RadioButton();
            this.grpDetails = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.gbSituationChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTrans)).BeginInit();
            this.grpDetails.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(241, 264);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 251;
            this.yesButton.Text = ResourceStrings2.GetResourceString(3744);
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // gbSituationChat
            // 
            this.gbSituationChat.Controls.Add(this.pnlFooter);
            this.gbSituationChat.Controls.Add(this.grpDetails);
            this.gbSituationChat.Controls.Add(this.ckbAutoRun);
            this.gbSituationChat.Controls.Add(this.txtChatColor);
            this.gbSituationChat.Controls.Add(this.chkLog);
            this.gbSituationChat.Controls.Add(this.tbTrans);
            this.gbSituationChat.Controls.Add(this.chkEnableOptions);
            this.gbSituationChat.Controls.Add(this.lblTarget);
            this.gbSituationChat.Controls.Add(this.chkSync);
            this.gbSituationChat.Location = new System.Drawing.Point(25, 16);
            this.gbSituationChat.Name = ResourceStrings2.GetResourceString(3749);
            this.gbSituationChat.Size = new System.Drawing.Size(501, 238);
            this.gbSituationChat.TabIndex = 249;
            this.gbSituationChat.TabStop = false;
            this.gbSituationChat.Text = ResourceStrings2.GetResourceString(3768);
            this.gbSituationChat.UseCompatibleTextRendering = true;
            // 
            // ckbAutoRun
            // 
            this.ckbAutoRun.AutoSize = true;
            this.ckbAutoRun.Location = new System.Drawing.Point(216, 98);
            this.ckbAutoRun.Name = ResourceStrings2.GetResourceString(3777);
            this.ckbAutoRun.Size = new System.Drawing.Size(108, 16);
            this.ckbAutoRun.TabIndex = 250;
            this.ckbAutoRun.Text = ResourceStrings2.GetResourceString(3796);
            this.ckbAutoRun.UseVisualStyleBackColor = true;
            this.ckbAutoRun.Visible = false;
            // 
            // txtChatColor
            // 
            this.txtChatColor.Location = new System.Drawing.Point(13, 198);
            this.txtChatColor.Name = ResourceStrings2.GetResourceString(3811);
            this.txtChatColor.Size = new System.Drawing.Size(74, 21);
            this.txtChatColor.TabIndex = 249;
            this.txtChatColor.TextChanged += new System.EventHandler(this.TextBox1TextChanged);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(93, 201);
            this.chkLog.Name = ResourceStrings2.GetResourceString(3828);
            this.chkLog.Size = new System.Drawing.Size(66, 19);
            this.chkLog.TabIndex = 248;
            this.chkLog.Text = ResourceStrings2.GetResourceString(3841);
            this.chkLog.UseCompatibleTextRendering = true;
            // 
            // tbTrans
            // 
            this.tbTrans.LargeChange = 100;
            this.tbTrans.Location = new System.Drawing.Point(5, 153);
            this.tbTrans.Maximum = 5000;
            this.tbTrans.Minimum = 1;
            this.tbTrans.Name = ResourceStrings2.GetResourceString(3852);
            this.tbTrans.Size = new System.Drawing.Size(312, 45);
            this.tbTrans.TabIndex = 247;
            this.tbTrans.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbTrans.Value = 1;
            this.tbTrans.ValueChanged += new System.EventHandler(this.TrackBar1ValueChanged);
            // 
            // chkEnableOptions
            // 
            this.chkEnableOptions.AutoSize = true;
            this.chkEnableOptions.Location = new System.Drawing.Point(10, 137);
            this.chkEnableOptions.Name = ResourceStrings2.GetResourceString(482);
            this.chkEnableOptions.Size = new System.Drawing.Size(66, 19);
            this.chkEnableOptions.TabIndex = 246;
            this.chkEnableOptions.Text = ResourceStrings2.GetResourceString(3871);
            this.chkEnableOptions.UseCompatibleTextRendering = true;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(10, 23);
            this.lblTarget.Name = ResourceStrings2.GetResourceString(3882);
            this.lblTarget.Size = new System.Drawing.Size(116, 19);
            this.lblTarget.TabIndex = 42;
            this.lblTarget.Text = ResourceStrings2.GetResourceString(3895);
            this.lblTarget.UseCompatibleTextRendering = true;
            // 
            // chkSync
            // 
            this.chkSync.AutoSize = true;
            this.chkSync.Location = new System.Drawing.Point(10, 78);
            this.chkSync.Name = ResourceStrings2.GetResourceString(3914);
            this.chkSync.Size = new System.Drawing.Size(116, 19);
            this.chkSync.TabIndex = 44;
            this.chkSync.Text = ResourceStrings2.GetResourceString(3927);
            this.chkSync.UseCompatibleTextRendering = true;
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowColor = true;
            // 
            // rbtnVhBar
            // 
            this.rbtnVhBar.AutoSize = true;
            this.rbtnVhBar.Location = new System.Drawing.Point(3, 8);
            this.rbtnVhBar.Name = ResourceStrings2.GetResourceString(3946);
            this.rbtnVhBar.Size = new System.Drawing.Size(35, 16);
            this.rbtnVhBar.TabIndex = 251;
            this.rbtnVhBar.TabStop = true;
            this.rbtnVhBar.Text = ResourceStrings2.GetResourceString(3965);
            this.rbtnVhBar.UseVisualStyleBackColor = true;
            // 
            // rbtnHvBar
            // 
            this.rbtnHvBar.AutoSize = true;
            this.rbtnHvBar.Location = new System.Drawing.Point(51, 8);
            this.rbtnHvBar.Name = ResourceStrings2.GetResourceString(3968);
            this.rbtnHvBar.Size = new System.Drawing.Size(35, 16);
            this.rbtnHvBar.TabIndex = 252;
            this.rbtnHvBar.TabStop = true;
            this.rbtnHvBar.Text = ResourceStrings2.GetResourceString(3987);
            this.rbtnHvBar.UseVisualStyleBackColor = true;
            // 
            // rbtnContinue
            // 
            this.rbtnContinue.AutoSize = true;
            this.rbtnContinue.Location = new System.Drawing.Point(51, 8);
            this.rbtnContinue.Name = ResourceStrings2.GetResourceString(3990);
            this.rbtnContinue.Size = new System.Drawing.Size(35, 16);
            this.rbtnContinue.TabIndex = 254;
            this.rbtnContinue.TabStop = true;
            this.rbtnContinue.Text = ResourceStrings2.GetResourceString(3987);
            this.rbtnContinue.UseVisualStyleBackColor = true;
            // 
            // rbtnRandom
            // 
            this.rbtnRandom.AutoSize = true;
            this.rbtnRandom.Location = new System.Drawing.Point(3, 8);
            this.rbtnRandom.Name = ResourceStrings2.GetResourceString(4011);
            this.rbtnRandom.Size = new System.Drawing.Size(35, 16);
            this.rbtnRandom.TabIndex = 253;
            this.rbtnRandom.TabStop = true;
            this.rbtnRandom.Text = ResourceStrings2.GetResourceString(3965);
            this.rbtnRandom.UseVisualStyleBackColor = true;
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.rbtnVhBar);
            this.grpDetails.Controls.Add(this.rbtnHvBar);
            this.grpDetails.Location = new System.Drawing.Point(10, 37);
            this.grpDetails.Name = ResourceStrings2.GetResourceString(4032);
            this.grpDetails.Size = new System.Drawing.Size(200, 27);
            this.grpDetails.TabIndex = 255;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.rbtnRandom);
            this.pnlFooter.Controls.Add(this.rbtnContinue);
            this.pnlFooter.Location = new System.Drawing.Point(10, 90);
            this.pnlFooter.Name = ResourceStrings2.GetResourceString(4045);
            this.pnlFooter.Size = new System.Drawing.Size(200, 27);
            this.pnlFooter.TabIndex = 256;
            // 
            // MainForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 295);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.gbSituationChat);
            this.Name = ResourceStrings2.GetResourceString(4058);
            this.Text = ResourceStrings2.GetResourceString(4085);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm3_FormClosing);
            this.Load += new System.EventHandler(this.MainForm3_Load);
            this.gbSituationChat.ResumeLayout(false);
            this.gbSituationChat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTrans)).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
