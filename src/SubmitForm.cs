using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;
using System.Web;

namespace App
{
    /// <summary>
    /// Form that lets an operator pick an app, type a notice, and send it with contact details to
    /// the server at AppConfig.ServerUrl.
    /// </summary>
    public class SubmitForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label chkSilent;
        private TextBox contactTextBox;
        private Label chkCompress;
        private TextBox emailTextBox;
        private Label emailLabel;
        private TextBox mobileTextBox;
        private Label mobileLabel;
        private Label titleLabel;
        private Button noButton;
        private Button yesButton;
        private TextBox messageTextBox;
        private Label chkEnableOptions;
        private ComboBox appNameComboBox;
        private Label chkRetry;
        /// <summary>
        /// Copied from the combo box on the UI thread before the send thread starts, so
        /// SubmitToServer reads a plain string.
        /// </summary>
        private String selectedAppName = "";

        public SubmitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires both an app name and a message. The request then runs on its own thread and the
        /// form closes without waiting for it.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                ActivationChecker activationChecker = new ActivationChecker();
                // The combo box is DropDownList, so its Text is empty only while no item is
                // selected.
                if (appNameComboBox.Text == "" || messageTextBox.Text == "")
                {
                    activationChecker.ShowMessage(ResourceStrings.ReadResourceByPath("请选择应用名称和消息"));
                    return;
                }
                selectedAppName = appNameComboBox.Text;
                // The HTTP call runs off the UI thread so the dialog does not freeze while the
                // server answers.
                Thread submitThread = new Thread(new ThreadStart(SubmitToServer));
                submitThread.Start();
                this.Close();
            }
            catch (Exception ex)
            {

            }

        }

        private void OnAddClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Labels are translated only in multi-language mode; the combo items and title below
            // always go through the resource lookup.
            if (AppConfig.UseLanguageFile)
            {
                yesButton.Text = ResourceStrings.ReadResourceByPath("保  存");
                noButton.Text = ResourceStrings.ReadResourceByPath("关  闭");
                this.Text = ResourceStrings.ReadResourceByPath("应用上线管理");
                chkSilent.Text = ResourceStrings.ReadResourceByPath("操作员");
                chkRetry.Text = ResourceStrings.ReadResourceByPath("应用名称");
                chkEnableOptions.Text = ResourceStrings.ReadResourceByPath("应用消息");
                mobileLabel.Text = ResourceStrings.ReadResourceByPath("手机");
                emailLabel.Text = ResourceStrings.ReadResourceByPath("邮箱");
                chkCompress.Text = ResourceStrings.ReadResourceByPath("联系人");
            }
            // Clearing first keeps the four entries from doubling if the form loads again.
            appNameComboBox.Items.Clear();
            appNameComboBox.Items.Add(ResourceStrings.ReadResourceByPath("无消息"));
            appNameComboBox.Items.Add(ResourceStrings.ReadResourceByPath("测试"));
            appNameComboBox.Items.Add(ResourceStrings.ReadResourceByPath("生成抽奖"));
            appNameComboBox.Items.Add(ResourceStrings.ReadResourceByPath("拆分红包"));
            titleLabel.Text = ResourceStrings.ReadResourceByPath("应用管理");
        }

        /// <summary>
        /// Sends everything as a single GET query string. The outcome is shown to the user once the
        /// server has answered or the attempt has failed.
        /// </summary>
        private void SubmitToServer()
        {
            try
            {
                Encoding encoding = Encoding.UTF8;
                string url = AppConfig.ServerUrl;
                // The name and message are UTF-8 URL-encoded, so "a b" becomes "a+b" and each
                // Chinese character becomes three %XX bytes.
                string query = String.Concat(new string[]
                {
                    "ver=",
                    MainWindow3.LauncherVersion,
                    "&name=",
                    HttpUtility.UrlEncode(selectedAppName, encoding),
                    "&operator=",
                    AppConfig.UserName,
                    "&msg=",
                    HttpUtility.UrlEncode(messageTextBox.Text, encoding)
                });
                // The mobile number is encoded; the email and real name are appended as typed.
                url = String.Concat(new string[]
                {
                    url,
                    "?",
                    query,
                    "&mobile=",
                    HttpUtility.UrlEncode(mobileTextBox.Text, encoding),
                    "&email=",
                    emailTextBox.Text,
                    "&realname=",
                    contactTextBox.Text
                });
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream, encoding);
                String result = reader.ReadToEnd();
                response.Close();
                reader.Close();
                ShowOnUiThread(ResourceStrings.ReadResourceByPath("应用上线成功"));
            }
            catch (Exception ex)
            {
                ShowOnUiThread(ex.Message);
            }

        }

        /// <summary>
        /// The message windows are WPF windows, so the worker thread hands the message to the
        /// application's dispatcher.
        /// </summary>
        private static void ShowOnUiThread(string message)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action<string>(new ActivationChecker().ShowMessageBox), message);
        }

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
            this.chkSilent = new System.Windows.Forms.Label();
            this.contactTextBox = new System.Windows.Forms.TextBox();
            this.chkCompress = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.mobileTextBox = new System.Windows.Forms.TextBox();
            this.mobileLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.noButton = new System.Windows.Forms.Button();
            this.yesButton = new System.Windows.Forms.Button();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.chkEnableOptions = new System.Windows.Forms.Label();
            this.appNameComboBox = new System.Windows.Forms.ComboBox();
            this.chkRetry = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkSilent
            // 
            this.chkSilent.AutoSize = true;
            this.chkSilent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSilent.ForeColor = System.Drawing.Color.Blue;
            this.chkSilent.Location = new System.Drawing.Point(109, 392);
            this.chkSilent.Name = "chkSilent";
            this.chkSilent.Size = new System.Drawing.Size(221, 19);
            this.chkSilent.TabIndex = 27;
            this.chkSilent.Text = "demo_user";
            this.chkSilent.UseCompatibleTextRendering = true;
            // 
            // contactTextBox
            // 
            this.contactTextBox.Location = new System.Drawing.Point(112, 354);
            this.contactTextBox.Name = "contactTextBox";
            this.contactTextBox.Size = new System.Drawing.Size(482, 21);
            this.contactTextBox.TabIndex = 26;
            // 
            // chkCompress
            // 
            this.chkCompress.AutoSize = true;
            this.chkCompress.Location = new System.Drawing.Point(43, 357);
            this.chkCompress.Name = "chkCompress";
            this.chkCompress.Size = new System.Drawing.Size(54, 19);
            this.chkCompress.TabIndex = 25;
            this.chkCompress.Text = "联系人";
            this.chkCompress.UseCompatibleTextRendering = true;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(112, 318);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(482, 21);
            this.emailTextBox.TabIndex = 24;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(43, 321);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(54, 19);
            this.emailLabel.TabIndex = 23;
            this.emailLabel.Text = "邮箱";
            this.emailLabel.UseCompatibleTextRendering = true;
            // 
            // mobileTextBox
            // 
            this.mobileTextBox.Location = new System.Drawing.Point(112, 282);
            this.mobileTextBox.Name = "mobileTextBox";
            this.mobileTextBox.Size = new System.Drawing.Size(482, 21);
            this.mobileTextBox.TabIndex = 22;
            // 
            // mobileLabel
            // 
            this.mobileLabel.AutoSize = true;
            this.mobileLabel.Location = new System.Drawing.Point(43, 285);
            this.mobileLabel.Name = "mobileLabel";
            this.mobileLabel.Size = new System.Drawing.Size(42, 19);
            this.mobileLabel.TabIndex = 21;
            this.mobileLabel.Text = "手机";
            this.mobileLabel.UseCompatibleTextRendering = true;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.titleLabel.Location = new System.Drawing.Point(282, 37);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(48, 18);
            this.titleLabel.TabIndex = 20;
            this.titleLabel.Text = "mobileLabel";
            this.titleLabel.UseCompatibleTextRendering = true;
            // 
            // noButton
            // 
            this.noButton.Location = new System.Drawing.Point(463, 428);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(75, 23);
            this.noButton.TabIndex = 19;
            this.noButton.Text = "关  闭";
            this.noButton.UseCompatibleTextRendering = true;
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Click += new System.EventHandler(this.OnAddClick);
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(169, 428);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 18;
            this.yesButton.Text = "保  存";
            this.yesButton.UseCompatibleTextRendering = true;
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(112, 79);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(482, 186);
            this.messageTextBox.TabIndex = 17;
            // 
            // chkEnableOptions
            // 
            this.chkEnableOptions.AutoSize = true;
            this.chkEnableOptions.Location = new System.Drawing.Point(43, 79);
            this.chkEnableOptions.Name = "chkEnableOptions";
            this.chkEnableOptions.Size = new System.Drawing.Size(54, 19);
            this.chkEnableOptions.TabIndex = 16;
            this.chkEnableOptions.Text = "应用消息";
            this.chkEnableOptions.UseCompatibleTextRendering = true;
            // 
            // appNameComboBox
            // 
            this.appNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.appNameComboBox.FormattingEnabled = true;
            this.appNameComboBox.Location = new System.Drawing.Point(112, 35);
            this.appNameComboBox.Name = "appNameComboBox";
            this.appNameComboBox.Size = new System.Drawing.Size(121, 20);
            this.appNameComboBox.TabIndex = 15;
            // 
            // chkRetry
            // 
            this.chkRetry.AutoSize = true;
            this.chkRetry.Location = new System.Drawing.Point(43, 43);
            this.chkRetry.Name = "chkRetry";
            this.chkRetry.Size = new System.Drawing.Size(54, 19);
            this.chkRetry.TabIndex = 14;
            this.chkRetry.Text = "应用名称";
            this.chkRetry.UseCompatibleTextRendering = true;
            // 
            // SubmitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 469);
            this.Controls.Add(this.chkSilent);
            this.Controls.Add(this.contactTextBox);
            this.Controls.Add(this.chkCompress);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.mobileTextBox);
            this.Controls.Add(this.mobileLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.chkEnableOptions);
            this.Controls.Add(this.appNameComboBox);
            this.Controls.Add(this.chkRetry);
            this.Name = "SubmitForm";
            this.Text = "应用上线管理";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
