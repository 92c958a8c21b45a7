/*
 * Designer-built borderless 680x262 dialog holding one label and one button, with font-based auto
 * scaling.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public class SplashDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Label messageLabel;
        private Button yesButton;

        public SplashDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer components container only when disposing managed resources, before
        /// base cleanup.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.yesButton = new Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new Font("", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.messageLabel.Location = new Point(180, 43);
            this.messageLabel.Name = "";
            this.messageLabel.Size = new Size(59, 19);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "";
            // 
            // yesButton
            // 
            this.yesButton.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.yesButton.Location = new Point(251, 153);
            this.yesButton.Name = "";
            this.yesButton.Size = new Size(121, 39);
            this.yesButton.TabIndex = 1;
            this.yesButton.Text = "";
            this.yesButton.UseVisualStyleBackColor = true;
            // 
            // SplashDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(680, 262);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
