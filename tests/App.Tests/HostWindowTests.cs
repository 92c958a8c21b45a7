using System;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    // Every Windows Forms dialog of the program is shown through MainWindow7, and its callers act
    // on the DialogResult it hands back.
    public class HostWindowTests
    {
        private static Form ClosingWith(DialogResult result)
        {
            Form form = new Form { Text = "hosted", Size = new System.Drawing.Size(320, 200) };
            form.Shown += (s, e) =>
            {
                // With None the form closes without setting a result, and the host is then
                // expected to report Cancel.
                if (result != DialogResult.None)
                {
                    form.DialogResult = result;
                }
                form.Close();
            };
            return form;
        }

        [Fact]
        public void HostedFormsResultIsHandedBack()
        {
            Assert.Equal(DialogResult.OK, new MainWindow7 { HostForm = ClosingWith(DialogResult.OK) }.ShowDialog());
            Assert.Equal(DialogResult.Cancel, new MainWindow7 { HostForm = ClosingWith(DialogResult.None) }.ShowDialog());
        }

        [Fact]
        public void WindowStaysOpenWhileTheHostedFormRefusesToClose()
        {
            Form hosted = new Form();
            bool mayClose = false;
            // The hosted form vetoes its own closing until mayClose is set.
            hosted.FormClosing += (s, e) => e.Cancel = !mayClose;
            MainWindow7 host = new MainWindow7 { HostForm = hosted };
            bool stillOpen = false;
            host.Shown += (s, e) =>
            {
                // This first Close is refused through the hosted form's veto, so the host must
                // still be visible afterwards.
                host.Close();
                stillOpen = host.Visible;
                mayClose = true;
                // The result is set before the second Close, and that is what ShowDialog must
                // return.
                hosted.DialogResult = DialogResult.Yes;
                host.Close();
            };

            Assert.Equal(DialogResult.Yes, host.ShowDialog());
            Assert.True(stillOpen);
        }
    }
}
