/*
 * Edits which school, category and batch a single file is assigned to, keyed by the file name the
 * caller places in SelectedValue before the form loads. The Load handler reads that file's current
 * row to fill the three pickers and the flag checkbox. gbFlagged records the flag as loaded and
 * RefreshMajorVisible uses it. The save handler validates the choices, rejects a combination found
 * by its duplicate lookup, runs the statement for that file, updates the major row when the flag
 * is being cleared, then writes the new assignment and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace App
{
    public partial class PageSelectionForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// True when the loaded record's flag column equals resource 3352, the same value a checked
        /// box saves; it is never changed after Load.
        /// </summary>
        private bool gbFlagged = false;
        /// <summary>
        /// All three lists come from resource 8218, so the three pickers get the same items;
        /// FillComboItems turns each character into one item.
        /// </summary>
        private string gsSchoolList = ResourceStrings2.GetResourceString(8218);
        private string gsCateList = ResourceStrings2.GetResourceString(8218);
        private string gsBatchList = ResourceStrings2.GetResourceString(8218);
        private string gsCurrentFileName = "";

        private SqliteHelper dataAccess = new SqliteHelper();
        private ActivationChecker errorLogger = new ActivationChecker();
        private string gsMyFile = "";
        public PageSelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form is shown, because Load uses it in both queries and as the
        /// label text, and saving writes back to this name.
        /// </summary>
        public string SelectedValue
        {
            get { return gsCurrentFileName; }
            set { gsCurrentFileName = value; }
        }

        private void PageSelectionForm_Load(object sender, EventArgs e)
        {
            if (AppConfig.UseLanguageFile)
            {
                this.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33998));
                Panel2.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34005));
                ctrlFieldPanel.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34012));
                lblSchool.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34019));
                lblBatch.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34026));
                lblTitle.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34033));
                lblFileName.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34040));
                chkAdvanced.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34047));
                lblMajor.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34054));
                yesButton.Text = ResourceStrings2.GetResourceString(34061);
            }
            // lblCate shows the file name and not a category caption, so this runs after any
            // language-file texts are applied.
            lblCate.Text = gsCurrentFileName;

            // SqlText doubles apostrophes so the file name stays inside its quoted literal when
            // concatenated into the query.
            string sQuery = ResourceStrings2.GetResourceString(34070) + SqlText(gsCurrentFileName) + ResourceStrings2.GetResourceString(34155);
            DataTable tblFiles = dataAccess.QueryDataSet(sQuery).Tables[0];
            foreach (DataRow row in tblFiles.Rows)
            {
                gsMyFile = gsMyFile + Convert.ToString(row[ResourceStrings2.GetResourceString(12002)]) + ResourceStrings2.GetResourceString(1420);
            }

            FillComboItems(gsSchoolList, cboSchool);
            FillComboItems(gsCateList, cboCate);
            FillComboItems(gsBatchList, cboBatch);

            sQuery = ResourceStrings2.GetResourceString(12392);
            dataAccess.FillComboBox(sQuery, cboMajor, ResourceStrings2.GetResourceString(17740), "", ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34200)));

            string sFileQuery = ResourceStrings2.GetResourceString(28101) + SqlText(gsCurrentFileName) + ResourceStrings2.GetResourceString(3454);
            DataTable tblFile = dataAccess.QueryDataSet(sFileQuery).Tables[0];
            // With no row for the file, the pickers stay empty, the checkbox stays unchecked and
            // gbFlagged stays false, so the major picker remains hidden.
            if (tblFile.Rows.Count > 0)
            {
                DataRow current = tblFile.Rows[0];
                // Assigning Text on a DropDownList combo selects the item with that text, so a
                // stored value must be one of the single-character items to appear.
                cboSchool.Text = Convert.ToString(current[ResourceStrings2.GetResourceString(12002)]);
                cboCate.Text = Convert.ToString(current[ResourceStrings2.GetResourceString(28184)]);
                cboBatch.Text = Convert.ToString(current[ResourceStrings2.GetResourceString(28191)]);
                // Compared as strings, so any stored value other than resource 3352, including
                // empty or null, counts as unflagged.
                if (Convert.ToString(current[ResourceStrings2.GetResourceString(28202)]) == ResourceStrings2.GetResourceString(3352))
                {
                    chkAdvanced.Checked = true;
                    gbFlagged = true;
                }
                else
                {
                    chkAdvanced.Checked = false;
                    gbFlagged = false;
                }
                RefreshMajorVisible();
            }
        }

        /// <summary>
        /// Adds one item per character, in order; an empty string adds nothing, and repeated
        /// characters become repeated items.
        /// </summary>
        private void FillComboItems(string sItems, System.Windows.Forms.ComboBox cboTarget)
        {
            for (int i = 0; i < sItems.Length; i++)
            {
                string code = sItems.Substring(i, 1);
                cboTarget.Items.Add(code);
            }
        }

        /// <summary>
        /// Shows the major controls only when the box is unchecked on a record that was loaded
        /// flagged. Checking hides them, and an unchecked box on an unflagged record leaves them as
        /// they are.
        /// </summary>
        private void RefreshMajorVisible()
        {
            if (!chkAdvanced.Checked)
            {
                if (gbFlagged)
                {
                    lblMajor.Visible = true;
                    cboMajor.Visible = true;
                }
            }
            else
            {
                lblMajor.Visible = false;
                cboMajor.Visible = false;
            }
        }

        /// <summary>
        /// Every failed check shows a message and returns before anything is written, so the
        /// database changes only once all checks pass.
        /// </summary>
        private void OnSaveClick(object sender, System.EventArgs e)
        {
            if (cboSchool.Text == "" || cboCate.Text == "" || cboBatch.Text == "")
            {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34207)));
                return;
            }

            if (!chkAdvanced.Checked && gbFlagged)
            {
                // Index 0 is rejected as well as -1, so the first entry in the major list never
                // counts as a choice.
                if (cboMajor.SelectedIndex <= 0)
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34214)));
                    return;
                }
            }

            // The where clause combines all three picks with the current file name; each value
            // passes through SqlText.
            string sWhere = ResourceStrings2.GetResourceString(34221) + SqlText(cboSchool.Text)
                + ResourceStrings2.GetResourceString(8320) + SqlText(cboCate.Text)
                + ResourceStrings2.GetResourceString(8343) + SqlText(cboBatch.Text)
                + ResourceStrings2.GetResourceString(34244) + SqlText(SelectedValue)
                + ResourceStrings2.GetResourceString(3454);
            string sExisting = dataAccess.LookupValue(ResourceStrings2.GetResourceString(20674), sWhere, ResourceStrings2.GetResourceString(7395));
            // A non-empty lookup result blocks the save; the message formats the picks joined by
            // resource 10114 together with the returned value.
            if (sExisting != "")
            {
                string sFormat = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(34283));
                string sSelection = cboSchool.Text + ResourceStrings2.GetResourceString(10114) + cboCate.Text + ResourceStrings2.GetResourceString(10114) + cboBatch.Text;
                errorLogger.ShowMessageBox(string.Format(sFormat, sSelection, sExisting));
                return;
            }

            // This statement for the current file runs before the major and assignment updates
            // that follow.
            dataAccess.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(34290) + SqlText(SelectedValue) + ResourceStrings2.GetResourceString(3454));

            // Resource 3359 is the unflagged value and 3352 the flagged one, matching the test
            // Load applies to the stored flag.
            string sFlag = ResourceStrings2.GetResourceString(3359);
            if (chkAdvanced.Checked)
            {
                sFlag = ResourceStrings2.GetResourceString(3352);
            }
            // The major row is touched only when a record loaded as flagged is being saved
            // unflagged, the same case in which a major choice was required.
            if (gbFlagged)
            {
                if (sFlag == ResourceStrings2.GetResourceString(3359))
                {
                    string sMajorWhere = ResourceStrings2.GetResourceString(20620) + SqlText(cboMajor.Text) + ResourceStrings2.GetResourceString(3454);
                    // The major's column is compared with resource 8370; any other value takes the
                    // transactional update, and a match takes the record update built with the
                    // major name.
                    if (dataAccess.LookupValue(ResourceStrings2.GetResourceString(20674), sMajorWhere, ResourceStrings2.GetResourceString(34369)) != ResourceStrings2.GetResourceString(8370))
                    {
                        dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(20674), ResourceStrings2.GetResourceString(34386), sMajorWhere);
                    }
                    else
                    {
                        dataAccess.UpdateRecord(ResourceStrings2.GetResourceString(20674), ResourceStrings2.GetResourceString(17259) + SqlText(cboMajor.Text) + ResourceStrings2.GetResourceString(34417));
                    }
                }
            }

            // The final record is built from the file name, the three picks and the raw flag
            // value; the flag is not passed through SqlText because it comes only from resources
            // 3359 or 3352.
            string sCmdText = ResourceStrings2.GetResourceString(17259) + SqlText(SelectedValue)
                + ResourceStrings2.GetResourceString(34452) + SqlText(cboSchool.Text)
                + ResourceStrings2.GetResourceString(34467) + SqlText(cboCate.Text)
                + ResourceStrings2.GetResourceString(34482) + SqlText(cboBatch.Text)
                + ResourceStrings2.GetResourceString(34501) + sFlag
                + ResourceStrings2.GetResourceString(3454);
            dataAccess.UpdateRecord(ResourceStrings2.GetResourceString(20674), sCmdText);

            errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
            // Close runs only after the success message is dismissed.
            this.Close();
        }

        private void chkAdvanced_Click(object sender, System.EventArgs e)
        {
            RefreshMajorVisible();
        }

        /// <summary>
        /// Null passes through as null; otherwise each apostrophe becomes two, for example O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
