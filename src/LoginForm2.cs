/*
 * A fixed-layout dialog with two text boxes, their captions, a note label and two buttons, whose
 * control names and captions all come from numbered ResourceStrings2 lookups. On load, captions
 * may be replaced from resource paths. The save button validates both boxes, then writes one value
 * through SqliteHelper and shows a confirmation. The other button closes the dialog without
 * saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    ///     Dialog for entering and confirming a new password.
    /// </summary>
    public class LoginForm2 : Form
    {
        private IContainer components;
        private TextBox passwordTextBox;
        private Label chkEnableOptions;
        private TextBox confirmTextBox;
        private Label confirmLabel;
        private Button yesButton;
        private Label chkCompress;
        private Button noButton;
        /// <summary>
        /// Created with the form and used only by OnSaveClick to write the value.
        /// </summary>
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Shows every message box this form raises.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        ///     Constructor
        /// </summary>
        public LoginForm2()
        {
            InitializeComponent();
        }
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            passwordTextBox = new TextBox();
            chkEnableOptions = new Label();
            confirmTextBox = new TextBox();
            confirmLabel = new Label();
            yesButton = new Button();
            chkCompress = new Label();
            noButton = new Button();
            SuspendLayout();
            //
            // passwordTextBox
            //
            passwordTextBox.Location = new System.Drawing.Point(133, 22);
            passwordTextBox.Name = ResourceStrings2.GetResourceString(6084);
            passwordTextBox.Size = new System.Drawing.Size(175, 21);
            passwordTextBox.TabIndex = 3;
            //
            // chkEnableOptions
            //
            chkEnableOptions.Location = new System.Drawing.Point(12, 22);
            chkEnableOptions.Name = ResourceStrings2.GetResourceString(482);
            chkEnableOptions.Size = new System.Drawing.Size(115, 15);
            chkEnableOptions.TabIndex = 2;
            chkEnableOptions.Text = ResourceStrings2.GetResourceString(6091);
            chkEnableOptions.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // confirmTextBox
            //
            confirmTextBox.Location = new System.Drawing.Point(133, 63);
            confirmTextBox.Name = ResourceStrings2.GetResourceString(6104);
            confirmTextBox.Size = new System.Drawing.Size(175, 21);
            confirmTextBox.TabIndex = 5;
            //
            // confirmLabel
            //
            confirmLabel.Location = new System.Drawing.Point(12, 63);
            confirmLabel.Name = ResourceStrings2.GetResourceString(412);
            confirmLabel.Size = new System.Drawing.Size(115, 15);
            confirmLabel.TabIndex = 4;
            confirmLabel.Text = ResourceStrings2.GetResourceString(6113);
            confirmLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // yesButton
            //
            yesButton.Location = new System.Drawing.Point(133, 120);
            yesButton.Name = ResourceStrings2.GetResourceString(455);
            yesButton.Size = new System.Drawing.Size(75, 26);
            yesButton.TabIndex = 6;
            yesButton.Text = ResourceStrings2.GetResourceString(6126);
            yesButton.UseVisualStyleBackColor = true;
            yesButton.Click += new System.EventHandler(OnSaveClick);
            //
            // chkCompress
            //
            chkCompress.AutoSize = true;
            chkCompress.Location = new System.Drawing.Point(131, 96);
            chkCompress.Name = ResourceStrings2.GetResourceString(342);
            chkCompress.Size = new System.Drawing.Size(149, 12);
            chkCompress.TabIndex = 14;
            chkCompress.Text = ResourceStrings2.GetResourceString(6131);
            //
            // noButton
            //
            noButton.Location = new System.Drawing.Point(233, 120);
            noButton.Name = ResourceStrings2.GetResourceString(435);
            noButton.Size = new System.Drawing.Size(75, 26);
            noButton.TabIndex = 7;
            noButton.Text = ResourceStrings2.GetResourceString(450);
            noButton.UseVisualStyleBackColor = true;
            noButton.Click += new System.EventHandler(OnAddClick);
            //
            // LoginForm2
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(338, 157);
            ControlBox = false;
            Controls.Add(chkCompress);
            Controls.Add(noButton);
            Controls.Add(yesButton);
            Controls.Add(confirmTextBox);
            Controls.Add(confirmLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(chkEnableOptions);
            Name = ResourceStrings2.GetResourceString(6156);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ResourceStrings2.GetResourceString(6169);
            Load += new System.EventHandler(OnFormLoad);
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Wired to noButton; closes without writing anything or setting a DialogResult.
        /// </summary>
        private void OnAddClick(object sender, System.EventArgs e)
        {
            Close();
        }
        private void OnSaveClick(object sender, System.EventArgs e)
        {
            // The empty check runs first, so two empty boxes show this message rather than the
            // mismatch one.
            if (passwordTextBox.Text == "" || confirmTextBox.Text == "")
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6178)));
                return;
            }

            // String != is ordinal and case-sensitive, so "abc" and "abc " count as different.
            if (passwordTextBox.Text != confirmTextBox.Text)
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6185)));
                return;
            }

            // Reached only when both boxes are non-empty and equal. The password goes through
            // StringTrimmer before it is joined between two resource strings, so the raw text is
            // never the stored value.
            dataAccess.UpdateValueInTransaction(
                ResourceStrings2.GetResourceString(3420),
                string.Concat(ResourceStrings2.GetResourceString(6192), StringTrimmer.Invoke(passwordTextBox.Text), ResourceStrings2.GetResourceString(3454)),
                ResourceStrings2.GetResourceString(3711));

            // The dialog stays open after a successful save; it closes only through noButton.
            errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
        }
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Captions set in InitializeComponent are kept unless AppConfig.UseLanguageFile is
            // true, when every caption is replaced from resource paths.
            if (AppConfig.UseLanguageFile)
            {
                Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6203));
                chkEnableOptions.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6210));
                confirmLabel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6217));
                chkCompress.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6224));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(6231));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(28));
            }
        }
    }
}
