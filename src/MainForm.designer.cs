using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App {
    public partial class MainForm {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private Button noButton;
        private TextBox txtProbability;
        private Label chkCache;
        private Label chkSilent;
        private Label lblSelectedName;
        private GroupBox grpPrizes;
        private Label chkRetry;
        private Label lblTotal;
        private Label chkIndex;
        private DataGridView gridPrizes;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn lblLimit;
        private DataGridViewTextBoxColumn colRate;
        private DataGridViewTextBoxColumn colFlag;
        private DataGridViewTextBoxColumn colValue;
        private Label chkSync;
        private Label chkLog;
        private Label lblTarget;
        private Label chkEnableOptions;
        private Label lblFirstValue;
        private TextBox txtFirstValue;
        private TextBox txtSecondValue;
        private Label lblSecondValue;
        private Label chkCompress;
        private Button yesButton;
        private Label lblPreview;
        private GroupBox grpDisplay;
        private Button btnOk;
        private GroupBox grpLimits;
        private Label chkMetrics;
        private Label chkTrace;
        private TextBox txtUpperLimit;
        private Label chkSecureMode;
        private TextBox txtLowerLimit;

        private void InitializeComponent() {
            noButton = new Button();
            txtProbability = new TextBox();
            chkCache = new Label();
            chkSilent = new Label();
            lblSelectedName = new Label();
            grpPrizes = new GroupBox();
            chkRetry = new Label();
            lblTotal = new Label();
            chkIndex = new Label();
            gridPrizes = new DataGridView();
            colName = new DataGridViewTextBoxColumn();
            lblLimit = new DataGridViewTextBoxColumn();
            colRate = new DataGridViewTextBoxColumn();
            colFlag = new DataGridViewTextBoxColumn();
            colValue = new DataGridViewTextBoxColumn();
            chkSync = new Label();
            chkLog = new Label();
            lblTarget = new Label();
            chkEnableOptions = new Label();
            lblFirstValue = new Label();
            txtFirstValue = new TextBox();
            txtSecondValue = new TextBox();
            lblSecondValue = new Label();
            chkCompress = new Label();
            yesButton = new Button();
            lblPreview = new Label();
            grpDisplay = new GroupBox();
            btnOk = new Button();
            grpLimits = new GroupBox();
            chkMetrics = new Label();
            chkTrace = new Label();
            txtUpperLimit = new TextBox();
            chkSecureMode = new Label();
            txtLowerLimit = new TextBox();
            grpPrizes.SuspendLayout();
            ((ISupportInitialize)(gridPrizes)).BeginInit();
            grpDisplay.SuspendLayout();
            grpLimits.SuspendLayout();
            SuspendLayout();

            // noButton

            noButton.Font = new Font(ResourceStrings2.GetResourceString(278), 9f);
            noButton.Location = new Point(259, 303);
            noButton.Name = ResourceStrings2.GetResourceString(435);
            noButton.Size = new Size(62, 23);
            noButton.TabIndex = 13;
            noButton.Text = ResourceStrings2.GetResourceString(6126);
            noButton.UseVisualStyleBackColor = true;
            noButton.Click += new System.EventHandler(OnAddClick);

            // txtProbability

            txtProbability.Font = new Font(ResourceStrings2.GetResourceString(278), 10f);
            txtProbability.Location = new Point(169, 303);
            txtProbability.Name = ResourceStrings2.GetResourceString(17994);
            txtProbability.Size = new Size(66, 23);
            txtProbability.TabIndex = 12;

            // chkCache

            chkCache.AutoSize = true;
            chkCache.ForeColor = Color.Red;
            chkCache.Location = new Point(22, 385);
            chkCache.Name = ResourceStrings2.GetResourceString(18207);
            chkCache.Size = new Size(65, 12);
            chkCache.TabIndex = 25;
            chkCache.Text = ResourceStrings2.GetResourceString(18222);

            // chkSilent

            chkSilent.Font = new Font(ResourceStrings2.GetResourceString(278), 9f);
            chkSilent.Location = new Point(12, 307);
            chkSilent.Name = ResourceStrings2.GetResourceString(283);
            chkSilent.Size = new Size(151, 14);
            chkSilent.TabIndex = 11;
            chkSilent.Text = ResourceStrings2.GetResourceString(38428);
            chkSilent.TextAlign = ContentAlignment.MiddleRight;

            // lblSelectedName

            lblSelectedName.BackColor = Color.White;
            lblSelectedName.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSelectedName.Location = new Point(9, 280);
            lblSelectedName.Name = ResourceStrings2.GetResourceString(18011);
            lblSelectedName.Size = new Size(390, 18);
            lblSelectedName.TabIndex = 10;
            lblSelectedName.Text = ResourceStrings2.GetResourceString(17759);

            // grpPrizes

            grpPrizes.Controls.Add(chkRetry);
            grpPrizes.Controls.Add(lblTotal);
            grpPrizes.Controls.Add(chkIndex);
            grpPrizes.Controls.Add(noButton);
            grpPrizes.Controls.Add(txtProbability);
            grpPrizes.Controls.Add(chkSilent);
            grpPrizes.Controls.Add(lblSelectedName);
            grpPrizes.Controls.Add(gridPrizes);
            grpPrizes.Location = new Point(13, 12);
            grpPrizes.Name = ResourceStrings2.GetResourceString(3749);
            grpPrizes.Size = new Size(413, 361);
            grpPrizes.TabIndex = 21;
            grpPrizes.TabStop = false;
            grpPrizes.Text = ResourceStrings2.GetResourceString(38437);

            // chkRetry

            chkRetry.AutoSize = true;
            chkRetry.Font = new Font(ResourceStrings2.GetResourceString(278), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkRetry.Location = new Point(236, 306);
            chkRetry.Name = ResourceStrings2.GetResourceString(513);
            chkRetry.Size = new Size(16, 16);
            chkRetry.TabIndex = 15;
            chkRetry.Text = ResourceStrings2.GetResourceString(22574);

            // lblTotal

            lblTotal.AutoSize = true;
            lblTotal.Font = new Font(ResourceStrings2.GetResourceString(278), 20f);
            lblTotal.ForeColor = Color.Red;
            lblTotal.Location = new Point(234, 330);
            lblTotal.Name = ResourceStrings2.GetResourceString(17947);
            lblTotal.Size = new Size(26, 27);
            lblTotal.TabIndex = 14;
            lblTotal.Text = ResourceStrings2.GetResourceString(8370);

            // chkIndex

            chkIndex.Font = new Font(ResourceStrings2.GetResourceString(278), 9f);
            chkIndex.Location = new Point(10, 336);
            chkIndex.Name = ResourceStrings2.GetResourceString(17962);
            chkIndex.Size = new Size(225, 14);
            chkIndex.TabIndex = 9;
            chkIndex.Text = ResourceStrings2.GetResourceString(38456);
            chkIndex.TextAlign = ContentAlignment.MiddleRight;

            // gridPrizes

            gridPrizes.AllowUserToAddRows = false;
            gridPrizes.AllowUserToDeleteRows = false;
            gridPrizes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridPrizes.Columns.AddRange(new DataGridViewColumn[] {
                colName,
                lblLimit,
                colRate,
                colFlag,
                colValue
            });
            gridPrizes.Location = new Point(12, 19);
            gridPrizes.MultiSelect = false;
            gridPrizes.Name = ResourceStrings2.GetResourceString(17713);
            gridPrizes.ReadOnly = true;
            gridPrizes.RowTemplate.Height = 23;
            gridPrizes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridPrizes.Size = new Size(387, 258);
            gridPrizes.TabIndex = 9;
            gridPrizes.CellClick += new DataGridViewCellEventHandler(OnGridCellClick);
            gridPrizes.RowPostPaint += new DataGridViewRowPostPaintEventHandler(OnRowPostPaint);

            // colName

            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.DataPropertyName = ResourceStrings2.GetResourceString(17740);
            colName.HeaderText = ResourceStrings2.GetResourceString(17759);
            colName.Name = ResourceStrings2.GetResourceString(17764);
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;

            // lblLimit

            lblLimit.DataPropertyName = ResourceStrings2.GetResourceString(14520);
            lblLimit.HeaderText = ResourceStrings2.GetResourceString(14529);
            lblLimit.Name = ResourceStrings2.GetResourceString(15735);
            lblLimit.ReadOnly = true;
            lblLimit.SortMode = DataGridViewColumnSortMode.NotSortable;
            lblLimit.Width = 80;

            // colRate

            colRate.DataPropertyName = ResourceStrings2.GetResourceString(38473);
            colRate.HeaderText = ResourceStrings2.GetResourceString(38428);
            colRate.Name = ResourceStrings2.GetResourceString(17794);
            colRate.ReadOnly = true;
            colRate.SortMode = DataGridViewColumnSortMode.NotSortable;

            // colFlag

            colFlag.DataPropertyName = ResourceStrings2.GetResourceString(15465);
            colFlag.HeaderText = ResourceStrings2.GetResourceString(17813);
            colFlag.Name = ResourceStrings2.GetResourceString(17813);
            colFlag.ReadOnly = true;
            colFlag.Visible = false;

            // colValue

            colValue.DataPropertyName = ResourceStrings2.GetResourceString(38496);
            colValue.HeaderText = ResourceStrings2.GetResourceString(35023);
            colValue.Name = ResourceStrings2.GetResourceString(35023);
            colValue.ReadOnly = true;
            colValue.Visible = false;

            // chkSync

            chkSync.AutoSize = true;
            chkSync.ForeColor = Color.Red;
            chkSync.Location = new Point(22, 446);
            chkSync.Name = ResourceStrings2.GetResourceString(3914);
            chkSync.Size = new Size(275, 12);
            chkSync.TabIndex = 24;
            chkSync.Text = ResourceStrings2.GetResourceString(38515);

            // chkLog

            chkLog.AutoSize = true;
            chkLog.ForeColor = Color.Red;
            chkLog.Location = new Point(23, 426);
            chkLog.Name = ResourceStrings2.GetResourceString(3828);
            chkLog.Size = new Size(305, 12);
            chkLog.TabIndex = 23;
            chkLog.Text = ResourceStrings2.GetResourceString(38564);

            // lblTarget

            lblTarget.AutoSize = true;
            lblTarget.ForeColor = Color.Red;
            lblTarget.Location = new Point(23, 407);
            lblTarget.Name = ResourceStrings2.GetResourceString(3882);
            lblTarget.Size = new Size(233, 12);
            lblTarget.TabIndex = 22;
            lblTarget.Text = ResourceStrings2.GetResourceString(38617);

            // chkEnableOptions

            chkEnableOptions.AutoSize = true;
            chkEnableOptions.ForeColor = Color.Red;
            chkEnableOptions.Location = new Point(22, 467);
            chkEnableOptions.Name = ResourceStrings2.GetResourceString(482);
            chkEnableOptions.Size = new Size(401, 12);
            chkEnableOptions.TabIndex = 26;
            chkEnableOptions.Text = ResourceStrings2.GetResourceString(38662);

            // lblFirstValue

            lblFirstValue.Location = new Point(8, 19);
            lblFirstValue.Name = ResourceStrings2.GetResourceString(412);
            lblFirstValue.Size = new Size(127, 12);
            lblFirstValue.TabIndex = 27;
            lblFirstValue.Text = ResourceStrings2.GetResourceString(38731);
            lblFirstValue.TextAlign = ContentAlignment.MiddleRight;

            // txtFirstValue

            txtFirstValue.Location = new Point(137, 14);
            txtFirstValue.Name = ResourceStrings2.GetResourceString(38744);
            txtFirstValue.Size = new Size(75, 21);
            txtFirstValue.TabIndex = 28;

            // txtSecondValue

            txtSecondValue.Location = new Point(137, 41);
            txtSecondValue.Name = ResourceStrings2.GetResourceString(38761);
            txtSecondValue.Size = new Size(75, 21);
            txtSecondValue.TabIndex = 30;

            // lblSecondValue

            lblSecondValue.Location = new Point(8, 46);
            lblSecondValue.Name = ResourceStrings2.GetResourceString(375);
            lblSecondValue.Size = new Size(127, 12);
            lblSecondValue.TabIndex = 29;
            lblSecondValue.Text = ResourceStrings2.GetResourceString(38780);
            lblSecondValue.TextAlign = ContentAlignment.MiddleRight;

            // chkCompress

            chkCompress.Location = new Point(10, 74);
            chkCompress.Name = ResourceStrings2.GetResourceString(342);
            chkCompress.Size = new Size(125, 12);
            chkCompress.TabIndex = 31;
            chkCompress.Text = ResourceStrings2.GetResourceString(38793);
            chkCompress.TextAlign = ContentAlignment.MiddleRight;

            // yesButton

            yesButton.Location = new Point(137, 67);
            yesButton.Name = ResourceStrings2.GetResourceString(455);
            yesButton.Size = new Size(75, 23);
            yesButton.TabIndex = 32;
            yesButton.Text = ResourceStrings2.GetResourceString(38802);
            yesButton.UseVisualStyleBackColor = true;
            yesButton.Click += new System.EventHandler(OnSaveClick);

            // lblPreview

            lblPreview.Location = new Point(6, 108);
            lblPreview.Name = ResourceStrings2.GetResourceString(38811);
            lblPreview.Size = new Size(233, 100);
            lblPreview.TabIndex = 33;
            lblPreview.Text = ResourceStrings2.GetResourceString(38828);

            // grpDisplay

            grpDisplay.Controls.Add(lblPreview);
            grpDisplay.Controls.Add(lblFirstValue);
            grpDisplay.Controls.Add(yesButton);
            grpDisplay.Controls.Add(txtFirstValue);
            grpDisplay.Controls.Add(chkCompress);
            grpDisplay.Controls.Add(lblSecondValue);
            grpDisplay.Controls.Add(txtSecondValue);
            grpDisplay.Location = new Point(432, 12);
            grpDisplay.Name = ResourceStrings2.GetResourceString(14824);
            grpDisplay.Size = new Size(254, 211);
            grpDisplay.TabIndex = 34;
            grpDisplay.TabStop = false;
            grpDisplay.Text = ResourceStrings2.GetResourceString(38845);

            // btnOk

            btnOk.Location = new Point(314, 489);
            btnOk.Name = ResourceStrings2.GetResourceString(4894);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 35;
            btnOk.Text = ResourceStrings2.GetResourceString(3744);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(OnSearchClick);

            // grpLimits

            grpLimits.Controls.Add(chkMetrics);
            grpLimits.Controls.Add(chkTrace);
            grpLimits.Controls.Add(txtUpperLimit);
            grpLimits.Controls.Add(chkSecureMode);
            grpLimits.Controls.Add(txtLowerLimit);
            grpLimits.Location = new Point(432, 229);
            grpLimits.Name = ResourceStrings2.GetResourceString(14950);
            grpLimits.Size = new Size(254, 144);
            grpLimits.TabIndex = 36;
            grpLimits.TabStop = false;
            grpLimits.Text = ResourceStrings2.GetResourceString(38854);

            // chkMetrics

            chkMetrics.Location = new Point(6, 74);
            chkMetrics.Name = ResourceStrings2.GetResourceString(14675);
            chkMetrics.Size = new Size(233, 36);
            chkMetrics.TabIndex = 35;
            chkMetrics.Text = ResourceStrings2.GetResourceString(38863);

            // chkTrace

            chkTrace.Location = new Point(6, 17);
            chkTrace.Name = ResourceStrings2.GetResourceString(22980);
            chkTrace.Size = new Size(158, 12);
            chkTrace.TabIndex = 31;
            chkTrace.Text = ResourceStrings2.GetResourceString(34911);
            chkTrace.TextAlign = ContentAlignment.MiddleRight;

            // txtUpperLimit

            txtUpperLimit.Location = new Point(170, 14);
            txtUpperLimit.Name = ResourceStrings2.GetResourceString(34924);
            txtUpperLimit.Size = new Size(60, 21);
            txtUpperLimit.TabIndex = 32;

            // chkSecureMode

            chkSecureMode.Location = new Point(6, 44);
            chkSecureMode.Name = ResourceStrings2.GetResourceString(23075);
            chkSecureMode.Size = new Size(158, 12);
            chkSecureMode.TabIndex = 33;
            chkSecureMode.Text = ResourceStrings2.GetResourceString(34939);
            chkSecureMode.TextAlign = ContentAlignment.MiddleRight;

            // txtLowerLimit

            txtLowerLimit.Location = new Point(170, 41);
            txtLowerLimit.Name = ResourceStrings2.GetResourceString(34952);
            txtLowerLimit.Size = new Size(60, 21);
            txtLowerLimit.TabIndex = 34;

            // MainForm

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(703, 521);
            Controls.Add(grpLimits);
            Controls.Add(btnOk);
            Controls.Add(grpDisplay);
            Controls.Add(chkEnableOptions);
            Controls.Add(chkCache);
            Controls.Add(grpPrizes);
            Controls.Add(chkSync);
            Controls.Add(chkLog);
            Controls.Add(lblTarget);
            Name = ResourceStrings2.GetResourceString(38908);
            Text = ResourceStrings2.GetResourceString(38925);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            Load += new System.EventHandler(OnFormLoad);
            grpPrizes.ResumeLayout(false);
            grpPrizes.PerformLayout();
            ((ISupportInitialize)(gridPrizes)).EndInit();
            grpDisplay.ResumeLayout(false);
            grpDisplay.PerformLayout();
            grpLimits.ResumeLayout(false);
            grpLimits.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
