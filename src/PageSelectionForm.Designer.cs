namespace App
{
    partial class PageSelectionForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblSchool = new System.Windows.Forms.Label();
            this.lblCate = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.cboSchool = new System.Windows.Forms.ComboBox();
            this.cboCate = new System.Windows.Forms.ComboBox();
            this.cboBatch = new System.Windows.Forms.ComboBox();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.cboMajor = new System.Windows.Forms.ComboBox();
            this.lblMajor = new System.Windows.Forms.Label();
            this.ctrlFieldPanel = new System.Windows.Forms.GroupBox();
            this.Panel2 = new System.Windows.Forms.GroupBox();
            this.yesButton = new System.Windows.Forms.Button();
            this.ctrlFieldPanel.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSchool
            // 
            this.lblSchool.AutoSize = true;
            this.lblSchool.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSchool.Location = new System.Drawing.Point(15, 27);
            this.lblSchool.Name = ResourceStrings2.GetResourceString(513);
            this.lblSchool.Size = new System.Drawing.Size(72, 16);
            this.lblSchool.TabIndex = 0;
            this.lblSchool.Text = ResourceStrings2.GetResourceString(34528);
            // 
            // lblCate
            // 
            this.lblCate.AutoSize = true;
            this.lblCate.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCate.Location = new System.Drawing.Point(81, 27);
            this.lblCate.Name = ResourceStrings2.GetResourceString(34539);
            this.lblCate.Size = new System.Drawing.Size(56, 16);
            this.lblCate.TabIndex = 1;
            this.lblCate.Text = ResourceStrings2.GetResourceString(34554);
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBatch.Location = new System.Drawing.Point(15, 54);
            this.lblBatch.Name = ResourceStrings2.GetResourceString(412);
            this.lblBatch.Size = new System.Drawing.Size(72, 16);
            this.lblBatch.TabIndex = 2;
            this.lblBatch.Text = ResourceStrings2.GetResourceString(34561);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(15, 89);
            this.lblTitle.Name = ResourceStrings2.GetResourceString(375);
            this.lblTitle.Size = new System.Drawing.Size(72, 16);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = ResourceStrings2.GetResourceString(34570);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileName.Location = new System.Drawing.Point(15, 127);
            this.lblFileName.Name = ResourceStrings2.GetResourceString(342);
            this.lblFileName.Size = new System.Drawing.Size(72, 16);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = ResourceStrings2.GetResourceString(34579);
            // 
            // cboSchool
            // 
            this.cboSchool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSchool.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSchool.FormattingEnabled = true;
            this.cboSchool.Location = new System.Drawing.Point(82, 51);
            this.cboSchool.Name = ResourceStrings2.GetResourceString(34588);
            this.cboSchool.Size = new System.Drawing.Size(121, 24);
            this.cboSchool.TabIndex = 5;
            // 
            // cboCate
            // 
            this.cboCate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCate.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCate.FormattingEnabled = true;
            this.cboCate.Location = new System.Drawing.Point(82, 89);
            this.cboCate.Name = ResourceStrings2.GetResourceString(34607);
            this.cboCate.Size = new System.Drawing.Size(121, 24);
            this.cboCate.TabIndex = 6;
            // 
            // cboBatch
            // 
            this.cboBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBatch.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboBatch.FormattingEnabled = true;
            this.cboBatch.Location = new System.Drawing.Point(82, 126);
            this.cboBatch.Name = ResourceStrings2.GetResourceString(34626);
            this.cboBatch.Size = new System.Drawing.Size(121, 24);
            this.cboBatch.TabIndex = 7;
            // 
            // chkAdvanced
            // 
            this.chkAdvanced.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 10F);
            this.chkAdvanced.Location = new System.Drawing.Point(18, 20);
            this.chkAdvanced.Name = ResourceStrings2.GetResourceString(3777);
            this.chkAdvanced.Size = new System.Drawing.Size(284, 46);
            this.chkAdvanced.TabIndex = 8;
            this.chkAdvanced.Text = ResourceStrings2.GetResourceString(34645);
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.Click += new System.EventHandler(this.chkAdvanced_Click);
            // 
            // cboMajor
            // 
            this.cboMajor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMajor.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMajor.FormattingEnabled = true;
            this.cboMajor.Location = new System.Drawing.Point(18, 95);
            this.cboMajor.Name = ResourceStrings2.GetResourceString(22577);
            this.cboMajor.Size = new System.Drawing.Size(271, 24);
            this.cboMajor.TabIndex = 10;
            this.cboMajor.Visible = false;
            // 
            // lblMajor
            // 
            this.lblMajor.AutoSize = true;
            this.lblMajor.Font = new System.Drawing.Font(ResourceStrings2.GetResourceString(278), 10F);
            this.lblMajor.Location = new System.Drawing.Point(15, 73);
            this.lblMajor.Name = ResourceStrings2.GetResourceString(283);
            this.lblMajor.Size = new System.Drawing.Size(133, 14);
            this.lblMajor.TabIndex = 9;
            this.lblMajor.Text = ResourceStrings2.GetResourceString(34668);
            this.lblMajor.Visible = false;
            // 
            // ctrlFieldPanel
            // 
            this.ctrlFieldPanel.Controls.Add(this.chkAdvanced);
            this.ctrlFieldPanel.Controls.Add(this.cboMajor);
            this.ctrlFieldPanel.Controls.Add(this.lblMajor);
            this.ctrlFieldPanel.Location = new System.Drawing.Point(275, 22);
            this.ctrlFieldPanel.Name = ResourceStrings2.GetResourceString(14824);
            this.ctrlFieldPanel.Size = new System.Drawing.Size(308, 158);
            this.ctrlFieldPanel.TabIndex = 11;
            this.ctrlFieldPanel.TabStop = false;
            this.ctrlFieldPanel.Text = ResourceStrings2.GetResourceString(34687);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.lblCate);
            this.Panel2.Controls.Add(this.cboBatch);
            this.Panel2.Controls.Add(this.cboCate);
            this.Panel2.Controls.Add(this.cboSchool);
            this.Panel2.Controls.Add(this.lblSchool);
            this.Panel2.Controls.Add(this.lblBatch);
            this.Panel2.Controls.Add(this.lblTitle);
            this.Panel2.Controls.Add(this.lblFileName);
            this.Panel2.Location = new System.Drawing.Point(12, 22);
            this.Panel2.Name = ResourceStrings2.GetResourceString(3749);
            this.Panel2.Size = new System.Drawing.Size(248, 158);
            this.Panel2.TabIndex = 12;
            this.Panel2.TabStop = false;
            this.Panel2.Text = ResourceStrings2.GetResourceString(34696);
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(259, 196);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 13;
            this.yesButton.Text = ResourceStrings2.GetResourceString(34705);
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // PageSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 231);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.ctrlFieldPanel);
            this.Name = ResourceStrings2.GetResourceString(34714);
            this.Text = ResourceStrings2.GetResourceString(34737);
            this.Load += new System.EventHandler(this.PageSelectionForm_Load);
            this.ctrlFieldPanel.ResumeLayout(false);
            this.ctrlFieldPanel.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblSchool;
        private System.Windows.Forms.Label lblCate;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.ComboBox cboSchool;
        private System.Windows.Forms.ComboBox cboCate;
        private System.Windows.Forms.ComboBox cboBatch;
        private System.Windows.Forms.CheckBox chkAdvanced;
        private System.Windows.Forms.ComboBox cboMajor;
        private System.Windows.Forms.Label lblMajor;
        private System.Windows.Forms.GroupBox ctrlFieldPanel;
        private System.Windows.Forms.GroupBox Panel2;
        private System.Windows.Forms.Button yesButton;
    }
}
