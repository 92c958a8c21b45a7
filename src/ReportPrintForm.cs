/*
 * A Windows Forms dialog that shows a report header (title, subtitle, author, department,
 * reference and footer) in a panel and prints it on a printer picked from a list. Title, footer,
 * font, orientation, printer name and margins are read from the first row of a settings query
 * through SqliteHelper, kept in fields and in printDoc, and written back by the save button. On
 * Load the panel is drawn into a bitmap that backs the preview document. Printing goes through
 * printDoc instead, whose PrintPage handler draws the same text again with Graphics.DrawString.
 * Callers set the text properties after the constructor has run and before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public class ReportPrintForm : Form
    {
        /// <summary>
        /// Null until the Load handler captures the panel. The page setup and preview handlers
        /// refuse to run and show a message while it is still null.
        /// </summary>
        private ReportPrintDocument pageDocument = null;
        private bool printable;
        private IContainer components = null;
        private Button yesButton;
        private Button noButton;
        private Button btnOk;
        private Panel grpDetails;
        private TextBox tbTitle;
        private Button btnSaveSettings;
        private Label lblReference;
        private Label lblDepartment;
        private Label lblAuthor;
        private Label lblSubtitle;
        private Label chkRetry;
        private TextBox message;
        private Label chkEnableOptions;
        private CheckBox cbPrintDirection;
        private CheckBox checkBox2;
        private Button btnFont;
        private ComboBox cbPrinter;
        /// <summary>
        /// Starting value only: LoadSettings replaces it in the constructor, and btnFont_Click
        /// replaces it when a font is chosen.
        /// </summary>
        private string printFontName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(5284));
        private float printFontSize = 7.5f;
        private SqliteHelper dataAccess = new SqliteHelper();
        private ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        /// The document that is actually sent to the printer. It carries the printer name and
        /// margins applied by ApplyPrinterSettings and by the page setup dialog.
        /// </summary>
        private PrintDocument printDoc = new PrintDocument();
        /// <summary>
        /// Holds the checked state of cbPrintDirection as read at the moment of printing.
        /// </summary>
        private bool printPreview = true;

        /// <summary>
        /// These texts feed both the on-screen panel and the printed page. The constructor
        /// overwrites title and footer from the settings row, so values a caller sets must come
        /// after construction.
        /// </summary>
        string title = "";
        string subtitle = "";
        string author = "";
        string department = "";
        string reference = "";
        string footer = "";


        public string Title
        {
            set { title = value; }
            get { return title; }
        }

        public string Subtitle
        {
            set { subtitle = value; }
            get { return subtitle; }
        }

        public string Author
        {
            set { author = value; }
            get { return author; }
        }

        public string Department
        {
            set { department = value; }
            get { return department; }
        }

        public string Reference
        {
            set { reference = value; }
            get { return reference; }
        }

        public string Footer
        {
            set { footer = value; }
            get { return footer; }
        }

        public bool Printable
        {
            set { printable = value; }
            get { return printable; }
        }

        /// <summary>
        /// InitializeComponent has to run first, because LoadSettings writes to cbPrintDirection,
        /// checkBox2 and the text boxes that it creates.
        /// </summary>
        public ReportPrintForm()
        {
            InitializeComponent();
            LoadSettings();
        }

        /// <summary>
        /// Uses only the first row of the first table. If the query returns no rows, Rows[0]
        /// throws, and nothing here catches it, so the constructor fails.
        /// </summary>
        private void LoadSettings()
        {
            DataSet ds = dataAccess.QueryDataSet(ResourceStrings2.GetResourceString(4261));
            DataRow dataRow = ds.Tables[0].Rows[0];

            Title = Convert.ToString(dataRow[ResourceStrings2.GetResourceString(4310)]);
            Footer = Convert.ToString(dataRow[ResourceStrings2.GetResourceString(4317)]);
            printFontName = Convert.ToString(dataRow[ResourceStrings2.GetResourceString(4324)]);
            printFontSize = Convert.ToSingle(dataRow[ResourceStrings2.GetResourceString(4333)]);

            // The stored value is read back with Convert.ToBoolean, which accepts the
            // "True"/"False" text that btnSaveSettings_Click writes.
            cbPrintDirection.Checked = Convert.ToBoolean(dataRow[ResourceStrings2.GetResourceString(4350)]);
            // Setting Checked from code does not raise the Click handlers that keep the two boxes
            // opposite, so the partner box is set here by hand.
            checkBox2.Checked = !cbPrintDirection.Checked;
            UpdateFontDisplay();
        }

        /// <summary>
        /// Runs from the Load handler, and again each time a font is chosen. It rebuilds the
        /// printer list every time.
        /// </summary>
        private void ApplyPrinterSettings()
        {
            DataSet ds = dataAccess.QueryDataSet(ResourceStrings2.GetResourceString(4261));
            DataRow dataRow = ds.Tables[0].Rows[0];
            try
            {
                try
                {
                    cbPrinter.Items.Clear();
                    // Printer names are compared with string ==, which is exact and
                    // case-sensitive. A stored name that differs only in case is not applied to
                    // printDoc. Enumeration failures are swallowed by the empty catch, so the list
                    // may end up partly filled.
                    for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                    {
                        cbPrinter.Items.Add(PrinterSettings.InstalledPrinters[i]);
                        if (PrinterSettings.InstalledPrinters[i] == Convert.ToString(dataRow[ResourceStrings2.GetResourceString(4363)]))
                        {
                            printDoc.PrinterSettings.PrinterName = Convert.ToString(dataRow[ResourceStrings2.GetResourceString(4363)]);
                        }
                    }
                }
                catch
                {
                }
                cbPrinter.Text = Convert.ToString(dataRow[ResourceStrings2.GetResourceString(4363)]);

                Margins margins = new Margins();
                // Stored margins are scaled by 4 into the Margins values, which are in hundredths
                // of an inch. For example, a stored 5 becomes 20. btnSaveSettings_Click divides by
                // 4 to reverse this. Any conversion failure lands in the outer empty catch and
                // leaves the previous margins in place.
                margins.Left = Convert.ToInt32(dataRow[ResourceStrings2.GetResourceString(4378)]) * 4;
                margins.Right = Convert.ToInt32(dataRow[ResourceStrings2.GetResourceString(4387)]) * 4;
                margins.Top = Convert.ToInt32(dataRow[ResourceStrings2.GetResourceString(4398)]) * 4;
                margins.Bottom = Convert.ToInt32(dataRow[ResourceStrings2.GetResourceString(4405)]) * 4;
                printDoc.DefaultPageSettings.Margins = margins;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws a fixed list of lines, each at y = 5 + count × line height. Lines after the title
        /// also get 5 extra points. The title is drawn in bold and count then jumps to 2, which
        /// leaves a blank line. For example, with a 12-unit regular line height the title sits at y
        /// 5 and the next line at 5 + 24 + 5 = 34. Positions are fixed offsets and do not read
        /// e.MarginBounds.
        /// </summary>
        private void PrintLotteryNoteForm(Object sender, PrintPageEventArgs e)
        {
            Font printFont;
            String printString;
            float yPos = 0;
            int count = 0;
            float leftMargin = 5;
            float topMargin = 5;

            printFont = new Font(printFontName, printFontSize, FontStyle.Bold);
            printString = Title;
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics));
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
            count++;

            printFont = new Font(printFontName, printFontSize);
            printString = ResourceStrings2.GetResourceString(4487);
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());

            printString = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4568)) + Subtitle;
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());

            printString = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4575)) + Author;
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());

            printString = ResourceStrings2.GetResourceString(4582) + Department;
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());

            printString = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4593)) + Reference;
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());

            printString = Footer;
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
            // The extra increment leaves one blank line between the footer and the closing line,
            // which is drawn at count 9.
            count++;

            printString = ResourceStrings2.GetResourceString(4487);
            yPos = topMargin + (count++ * printFont.GetHeight(e.Graphics)) + 5;
            e.Graphics.DrawString(printString, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
        }

        /// <summary>
        /// Wired to yesButton. The dialog edits printDoc's page settings directly, and these are
        /// the margins that btnSaveSettings_Click later stores.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            if (pageDocument == null)
            {
                errorLogger.ShowMessageBox(ResourceStrings2.GetResourceString(4418));
                return;
            }
            PageSetupDialog pageSetupDialog = new PageSetupDialog();
            pageSetupDialog.AllowOrientation = true;
            pageSetupDialog.AllowPaper = false;
            pageSetupDialog.AllowPrinter = true;
            pageSetupDialog.Document = printDoc;
            pageSetupDialog.ShowDialog();
        }

        /// <summary>
        /// Wired to noButton, which starts hidden in InitializeComponent.
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            if (pageDocument == null)
            {
                errorLogger.ShowMessageBox(ResourceStrings2.GetResourceString(4418));
                return;
            }
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.UseAntiAlias = true;
            // The preview shows pageDocument, the captured panel image, not printDoc, so the
            // printer and margins chosen for printDoc are left as they are.
            printPreviewDialog.Document = pageDocument;
            printPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Wired to btnOk. Any exception from choosing the printer or from Print is caught and
        /// shown as a message.
        /// </summary>
        public void OnPrintClick(object sender, EventArgs e)
        {
            try
            {
                printPreview = cbPrintDirection.Checked;
                printDoc.DefaultPageSettings.Landscape = !printPreview;

                if (cbPrinter.SelectedItem != null)
                {
                    // The selected printer only overrides the name from ApplyPrinterSettings when
                    // an item is actually selected in the list.
                    printDoc.PrinterSettings.PrinterName = cbPrinter.Text;
                }
                // Landscape is set again after the printer is chosen, so the checkbox choice wins
                // over anything set while switching printer. The branch gives the same
                // result as the assignment above it.
                if (printPreview)
                {
                    // This is the last write, so a checked cbPrintDirection prints in landscape
                    // and an unchecked one in portrait.
                    printDoc.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    printDoc.DefaultPageSettings.Landscape = false;
                }
                // PrintLotteryNoteForm is the handler that draws each page while Print runs.
                printDoc.PrintPage += new PrintPageEventHandler(PrintLotteryNoteForm);
                printDoc.Print();
            }
            catch
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4469)), ResourceStrings2.GetResourceString(4476));
            }
        }

        /// <summary>
        /// Makes three separate UpdateValueInTransaction calls: texts and orientation, printer and
        /// margins, and font. An exception in any of them skips the remaining calls and shows the
        /// failure message.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                string table = ResourceStrings2.GetResourceString(4660);
                string[] values = new string[7];
                values[0] = ResourceStrings2.GetResourceString(4681);
                values[1] = EscapeSql(tbTitle.Text);
                values[2] = ResourceStrings2.GetResourceString(4692);
                values[3] = EscapeSql(message.Text);
                values[4] = ResourceStrings2.GetResourceString(4707);
                // bool.ToString gives "True" or "False", which LoadSettings reads back with
                // Convert.ToBoolean.
                values[5] = cbPrintDirection.Checked.ToString();
                values[6] = ResourceStrings2.GetResourceString(3454);
                dataAccess.UpdateValueInTransaction(table, string.Concat(values), ResourceStrings2.GetResourceString(4728));

                Margins margins = printDoc.DefaultPageSettings.Margins;
                object[] marginValues = new object[11];
                marginValues[0] = ResourceStrings2.GetResourceString(4753);
                marginValues[1] = EscapeSql(cbPrinter.Text);
                marginValues[2] = ResourceStrings2.GetResourceString(4772);
                // Integer division reverses the ×4 applied at load. For example, 20 is stored as
                // 5, but a margin of 22 set in page setup is also stored as 5 and comes back as
                // 20.
                marginValues[3] = margins.Left / 4;
                marginValues[4] = ResourceStrings2.GetResourceString(4789);
                marginValues[5] = margins.Right / 4;
                marginValues[6] = ResourceStrings2.GetResourceString(4808);
                marginValues[7] = margins.Top / 4;
                marginValues[8] = ResourceStrings2.GetResourceString(4823);
                marginValues[9] = margins.Bottom / 4;
                marginValues[10] = ResourceStrings2.GetResourceString(3454);
                string marginSql = string.Concat(marginValues);
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(4660), marginSql, ResourceStrings2.GetResourceString(4728));

                object[] fontValues = new object[4];
                fontValues[0] = ResourceStrings2.GetResourceString(4844);
                // tbTitle's font was set by UpdateFontDisplay from printFontName and
                // printFontSize, so its family and size are the print font. Only the bold style
                // differs.
                fontValues[1] = EscapeSql(tbTitle.Font.FontFamily.Name);
                fontValues[2] = ResourceStrings2.GetResourceString(4857);
                fontValues[3] = tbTitle.Font.Size;
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(4660), string.Concat(fontValues), ResourceStrings2.GetResourceString(3711));
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
            }
            catch
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3737)));
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Together with checkBox2_Click, this keeps the two boxes opposite, so exactly one
        /// orientation box is checked after any user click.
        /// </summary>
        private void cbPrintDirection_Click(object sender, EventArgs e)
        {
            checkBox2.Checked = !cbPrintDirection.Checked;
        }

        private void checkBox2_Click(object sender, EventArgs e)
        {
            cbPrintDirection.Checked = ! checkBox2.Checked;
        }

        /// <summary>
        /// The dialog starts at the current print font. On OK the font fields are replaced and the
        /// Load handler is run again, so the captured panel image and the printer list are rebuilt
        /// with the new font.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            Font printFontDefault = new Font(printFontName, printFontSize);

            fontDialog.Font = printFontDefault;
            fontDialog.ShowColor = false;
            fontDialog.ShowEffects = false;

            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                printFontName = fontDialog.Font.FontFamily.Name;
                printFontSize = fontDialog.Font.Size;
                UpdateFontDisplay();
                PrintLotteryNote_Load(null, null);
            }
        }

        /// <summary>
        /// Title gets the bold variant and the other panel texts the regular one, so the captured
        /// bitmap uses the same font family and size as PrintLotteryNoteForm.
        /// </summary>
        private void UpdateFontDisplay()
        {
            Font printFontTitle = new Font(printFontName, printFontSize, FontStyle.Bold);
            tbTitle.Font = printFontTitle;
            Font printFontDown = new Font(printFontName, printFontSize);
            lblSubtitle.Font = printFontDown;
            lblAuthor.Font = printFontDown;
            lblDepartment.Font = printFontDown;
            lblReference.Font = printFontDown;
            message.Font = printFontDown;
        }

        /// <summary>
        /// Form Load handler, also called directly from btnFont_Click with null arguments, which it
        /// never reads. Texts are translated only when AppConfig.UseLanguageFile is set.
        /// </summary>
        private void PrintLotteryNote_Load(object sender, EventArgs e)
        {
            if (AppConfig.UseLanguageFile)
            {
                cbPrintDirection.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4600));
                checkBox2.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4607));
                yesButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4614));
                btnFont.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4621));
                noButton.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4628));
                btnOk.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4635));
                btnSaveSettings.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4642));
            }
            try
            {
                tbTitle.Text = Title;
                lblSubtitle.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4568)) + Subtitle;
                lblAuthor.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4575)) + Author;
                lblDepartment.Text = ResourceStrings2.GetResourceString(4649) + Department;
                lblReference.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(4593)) + Reference;
                message.Text = Footer;
                // Borders are removed before DrawToBitmap so the captured image has no text-box
                // frames. They are restored right after the capture.
                tbTitle.BorderStyle = BorderStyle.None;
                message.BorderStyle = BorderStyle.None;

                // The bitmap matches the panel's current size. Its image backs the preview
                // document assigned to pageDocument.
                Bitmap drawImage = new Bitmap(grpDetails.Width, grpDetails.Height);
                Rectangle rect = new Rectangle(0, 0, grpDetails.Width, grpDetails.Height);
                grpDetails.DrawToBitmap(drawImage, rect);
                pageDocument = new PagePrinter((Image)drawImage);

                tbTitle.BorderStyle = BorderStyle.Fixed3D;
                message.BorderStyle = BorderStyle.Fixed3D;
                // Printer settings are applied only after a capture succeeds. An earlier exception
                // skips them and shows the message with the exception text.
                ApplyPrinterSettings();
            }
            catch (Exception ex)
            {
                errorLogger.ShowMessageBox(ResourceStrings2.GetResourceString(4418) + Convert.ToString(ex));
            }
        }

        /// <summary>
        /// Disposes the designer container. The controls themselves are released by base.Dispose.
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

        /// <summary>
        /// Builds the controls and wires the events: yesButton to OnSaveClick, the hidden noButton
        /// to OnAddClick, btnOk to OnPrintClick, plus the save, font, checkbox and form Load
        /// handlers. The panel holds only the text controls, so the buttons, checkboxes and printer
        /// list stay out of the captured image.
        /// </summary>
        private void InitializeComponent()
        {
            this.yesButton = new Button();
            this.noButton = new Button();
            this.btnOk = new Button();
            this.grpDetails = new Panel();
            this.lblDepartment = new Label();
            this.tbTitle = new TextBox();
            this.chkEnableOptions = new Label();
            this.message = new TextBox();
            this.lblReference = new Label();
            this.lblAuthor = new Label();
            this.lblSubtitle = new Label();
            this.chkRetry = new Label();
            this.btnSaveSettings = new Button();
            this.cbPrintDirection = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.btnFont = new Button();
            this.cbPrinter = new ComboBox();
            this.grpDetails.SuspendLayout();
            this.SuspendLayout();

            this.yesButton.Location = new Point(12, 202);
            this.yesButton.Name = ResourceStrings2.GetResourceString(455);
            this.yesButton.Size = new Size(75, 23);
            this.yesButton.TabIndex = 0;
            this.yesButton.Text = ResourceStrings2.GetResourceString(4880);
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new EventHandler(this.OnSaveClick);

            this.noButton.Location = new Point(152, 202);
            this.noButton.Name = ResourceStrings2.GetResourceString(435);
            this.noButton.Size = new Size(54, 23);
            this.noButton.TabIndex = 1;
            this.noButton.Text = ResourceStrings2.GetResourceString(4889);
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Visible = false;
            this.noButton.Click += new EventHandler(this.OnAddClick);

            this.btnOk.Location = new Point(212, 202);
            this.btnOk.Name = ResourceStrings2.GetResourceString(4894);
            this.btnOk.Size = new Size(47, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = ResourceStrings2.GetResourceString(4909);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OnPrintClick);

            this.grpDetails.Controls.Add(this.lblDepartment);
            this.grpDetails.Controls.Add(this.tbTitle);
            this.grpDetails.Controls.Add(this.chkEnableOptions);
            this.grpDetails.Controls.Add(this.message);
            this.grpDetails.Controls.Add(this.lblReference);
            this.grpDetails.Controls.Add(this.lblAuthor);
            this.grpDetails.Controls.Add(this.lblSubtitle);
            this.grpDetails.Controls.Add(this.chkRetry);
            this.grpDetails.Location = new Point(28, 12);
            this.grpDetails.Name = ResourceStrings2.GetResourceString(4032);
            this.grpDetails.Size = new Size(281, 157);
            this.grpDetails.TabIndex = 3;

            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblDepartment.Location = new Point(8, 81);
            this.lblDepartment.Name = ResourceStrings2.GetResourceString(4914);
            this.lblDepartment.Size = new Size(101, 12);
            this.lblDepartment.TabIndex = 4;
            this.lblDepartment.Text = ResourceStrings2.GetResourceString(4927);

            this.tbTitle.BackColor = Color.White;
            this.tbTitle.Font = new Font(ResourceStrings2.GetResourceString(278), 10.8f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.tbTitle.Location = new Point(10, 4);
            this.tbTitle.Multiline = true;
            this.tbTitle.Name = ResourceStrings2.GetResourceString(4310);
            this.tbTitle.Size = new Size(262, 34);
            this.tbTitle.TabIndex = 0;
            this.tbTitle.Text = ResourceStrings2.GetResourceString(4944);

            this.chkEnableOptions.AutoSize = true;
            this.chkEnableOptions.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkEnableOptions.Location = new Point(8, 144);
            this.chkEnableOptions.Name = ResourceStrings2.GetResourceString(482);
            this.chkEnableOptions.Size = new Size(269, 12);
            this.chkEnableOptions.TabIndex = 7;
            this.chkEnableOptions.Text = ResourceStrings2.GetResourceString(4955);

            this.message.BackColor = Color.White;
            this.message.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.message.Location = new Point(10, 113);
            this.message.Multiline = true;
            this.message.Name = ResourceStrings2.GetResourceString(5044);
            this.message.Size = new Size(262, 31);
            this.message.TabIndex = 6;
            this.message.Text = ResourceStrings2.GetResourceString(5051);

            this.lblReference.AutoSize = true;
            this.lblReference.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblReference.Location = new Point(8, 97);
            this.lblReference.Name = ResourceStrings2.GetResourceString(5074);
            this.lblReference.Size = new Size(167, 12);
            this.lblReference.TabIndex = 5;
            this.lblReference.Text = ResourceStrings2.GetResourceString(5085);

            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblAuthor.Location = new Point(8, 66);
            this.lblAuthor.Name = ResourceStrings2.GetResourceString(5130);
            this.lblAuthor.Size = new Size(101, 12);
            this.lblAuthor.TabIndex = 3;
            this.lblAuthor.Text = ResourceStrings2.GetResourceString(5141);

            this.lblSubtitle.AutoSize = true;
            this.lblSubtitle.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblSubtitle.Location = new Point(8, 51);
            this.lblSubtitle.Name = ResourceStrings2.GetResourceString(5158);
            this.lblSubtitle.Size = new Size(95, 12);
            this.lblSubtitle.TabIndex = 2;
            this.lblSubtitle.Text = ResourceStrings2.GetResourceString(5167);

            this.chkRetry.AutoSize = true;
            this.chkRetry.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.chkRetry.Location = new Point(8, 41);
            this.chkRetry.Name = ResourceStrings2.GetResourceString(513);
            this.chkRetry.Size = new Size(269, 12);
            this.chkRetry.TabIndex = 1;
            this.chkRetry.Text = ResourceStrings2.GetResourceString(4955);

            this.btnSaveSettings.Location = new Point(274, 202);
            this.btnSaveSettings.Name = ResourceStrings2.GetResourceString(5188);
            this.btnSaveSettings.Size = new Size(49, 23);
            this.btnSaveSettings.TabIndex = 4;
            this.btnSaveSettings.Text = ResourceStrings2.GetResourceString(3744);
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new EventHandler(this.btnSaveSettings_Click);

            this.cbPrintDirection.AutoSize = true;
            this.cbPrintDirection.Location = new Point(158, 175);
            this.cbPrintDirection.Name = ResourceStrings2.GetResourceString(5203);
            this.cbPrintDirection.Size = new Size(72, 16);
            this.cbPrintDirection.TabIndex = 5;
            this.cbPrintDirection.Text = ResourceStrings2.GetResourceString(5216);
            this.cbPrintDirection.UseVisualStyleBackColor = true;
            this.cbPrintDirection.Click += new EventHandler(this.cbPrintDirection_Click);

            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(243, 175);
            this.checkBox2.Name = ResourceStrings2.GetResourceString(5225);
            this.checkBox2.Size = new Size(72, 16);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = ResourceStrings2.GetResourceString(5238);
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Click += new EventHandler(this.checkBox2_Click);

            this.btnFont.Location = new Point(96, 202);
            this.btnFont.Name = ResourceStrings2.GetResourceString(5247);
            this.btnFont.Size = new Size(41, 23);
            this.btnFont.TabIndex = 7;
            this.btnFont.Text = ResourceStrings2.GetResourceString(5262);
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.btnFont_Click);

            this.cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrinter.DropDownWidth = 300;
            this.cbPrinter.FormattingEnabled = true;
            this.cbPrinter.Location = new Point(28, 173);
            this.cbPrinter.Name = ResourceStrings2.GetResourceString(4363);
            this.cbPrinter.Size = new Size(122, 20);
            this.cbPrinter.TabIndex = 8;

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(339, 236);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.cbPrintDirection);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings2.GetResourceString(5267);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings2.GetResourceString(5267);
            this.Load += new EventHandler(this.PrintLotteryNote_Load);
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
