/*
 * Lists the files in an image folder under the application startup path, previews the selected
 * one, and lets the user pick, copy in or delete images. A choice is published through the static
 * selectedItem and the Changed event. The save button also closes the form; the search button does
 * not. Adding and deleting change the folder and then rebuild the list. errorLogger handles
 * logging, the delete confirmation and message boxes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public class ImageBrowserForm : Form
    {
        // Declare UI controls
        private System.ComponentModel.IContainer components = null;
        private ListBox fileListBox;
        private PictureBox previewPictureBox;
        private Button yesButton;
        private Button noButton;
        private OpenFileDialog openFileDialog;
        private Button btnOk;
        private Button deleteButton;
        private Label chkRetry;
        private Label statusLabel;
        /// <summary>
        /// Used only as a helper object here, for LogException, PromptSave and ShowMessageBox.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();

        // Define custom delegate
        public delegate void ChangeHandler();

        // Declare the event using the custom delegate
        public event ChangeHandler Changed;

        // Class variables
        public static string pathSuffix = "";
        /// <summary>
        /// Static, so a value written here is shared with every instance and outlives the form;
        /// owners read it from their Changed handler.
        /// </summary>
        public static string selectedItem = "";
        /// <summary>
        /// pathSuffix and statusText are read only in LoadScreen, so they must be set before the
        /// form is shown to take effect.
        /// </summary>
        public static string statusText = "";

        public ImageBrowserForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fileListBox = new ListBox();
            this.previewPictureBox = new PictureBox();
            this.yesButton = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.noButton = new Button();
            this.btnOk = new Button();
            this.deleteButton = new Button();
            this.chkRetry = new Label();
            this.statusLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();

            // Set fileListBox properties
            this.fileListBox.FormattingEnabled = true;
            this.fileListBox.ItemHeight = 12;
            this.fileListBox.Location = new System.Drawing.Point(12, 12);
            this.fileListBox.Name = ResourceStrings2.GetResourceString(4256);
            this.fileListBox.Size = new System.Drawing.Size(204, 352);
            this.fileListBox.TabIndex = 1;
            this.fileListBox.SelectedIndexChanged += new EventHandler(this.fileListBox_SelectedIndexChanged);

            // Set previewPictureBox properties
            this.previewPictureBox.Location = new System.Drawing.Point(254, 33);
            this.previewPictureBox.Name = ResourceStrings2.GetResourceString(9804);
            this.previewPictureBox.Size = new System.Drawing.Size(400, 300);
            this.previewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.previewPictureBox.TabIndex = 2;
            this.previewPictureBox.TabStop = false;

            // Set yesButton properties
            this.yesButton.Location = new System.Drawing.Point(254, 340);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new System.Drawing.Size(90, 23);
            this.yesButton.TabIndex = 3;
            this.yesButton.Text = ResourceStrings2.GetResourceString(18298);
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new EventHandler(this.OnSaveClick);

            // Set noButton properties
            this.noButton.Location = new System.Drawing.Point(491, 339);
            this.noButton.Name = ResourceStrings2.GetResourceString(435);
            this.noButton.Size = new System.Drawing.Size(70, 23);
            this.noButton.TabIndex = 4;
            this.noButton.Text = ResourceStrings2.GetResourceString(18311);
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Click += new EventHandler(this.OnAddClick);

            // Set btnOk properties
            this.btnOk.Location = new System.Drawing.Point(386, 339);
            this.btnOk.Name = ResourceStrings2.GetResourceString(4894);
            this.btnOk.Size = new System.Drawing.Size(54, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = ResourceStrings2.GetResourceString(4889);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OnSearchClick);

            // Set deleteButton properties
            this.deleteButton.Location = new System.Drawing.Point(584, 339);
            this.deleteButton.Name = ResourceStrings2.GetResourceString(5188);
            this.deleteButton.Size = new System.Drawing.Size(70, 23);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.Text = ResourceStrings2.GetResourceString(18320);
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);

            // Set chkRetry properties
            this.chkRetry.AutoSize = true;
            this.chkRetry.Location = new System.Drawing.Point(254, 13);
            this.chkRetry.Name = ResourceStrings2.GetResourceString(513);
            this.chkRetry.Size = new System.Drawing.Size(59, 12);
            this.chkRetry.TabIndex = 7;
            this.chkRetry.Text = ResourceStrings2.GetResourceString(18329);

            // Set statusLabel properties
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(319, 13);
            this.statusLabel.Name = ResourceStrings2.GetResourceString(18340);
            this.statusLabel.Size = new System.Drawing.Size(53, 12);
            this.statusLabel.TabIndex = 8;
            this.statusLabel.Text = ResourceStrings2.GetResourceString(18357);

            // Set ClientSize properties
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 374);

            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.chkRetry);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.previewPictureBox);
            this.Controls.Add(this.fileListBox);

            this.Name = ResourceStrings2.GetResourceString(18366);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings2.GetResourceString(18377);
            this.Load += new EventHandler(this.LoadScreen);

            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void LoadScreen(object sender, EventArgs e)
        {
            // Language-file captions replace the designer captions only when AppConfig enables
            // them; the status label is not included.
            if (AppConfig.UseLanguageFile)
            {
                this.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18386));
                chkRetry.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18393));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18400));
                btnOk.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18407));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18414));
                deleteButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18421));
            }
            try
            {
                LoadFileList();
                // If the default image named by pathSuffix cannot be loaded, the empty catch
                // leaves the preview blank and loading continues.
                previewPictureBox.Image = Image.FromFile(Application.StartupPath + ResourceStrings2.GetResourceString(18428) + pathSuffix);
            }
            catch
            {
            }
            statusLabel.Text = statusText;
        }

        /// <summary>
        /// Clearing first lets add and delete call this again without duplicating entries. Only
        /// bare file names are stored, so other handlers rebuild full paths by joining the same
        /// folder string with the name. Subfolders are not listed.
        /// </summary>
        private void LoadFileList()
        {
            try
            {
                fileListBox.Items.Clear();
                foreach (string fn in Directory.GetFiles(Application.StartupPath + ResourceStrings2.GetResourceString(18428)))
                {
                    FileInfo f = new FileInfo(fn);
                    int i = fileListBox.Items.Add(f.Name);
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex);
            }
        }

        private void fileListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old image is kept so it can be disposed after replacement; Image.FromFile keeps
            // its file locked until disposed.
            Image previous = previewPictureBox.Image;
            try
            {
                previewPictureBox.Image = Image.FromFile(Application.StartupPath + ResourceStrings2.GetResourceString(18428) + fileListBox.GetItemText(fileListBox.SelectedItem));
            }
            catch
            {
                try
                {
                    // A file that is not a readable image falls back to this fixed image; if that
                    // fails too, the preview is unchanged.
                    previewPictureBox.Image = Image.FromFile(Application.StartupPath + ResourceStrings2.GetResourceString(18437));
                }
                catch
                {
                }
            }
            // The old image is disposed only when it was actually replaced. If both loads fail,
            // Image still equals previous and stays alive.
            if (previous != null && previewPictureBox.Image != previous)
            {
                previous.Dispose();
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            selectedItem = fileListBox.GetItemText(fileListBox.SelectedItem);
            Changed();
            this.Close();
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string _Date;
                DateTime now = DateTime.Now;
                // The file name comes from the current time plus a fixed suffix. Two copies made
                // within the same formatted time get the same name, and overwrite=true makes the
                // second replace the first.
                _Date = now.ToString(ResourceStrings2.GetResourceString(4101)) + ResourceStrings2.GetResourceString(4130);
                File.Copy(openFileDialog.FileName.ToString(), Application.StartupPath + ResourceStrings2.GetResourceString(18428) + _Date, true);
                LoadFileList();
            }
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            selectedItem = fileListBox.GetItemText(fileListBox.SelectedItem);
            Changed();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18468)), ""))
            {
                try
                {
                    // The preview is released before File.Delete so its lock on the file does not
                    // block the delete. Any failure in this block shows the failure message
                    // instead.
                    previewPictureBox.Image.Dispose();
                    previewPictureBox.Image = null;
                    File.Delete(Application.StartupPath + ResourceStrings2.GetResourceString(18428) + fileListBox.GetItemText(fileListBox.SelectedItem));
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(16089)));
                    LoadFileList();
                }
                catch
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(18475)));
                }
            }
        }
    }
}
