using System;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Window the program shows its Windows Forms dialogs in: the form set as HostForm is placed
    /// inside it without its own border, and when that form closes this window closes with the
    /// form's DialogResult, so ShowDialog hands the hosted form's result back to the caller.
    /// </summary>
    public class MainWindow7 : Form
    {
        private bool hostClosed;
        private bool closingHost;

        public MainWindow7()
        {
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
        }

        /// <summary>
        /// The form shown inside this window; set before ShowDialog.
        /// </summary>
        public Form HostForm { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            if (HostForm != null)
            {
                // A form must stop being top-level before it can be added as a child control.
                HostForm.TopLevel = false;
                HostForm.FormBorderStyle = FormBorderStyle.None;
                HostForm.FormClosed += HostForm_FormClosed;
                Controls.Add(HostForm);
                HostForm.Location = new System.Drawing.Point(0, 0);
                HostForm.Show();
                // The hosted form sets its own title and size while it loads.
                Text = HostForm.Text;
                ClientSize = HostForm.Size;
                Icon = HostForm.Icon;
            }
            base.OnLoad(e);
        }

        private void HostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            hostClosed = true;
            // A form closed without a result counts as cancelled, as with a form shown on its own.
            DialogResult = HostForm.DialogResult == DialogResult.None ? DialogResult.Cancel : HostForm.DialogResult;
            if (!closingHost)
            {
                Close();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing this window closes the hosted form first; if that form refuses to close,
            // this window stays open too.
            if (HostForm != null && !hostClosed)
            {
                closingHost = true;
                HostForm.Close();
                closingHost = false;
                if (!hostClosed)
                {
                    e.Cancel = true;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
