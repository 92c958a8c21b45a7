namespace App
{
    partial class FontSettingsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.autoFindCheckBox = new System.Windows.Forms.CheckBox();
            this.mirrorVerticalCheckBox = new System.Windows.Forms.CheckBox();
            this.mirrorHorizontalCheckBox = new System.Windows.Forms.CheckBox();
            this.showBarcodeTextCheckBox = new System.Windows.Forms.CheckBox();
            this.showBarcodeCheckBox = new System.Windows.Forms.CheckBox();
            this.chkTrace = new System.Windows.Forms.Label();
            this.totalCountTextBox = new System.Windows.Forms.TextBox();
            this.chkSecureMode = new System.Windows.Forms.Label();
            this.prizeCountTextBox = new System.Windows.Forms.TextBox();
            this.gridGroupBox = new System.Windows.Forms.GroupBox();
            this.prizeGrid = new System.Windows.Forms.DataGridView();
            this.prizeNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drawnColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remainingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resetColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.yesButton = new System.Windows.Forms.Button();
            this.chkRetry = new System.Windows.Forms.Label();
            this.chkEnableOptions = new System.Windows.Forms.Label();
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.templateColorLabel = new System.Windows.Forms.Label();
            this.templateFontComboBox = new System.Windows.Forms.ComboBox();
            this.chkSync = new System.Windows.Forms.Label();
            this.chkIndex = new System.Windows.Forms.Label();
            this.barcodeColorLabel = new System.Windows.Forms.Label();
            this.barcodeFontComboBox = new System.Windows.Forms.ComboBox();
            this.barcodePositionLabel = new System.Windows.Forms.Label();
            this.chkLog = new System.Windows.Forms.Label();
            this.advancedCheckBox = new System.Windows.Forms.CheckBox();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.textFontComboBox = new System.Windows.Forms.ComboBox();
            this.rotationTextBox = new System.Windows.Forms.TextBox();
            this.chkCache = new System.Windows.Forms.Label();
            this.chkSilent = new System.Windows.Forms.Label();
            this.chkCompress = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.optionsGroupBox.SuspendLayout();
            this.gridGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prizeGrid)).BeginInit();
            this.settingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.autoFindCheckBox);
            this.optionsGroupBox.Controls.Add(this.mirrorVerticalCheckBox);
            this.optionsGroupBox.Controls.Add(this.mirrorHorizontalCheckBox);
            this.optionsGroupBox.Controls.Add(this.showBarcodeTextCheckBox);
            this.optionsGroupBox.Controls.Add(this.showBarcodeCheckBox);
            this.optionsGroupBox.Controls.Add(this.chkTrace);
            this.optionsGroupBox.Controls.Add(this.totalCountTextBox);
            this.optionsGroupBox.Controls.Add(this.chkSecureMode);
            this.optionsGroupBox.Controls.Add(this.prizeCountTextBox);
            this.optionsGroupBox.Location = new System.Drawing.Point(12, 328);
            this.optionsGroupBox.Name = ResourceStrings2.GetResourceString(14950);
            this.optionsGroupBox.Size = new System.Drawing.Size(506, 120);
            this.optionsGroupBox.TabIndex = 37;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = ResourceStrings2.GetResourceString(34752);
            // 
            // autoFindCheckBox
            // 
            this.autoFindCheckBox.AutoSize = true;
            this.autoFindCheckBox.Location = new System.Drawing.Point(8, 90);
            this.autoFindCheckBox.Name = ResourceStrings2.GetResourceString(34761);
            this.autoFindCheckBox.Size = new System.Drawing.Size(120, 16);
            this.autoFindCheckBox.TabIndex = 40;
            this.autoFindCheckBox.Text = ResourceStrings2.GetResourceString(34782);
            this.autoFindCheckBox.UseVisualStyleBackColor = true;
            // 
            // mirrorVerticalCheckBox
            // 
            this.mirrorVerticalCheckBox.AutoSize = true;
            this.mirrorVerticalCheckBox.Location = new System.Drawing.Point(207, 68);
            this.mirrorVerticalCheckBox.Name = ResourceStrings2.GetResourceString(34799);
            this.mirrorVerticalCheckBox.Size = new System.Drawing.Size(120, 16);
            this.mirrorVerticalCheckBox.TabIndex = 39;
            this.mirrorVerticalCheckBox.Text = ResourceStrings2.GetResourceString(34824);
            this.mirrorVerticalCheckBox.UseVisualStyleBackColor = true;
            // 
            // mirrorHorizontalCheckBox
            // 
            this.mirrorHorizontalCheckBox.AutoSize = true;
            this.mirrorHorizontalCheckBox.Location = new System.Drawing.Point(8, 68);
            this.mirrorHorizontalCheckBox.Name = ResourceStrings2.GetResourceString(3556);
            this.mirrorHorizontalCheckBox.Size = new System.Drawing.Size(120, 16);
            this.mirrorHorizontalCheckBox.TabIndex = 38;
            this.mirrorHorizontalCheckBox.Text = ResourceStrings2.GetResourceString(34841);
            this.mirrorHorizontalCheckBox.UseVisualStyleBackColor = true;
            // 
            // showBarcodeTextCheckBox
            // 
            this.showBarcodeTextCheckBox.AutoSize = true;
            this.showBarcodeTextCheckBox.Location = new System.Drawing.Point(207, 46);
            this.showBarcodeTextCheckBox.Name = ResourceStrings2.GetResourceString(3533);
            this.showBarcodeTextCheckBox.Size = new System.Drawing.Size(120, 16);
            this.showBarcodeTextCheckBox.TabIndex = 37;
            this.showBarcodeTextCheckBox.Text = ResourceStrings2.GetResourceString(34858);
            this.showBarcodeTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // showBarcodeCheckBox
            // 
            this.showBarcodeCheckBox.AutoSize = true;
            this.showBarcodeCheckBox.Location = new System.Drawing.Point(8, 46);
            this.showBarcodeCheckBox.Name = ResourceStrings2.GetResourceString(34875);
            this.showBarcodeCheckBox.Size = new System.Drawing.Size(120, 16);
            this.showBarcodeCheckBox.TabIndex = 36;
            this.showBarcodeCheckBox.Text = ResourceStrings2.GetResourceString(34894);
            this.showBarcodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // chkTrace
            // 
            this.chkTrace.Location = new System.Drawing.Point(6, 19);
            this.chkTrace.Name = ResourceStrings2.GetResourceString(22980);
            this.chkTrace.Size = new System.Drawing.Size(98, 12);
            this.chkTrace.TabIndex = 31;
            this.chkTrace.Text = ResourceStrings2.GetResourceString(34911);
            this.chkTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalCountTextBox
            // 
            this.totalCountTextBox.Location = new System.Drawing.Point(105, 16);
            this.totalCountTextBox.Name = ResourceStrings2.GetResourceString(34924);
            this.totalCountTextBox.Size = new System.Drawing.Size(46, 21);
            this.totalCountTextBox.TabIndex = 32;
            // 
            // chkSecureMode
            // 
            this.chkSecureMode.Location = new System.Drawing.Point(164, 19);
            this.chkSecureMode.Name = ResourceStrings2.GetResourceString(23075);
            this.chkSecureMode.Size = new System.Drawing.Size(98, 12);
            this.chkSecureMode.TabIndex = 33;
            this.chkSecureMode.Text = ResourceStrings2.GetResourceString(34939);
            this.chkSecureMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // prizeCountTextBox
            // 
            this.prizeCountTextBox.Location = new System.Drawing.Point(265, 16);
            this.prizeCountTextBox.Name = ResourceStrings2.GetResourceString(34952);
            this.prizeCountTextBox.Size = new System.Drawing.Size(46, 21);
            this.prizeCountTextBox.TabIndex = 34;
            // 
            // gridGroupBox
            // 
            this.gridGroupBox.Controls.Add(this.prizeGrid);
            this.gridGroupBox.Location = new System.Drawing.Point(12, 12);
            this.gridGroupBox.Name = ResourceStrings2.GetResourceString(14824);
            this.gridGroupBox.Size = new System.Drawing.Size(506, 310);
            this.gridGroupBox.TabIndex = 38;
            this.gridGroupBox.TabStop = false;
            this.gridGroupBox.Text = ResourceStrings2.GetResourceString(34967);
            // 
            // prizeGrid
            // 
            this.prizeGrid.AllowUserToAddRows = false;
            this.prizeGrid.AllowUserToDeleteRows = false;
            this.prizeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.prizeGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prizeNameColumn,
            this.lblLimit,
            this.quantityColumn,
            this.drawnColumn,
            this.remainingColumn,
            this.totalColumn,
            this.resetColumn});
            this.prizeGrid.Location = new System.Drawing.Point(8, 20);
            this.prizeGrid.MultiSelect = false;
            this.prizeGrid.Name = ResourceStrings2.GetResourceString(17713);
            this.prizeGrid.ReadOnly = true;
            this.prizeGrid.RowHeadersWidth = 30;
            this.prizeGrid.RowTemplate.Height = 23;
            this.prizeGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.prizeGrid.Size = new System.Drawing.Size(492, 284);
            this.prizeGrid.TabIndex = 10;
            this.prizeGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellContentClick);
            this.prizeGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            // 
            // prizeNameColumn
            // 
            this.prizeNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prizeNameColumn.DataPropertyName = ResourceStrings2.GetResourceString(17740);
            this.prizeNameColumn.HeaderText = ResourceStrings2.GetResourceString(17759);
            this.prizeNameColumn.Name = ResourceStrings2.GetResourceString(17764);
            this.prizeNameColumn.ReadOnly = true;
            this.prizeNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblLimit
            // 
            this.lblLimit.DataPropertyName = ResourceStrings2.GetResourceString(14520);
            this.lblLimit.HeaderText = ResourceStrings2.GetResourceString(14529);
            this.lblLimit.Name = ResourceStrings2.GetResourceString(15735);
            this.lblLimit.ReadOnly = true;
            this.lblLimit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lblLimit.Width = 50;
            // 
            // quantityColumn
            // 
            this.quantityColumn.DataPropertyName = ResourceStrings2.GetResourceString(34976);
            this.quantityColumn.HeaderText = ResourceStrings2.GetResourceString(34997);
            this.quantityColumn.Name = ResourceStrings2.GetResourceString(28202);
            this.quantityColumn.ReadOnly = true;
            this.quantityColumn.Width = 50;
            // 
            // drawnColumn
            // 
            this.drawnColumn.DataPropertyName = ResourceStrings2.GetResourceString(12002);
            this.drawnColumn.HeaderText = ResourceStrings2.GetResourceString(35002);
            this.drawnColumn.Name = ResourceStrings2.GetResourceString(17794);
            this.drawnColumn.ReadOnly = true;
            this.drawnColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.drawnColumn.Width = 50;
            // 
            // remainingColumn
            // 
            this.remainingColumn.DataPropertyName = ResourceStrings2.GetResourceString(28184);
            this.remainingColumn.HeaderText = ResourceStrings2.GetResourceString(35009);
            this.remainingColumn.Name = ResourceStrings2.GetResourceString(17813);
            this.remainingColumn.ReadOnly = true;
            this.remainingColumn.Width = 50;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = ResourceStrings2.GetResourceString(28191);
            this.totalColumn.HeaderText = ResourceStrings2.GetResourceString(35016);
            this.totalColumn.Name = ResourceStrings2.GetResourceString(35023);
            this.totalColumn.ReadOnly = true;
            this.totalColumn.Width = 50;
            // 
            // resetColumn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.resetColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.resetColumn.FillWeight = 60F;
            this.resetColumn.HeaderText = ResourceStrings2.GetResourceString(35040);
            this.resetColumn.Name = ResourceStrings2.GetResourceString(35045);
            this.resetColumn.ReadOnly = true;
            this.resetColumn.Text = ResourceStrings2.GetResourceString(35040);
            this.resetColumn.UseColumnTextForButtonValue = true;
            this.resetColumn.Width = 70;
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(318, 505);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 39;
            this.yesButton.Text = ResourceStrings2.GetResourceString(34705);
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // chkRetry
            // 
            this.chkRetry.ForeColor = System.Drawing.Color.Red;
            this.chkRetry.Location = new System.Drawing.Point(10, 454);
            this.chkRetry.Name = ResourceStrings2.GetResourceString(513);
            this.chkRetry.Size = new System.Drawing.Size(640, 37);
            this.chkRetry.TabIndex = 40;
            this.chkRetry.Text = ResourceStrings2.GetResourceString(35052);
            // 
            // chkEnableOptions
            // 
            this.chkEnableOptions.ForeColor = System.Drawing.Color.Red;
            this.chkEnableOptions.Location = new System.Drawing.Point(10, 487);
            this.chkEnableOptions.Name = ResourceStrings2.GetResourceString(482);
            this.chkEnableOptions.Size = new System.Drawing.Size(328, 21);
            this.chkEnableOptions.TabIndex = 41;
            this.chkEnableOptions.Text = ResourceStrings2.GetResourceString(35169);
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.templateColorLabel);
            this.settingsGroupBox.Controls.Add(this.templateFontComboBox);
            this.settingsGroupBox.Controls.Add(this.chkSync);
            this.settingsGroupBox.Controls.Add(this.chkIndex);
            this.settingsGroupBox.Controls.Add(this.barcodeColorLabel);
            this.settingsGroupBox.Controls.Add(this.barcodeFontComboBox);
            this.settingsGroupBox.Controls.Add(this.barcodePositionLabel);
            this.settingsGroupBox.Controls.Add(this.chkLog);
            this.settingsGroupBox.Controls.Add(this.advancedCheckBox);
            this.settingsGroupBox.Controls.Add(this.textColorLabel);
            this.settingsGroupBox.Controls.Add(this.textFontComboBox);
            this.settingsGroupBox.Controls.Add(this.rotationTextBox);
            this.settingsGroupBox.Controls.Add(this.chkCache);
            this.settingsGroupBox.Controls.Add(this.chkSilent);
            this.settingsGroupBox.Controls.Add(this.chkCompress);
            this.settingsGroupBox.Location = new System.Drawing.Point(524, 12);
            this.settingsGroupBox.Name = ResourceStrings2.GetResourceString(3749);
            this.settingsGroupBox.Size = new System.Drawing.Size(205, 436);
            this.settingsGroupBox.TabIndex = 42;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = ResourceStrings2.GetResourceString(34752);
            // 
            // templateColorLabel
            // 
            this.templateColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.templateColorLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.templateColorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.templateColorLabel.Location = new System.Drawing.Point(9, 167);
            this.templateColorLabel.Name = ResourceStrings2.GetResourceString(35222);
            this.templateColorLabel.Size = new System.Drawing.Size(144, 19);
            this.templateColorLabel.TabIndex = 62;
            this.templateColorLabel.Tag = ResourceStrings2.GetResourceString(12455);
            this.templateColorLabel.Click += new System.EventHandler(this.OnTemplateColorClick);
            // 
            // templateFontComboBox
            // 
            this.templateFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.templateFontComboBox.DropDownWidth = 150;
            this.templateFontComboBox.FormattingEnabled = true;
            this.templateFontComboBox.Location = new System.Drawing.Point(10, 123);
            this.templateFontComboBox.Name = ResourceStrings2.GetResourceString(35245);
            this.templateFontComboBox.Size = new System.Drawing.Size(144, 20);
            this.templateFontComboBox.TabIndex = 61;
            // 
            // chkSync
            // 
            this.chkSync.AutoSize = true;
            this.chkSync.Location = new System.Drawing.Point(7, 151);
            this.chkSync.Name = ResourceStrings2.GetResourceString(3914);
            this.chkSync.Size = new System.Drawing.Size(89, 12);
            this.chkSync.TabIndex = 60;
            this.chkSync.Text = ResourceStrings2.GetResourceString(35266);
            // 
            // chkIndex
            // 
            this.chkIndex.AutoSize = true;
            this.chkIndex.Location = new System.Drawing.Point(8, 108);
            this.chkIndex.Name = ResourceStrings2.GetResourceString(17962);
            this.chkIndex.Size = new System.Drawing.Size(77, 12);
            this.chkIndex.TabIndex = 59;
            this.chkIndex.Text = ResourceStrings2.GetResourceString(35281);
            // 
            // barcodeColorLabel
            // 
            this.barcodeColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.barcodeColorLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.barcodeColorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barcodeColorLabel.Location = new System.Drawing.Point(10, 77);
            this.barcodeColorLabel.Name = ResourceStrings2.GetResourceString(35294);
            this.barcodeColorLabel.Size = new System.Drawing.Size(144, 23);
            this.barcodeColorLabel.TabIndex = 58;
            this.barcodeColorLabel.Tag = ResourceStrings2.GetResourceString(12455);
            this.barcodeColorLabel.Click += new System.EventHandler(this.OnBarcodeColorClick);
            // 
            // barcodeFontComboBox
            // 
            this.barcodeFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barcodeFontComboBox.DropDownWidth = 150;
            this.barcodeFontComboBox.FormattingEnabled = true;
            this.barcodeFontComboBox.Location = new System.Drawing.Point(9, 35);
            this.barcodeFontComboBox.Name = ResourceStrings2.GetResourceString(35315);
            this.barcodeFontComboBox.Size = new System.Drawing.Size(144, 20);
            this.barcodeFontComboBox.TabIndex = 57;
            // 
            // barcodePositionLabel
            // 
            this.barcodePositionLabel.AutoSize = true;
            this.barcodePositionLabel.Location = new System.Drawing.Point(8, 62);
            this.barcodePositionLabel.Name = ResourceStrings2.GetResourceString(375);
            this.barcodePositionLabel.Size = new System.Drawing.Size(89, 12);
            this.barcodePositionLabel.TabIndex = 55;
            this.barcodePositionLabel.Text = ResourceStrings2.GetResourceString(35334);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(7, 20);
            this.chkLog.Name = ResourceStrings2.GetResourceString(3828);
            this.chkLog.Size = new System.Drawing.Size(77, 12);
            this.chkLog.TabIndex = 53;
            this.chkLog.Text = ResourceStrings2.GetResourceString(35349);
            // 
            // advancedCheckBox
            // 
            this.advancedCheckBox.AutoSize = true;
            this.advancedCheckBox.Location = new System.Drawing.Point(10, 327);
            this.advancedCheckBox.Name = ResourceStrings2.GetResourceString(35362);
            this.advancedCheckBox.Size = new System.Drawing.Size(48, 16);
            this.advancedCheckBox.TabIndex = 52;
            this.advancedCheckBox.Text = ResourceStrings2.GetResourceString(35375);
            this.advancedCheckBox.UseVisualStyleBackColor = true;
            // 
            // textColorLabel
            // 
            this.textColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textColorLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textColorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textColorLabel.Location = new System.Drawing.Point(9, 298);
            this.textColorLabel.Name = ResourceStrings2.GetResourceString(35380);
            this.textColorLabel.Size = new System.Drawing.Size(144, 23);
            this.textColorLabel.TabIndex = 51;
            this.textColorLabel.Tag = ResourceStrings2.GetResourceString(12455);
            this.textColorLabel.Click += new System.EventHandler(this.OnTextColorClick);
            // 
            // textFontComboBox
            // 
            this.textFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textFontComboBox.DropDownWidth = 150;
            this.textFontComboBox.FormattingEnabled = true;
            this.textFontComboBox.Location = new System.Drawing.Point(10, 210);
            this.textFontComboBox.Name = ResourceStrings2.GetResourceString(35409);
            this.textFontComboBox.Size = new System.Drawing.Size(144, 20);
            this.textFontComboBox.TabIndex = 50;
            // 
            // rotationTextBox
            // 
            this.rotationTextBox.Location = new System.Drawing.Point(10, 253);
            this.rotationTextBox.Name = ResourceStrings2.GetResourceString(35424);
            this.rotationTextBox.Size = new System.Drawing.Size(144, 21);
            this.rotationTextBox.TabIndex = 49;
            // 
            // chkCache
            // 
            this.chkCache.AutoSize = true;
            this.chkCache.Location = new System.Drawing.Point(8, 283);
            this.chkCache.Name = ResourceStrings2.GetResourceString(18207);
            this.chkCache.Size = new System.Drawing.Size(77, 12);
            this.chkCache.TabIndex = 47;
            this.chkCache.Text = ResourceStrings2.GetResourceString(35451);
            // 
            // chkSilent
            // 
            this.chkSilent.AutoSize = true;
            this.chkSilent.Location = new System.Drawing.Point(8, 238);
            this.chkSilent.Name = ResourceStrings2.GetResourceString(283);
            this.chkSilent.Size = new System.Drawing.Size(89, 12);
            this.chkSilent.TabIndex = 46;
            this.chkSilent.Text = ResourceStrings2.GetResourceString(35464);
            // 
            // chkCompress
            // 
            this.chkCompress.AutoSize = true;
            this.chkCompress.Location = new System.Drawing.Point(7, 195);
            this.chkCompress.Name = ResourceStrings2.GetResourceString(342);
            this.chkCompress.Size = new System.Drawing.Size(65, 12);
            this.chkCompress.TabIndex = 37;
            this.chkCompress.Text = ResourceStrings2.GetResourceString(35479);
            // 
            // FontSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 534);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.settingsGroupBox);
            this.Controls.Add(this.chkEnableOptions);
            this.Controls.Add(this.chkRetry);
            this.Controls.Add(this.gridGroupBox);
            this.Controls.Add(this.optionsGroupBox);
            this.Name = ResourceStrings2.GetResourceString(20674);
            this.Text = ResourceStrings2.GetResourceString(35490);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.gridGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.prizeGrid)).EndInit();
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private System.Windows.Forms.Label chkTrace;
        private System.Windows.Forms.TextBox totalCountTextBox;
        private System.Windows.Forms.Label chkSecureMode;
        private System.Windows.Forms.TextBox prizeCountTextBox;
        private System.Windows.Forms.GroupBox gridGroupBox;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.DataGridView prizeGrid;
        private System.Windows.Forms.Label chkRetry;
        private System.Windows.Forms.Label chkEnableOptions;
        private System.Windows.Forms.CheckBox mirrorVerticalCheckBox;
        private System.Windows.Forms.CheckBox mirrorHorizontalCheckBox;
        private System.Windows.Forms.CheckBox showBarcodeTextCheckBox;
        private System.Windows.Forms.CheckBox showBarcodeCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn prizeNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lblLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn drawnColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remainingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalColumn;
        private System.Windows.Forms.DataGridViewButtonColumn resetColumn;
        private System.Windows.Forms.GroupBox settingsGroupBox;
        private System.Windows.Forms.Label chkCompress;
        private bool hasUnsavedChanges = false;
        // ---功能实现接口---
        global::App.ActivationChecker errorLogger = new global::App.ActivationChecker();
        global::App.SqliteHelper dataAccess = new global::App.SqliteHelper();
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.CheckBox advancedCheckBox;
        private System.Windows.Forms.Label textColorLabel;
        private System.Windows.Forms.ComboBox textFontComboBox;
        private System.Windows.Forms.TextBox rotationTextBox;
        private System.Windows.Forms.Label chkCache;
        private System.Windows.Forms.Label chkSilent;
        private System.Windows.Forms.Label barcodeColorLabel;
        private System.Windows.Forms.ComboBox barcodeFontComboBox;
        private System.Windows.Forms.Label barcodePositionLabel;
        private System.Windows.Forms.Label chkLog;
        private System.Windows.Forms.Label templateColorLabel;
        private System.Windows.Forms.ComboBox templateFontComboBox;
        private System.Windows.Forms.Label chkSync;
        private System.Windows.Forms.Label chkIndex;
        private System.Windows.Forms.CheckBox autoFindCheckBox;
    }
}
