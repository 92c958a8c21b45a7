/*
 * Runs consistency checks and shared UI helpers for the partial class. ValidateTables gathers
 * name/text pairs into an in-memory two-column table and reports the first pair whose names match,
 * ignoring case, but whose texts differ. The pairs come from a fixed Escape entry, from a settings
 * row and from the rows of a second query. The type tests report whether an object is a given WPF
 * brush or control. EnsureFormFitsScreen shrinks a WinForms form to the primary screen's working
 * area. StyleControls walks child controls, descending only into group boxes, and applies default
 * fonts, a flat button look and a custom border painter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace App
{
    partial class ActivationChecker
    {
        #region  CheckChanges

        /// <summary>
        /// Returns false and sets strError at the first conflict. strError is left untouched when
        /// the method returns true.
        /// </summary>
        public bool ValidateTables(ref string strError)
        {
            // Columns are added in this order because AppendRow writes by position: index 0 gets
            // the name and index 1 gets the text.
            DataTable dtMaterials = new DataTable();
            DataColumn dtcMtAreaID = new DataColumn();
            dtcMtAreaID.ColumnName = ResourceStrings2.GetResourceString(12302);
            dtMaterials.Columns.Add(dtcMtAreaID);
            DataColumn dtcMtAmount = new DataColumn();
            dtcMtAmount.ColumnName = ResourceStrings2.GetResourceString(4317);
            dtMaterials.Columns.Add(dtcMtAmount);

            SqliteHelper sqliteHelper = new SqliteHelper();
            // The Escape key's name is seeded first. Any later entry whose name differs from it
            // only in case, and whose text differs, fails validation.
            AppendRow(Convert.ToString(System.Windows.Input.Key.Escape), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12309)), dtMaterials);

            string sqlStr = ResourceStrings2.GetResourceString(3364);

            DataSet getDataSet = sqliteHelper.QueryDataSet(sqlStr);
            // Only the first row of the first table is read. An empty result would make Rows[0]
            // throw, and nothing here catches that.
            DataRow settingRow = getDataSet.Tables[0].Rows[0];
            // The extra entries are added only when this setting column equals the compared
            // resource value.
            if (Convert.ToString(settingRow[ResourceStrings2.GetResourceString(12316)]) == ResourceStrings2.GetResourceString(12335))
            {
                AppendRow(Convert.ToString(settingRow[ResourceStrings2.GetResourceString(12348)]), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12365)), dtMaterials);
                // The second entry is added only when its value differs from the first. Adding an
                // identical name with different text would make these two entries conflict with
                // each other.
                if (Convert.ToString(settingRow[ResourceStrings2.GetResourceString(12348)]) !=
                    Convert.ToString(settingRow[ResourceStrings2.GetResourceString(12372)]))
                {
                    AppendRow(Convert.ToString(settingRow[ResourceStrings2.GetResourceString(12372)]), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12385)), dtMaterials);
                }
            }

            sqlStr = ResourceStrings2.GetResourceString(12392);

            DataSet checkNGDataSet = sqliteHelper.QueryDataSet(sqlStr);
            foreach (DataRow chkNGDataRow in checkNGDataSet.Tables[0].Rows)
            {
                // Rows with an empty name are skipped, so blank names never take part in the
                // duplicate check.
                if (Convert.ToString(chkNGDataRow[ResourceStrings2.GetResourceString(12335)]) != "")
                {
                    // The entry's text is another column of the row with a resource suffix
                    // appended.
                    AppendRow(Convert.ToString(chkNGDataRow[ResourceStrings2.GetResourceString(12335)]), Convert.ToString(chkNGDataRow[ResourceStrings2.GetResourceString(7432)]) + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12441)), dtMaterials);
                }
            }


            // Compares every ordered pair of entries. Pairs with equal text are skipped, and that
            // includes each row paired with itself. For example, ("Escape", "A") and ("ESCAPE",
            // "B") have equal upper-cased names and different texts, so validation fails. Two rows
            // with the same name and the same text pass. The reported pair has the lowest i that
            // has any conflict.
            for (int i = 0; i < dtMaterials.Rows.Count; i++)
            {
                for (int j = 0; j < dtMaterials.Rows.Count; j++)
                {
                    if (Convert.ToString(dtMaterials.Rows[i][ResourceStrings2.GetResourceString(4317)]) !=
                        Convert.ToString(dtMaterials.Rows[j][ResourceStrings2.GetResourceString(4317)]))
                    {
                        if (Convert.ToString(dtMaterials.Rows[i][ResourceStrings2.GetResourceString(12302)]).ToUpper() ==
                            Convert.ToString(dtMaterials.Rows[j][ResourceStrings2.GetResourceString(12302)]).ToUpper())
                        {
                            // The format arguments are the first entry's text and name, then the
                            // second entry's text and name.
                            strError = string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12448)),
                                Convert.ToString(dtMaterials.Rows[i][ResourceStrings2.GetResourceString(4317)]),
                                Convert.ToString(dtMaterials.Rows[i][ResourceStrings2.GetResourceString(12302)]),
                                Convert.ToString(dtMaterials.Rows[j][ResourceStrings2.GetResourceString(4317)]),
                                Convert.ToString(dtMaterials.Rows[j][ResourceStrings2.GetResourceString(12302)]));
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Assumes the table has at least two columns and writes the name and the text into the
        /// first two.
        /// </summary>
        private void AppendRow(string cmdName, string cmdStr, DataTable dtDataTable)
        {
            DataRow cmdRow = dtDataTable.NewRow();
            cmdRow[0] = cmdName;
            cmdRow[1] = cmdStr;
            dtDataTable.Rows.Add(cmdRow);
        }
        #endregion


        #region Check Control Type Is Brush
        /// <summary>
        /// The as-cast gives null for null input or for any other type, so both of those return
        /// false. Subclasses of the brush return true.
        /// </summary>
        public bool IsSolidColorBrush(object strValue)
        {
            try
            {
                return (strValue as System.Windows.Media.SolidColorBrush == null) ? false : true;
            }
            catch
            {
                return false;
            }
        }


        public bool IsImageBrush(object strValue)
        {
            try
            {
                return (strValue as System.Windows.Media.ImageBrush == null) ? false : true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsImageControl(object strValue)
        {
            try
            {
                return (strValue as System.Windows.Controls.Image == null) ? false : true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsTextBlock(object strValue)
        {
            try
            {
                return (strValue as System.Windows.Controls.TextBlock == null) ? false : true;
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region - Standard Forms Size -
        /// <summary>
        /// Clamps width and height independently and never enlarges the form. For example, a form
        /// 1400 wide on a working area 1280 wide becomes 1280 wide, with AutoScroll enabled so
        /// clipped content can still be scrolled into view. The working area excludes docked bars
        /// such as the taskbar.
        /// </summary>
        public void EnsureFormFitsScreen(System.Windows.Forms.Form frmForm)
        {
            int intScreenW, intScreenH;
            intScreenW = Screen.PrimaryScreen.WorkingArea.Width;
            intScreenH = Screen.PrimaryScreen.WorkingArea.Height;

            if (frmForm.Width > intScreenW)
            {
                frmForm.Width = intScreenW;
                frmForm.AutoScroll = true;
            }
            if (frmForm.Height > intScreenH)
            {
                frmForm.Height = intScreenH;
                frmForm.AutoScroll = true;
            }
        }
        #endregion

        #region - Standard Control Style -

        /// <summary>
        /// Matches by exact type through GetType, so subclasses of these controls are not styled.
        /// Only direct children are visited here, plus the children of group boxes through
        /// recursion.
        /// </summary>
        public void StyleControls(System.Windows.Forms.Control ctlControls)
        {
            System.Windows.Forms.Control childCtrl;
            System.Type childType;
            string strFontName;
            System.Windows.Forms.Button btn;
            System.Windows.Forms.GroupBox grpBox;
            foreach (System.Windows.Forms.Control childCtrl_loopVariable in ctlControls.Controls)
            {
                childCtrl = childCtrl_loopVariable;
                try
                {
                    childType = childCtrl.GetType();
                    if (childType == typeof(System.Windows.Forms.Label) 
                        || childType == typeof(System.Windows.Forms.GroupBox) 
                        || childType == typeof(System.Windows.Forms.Panel) 
                        || childType == typeof(System.Windows.Forms.CheckBox) 
                        || childType == typeof(System.Windows.Forms.RadioButton) 
                        || childType == typeof(System.Windows.Forms.LinkLabel))
                    {
                        // Reset for each child so the previous control's font name is not reused
                        // when reading the font fails.
                        strFontName = "";
                        try
                        {
                            if (childCtrl.Font != null)
                            {
                                // Converts the font to its string description. A font whose
                                // description equals the resource value keeps its font, and any
                                // other font is replaced with the default.
                                strFontName = Convert.ToString(childCtrl.Font);
                            }
                        }
                        catch
                        {
                        }
                        if (strFontName != ResourceStrings2.GetResourceString(12455))
                        {
                            childCtrl.Font = WinFormsControlDefaults.NewFont();
                        }
                    }
                    // Buttons always get the default cursor and font, a stretched background
                    // image, and a borderless, flat, transparent look.
                    if (childType == typeof(System.Windows.Forms.Button))
                    {
                        childCtrl.Cursor = WinFormsControlDefaults.NewCursor();
                        childCtrl.Font = WinFormsControlDefaults.NewFont();
                        childCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                        btn = (System.Windows.Forms.Button)childCtrl;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        btn.BackColor = Color.Transparent;
                    }
                    if (childType == typeof(System.Windows.Forms.GroupBox))
                    {

                        // Recursion happens only for group boxes. Children of panels and other
                        // containers are not restyled.
                        StyleControls(childCtrl);
                        grpBox = childCtrl as System.Windows.Forms.GroupBox;
                        // The handler is removed before it is added, so styling the same form
                        // again does not paint the border twice.
                        grpBox.Paint -= new PaintEventHandler(DrawGroupBorder);
                        grpBox.Paint += new PaintEventHandler(DrawGroupBorder);
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one child is logged, and the loop goes on with the remaining
                    // children.
                    LogException(ex);
                }
            }
        }

        /// <summary>
        /// Paints a rectangle that starts 1 pixel from the left edge, sits 2 pixels inside the
        /// right and bottom edges, and has its top at y = 7. The top edge leaves a gap for the
        /// caption. For example, a caption 40 pixels wide gives a left stub from x 1 to 8, and the
        /// top line resumes at x 48.
        /// </summary>
        private void DrawGroupBorder(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Color grpColor = WinFormsControlDefaults.NewColor();
            Pen m_Pen = new Pen(grpColor);
            System.Windows.Forms.GroupBox grp = sender as System.Windows.Forms.GroupBox;
            e.Graphics.DrawLine(m_Pen, 1, 7, 8, 7);
            SizeF textSize = e.Graphics.MeasureString(grp.Text, grp.Font);
            e.Graphics.DrawLine(m_Pen, textSize.Width + 8f, 7f, grp.Width - 2, 7f);
            e.Graphics.DrawLine(m_Pen, 1, 7, 1, grp.Height - 2);
            e.Graphics.DrawLine(m_Pen, 1, grp.Height - 2, grp.Width - 2, grp.Height - 2);
            e.Graphics.DrawLine(m_Pen, grp.Width - 2, 7, grp.Width - 2, grp.Height - 2);
        } 
        #endregion

    }
}
