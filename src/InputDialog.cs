using System;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Text entry dialog of the layout editor, shown inside MainWindow7. ResultText carries the
    /// text both ways: the caller seeds it before the dialog opens, and OK writes the edited text
    /// back to it. Cancel leaves it as it was.
    /// </summary>
    public class InputDialog : Form
    {
        /// <summary>
        /// Static, so all dialog instances share one value. A caller must set it before ShowDialog,
        /// because Load copies it into the text box.
        /// </summary>
        public static string ResultText = "";

        private TextBox inputTextBox;
        private Button okButton;
        private Button cancelButton;

        public InputDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            inputTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();

            //inputTextBox
            inputTextBox.Location = new System.Drawing.Point(12, 12);
            inputTextBox.Multiline = true;
            inputTextBox.Size = new System.Drawing.Size(360, 80);
            inputTextBox.TabIndex = 0;

            //okButton
            okButton.Location = new System.Drawing.Point(216, 104);
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OnOkClick);

            //cancelButton
            cancelButton.Location = new System.Drawing.Point(297, 104);
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(OnCancelClick);

            //InputDialog
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(384, 139);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(inputTextBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(OnInputDialogLoad);
            ResumeLayout(false);
            PerformLayout();
        }

        private void OnInputDialogLoad(object sender, EventArgs e)
        {
            inputTextBox.Text = ResultText;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            ResultText = inputTextBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Cancel never writes back, so ResultText keeps the text the caller seeded.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
