using System;
using System.Data;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Clears the grid and fills it with rows from two queries. The first query's rows get a
        /// text built from the row's state column, and the second query's rows are appended after
        /// them. Any exception is logged and not rethrown, so a failure partway leaves the grid
        /// holding the rows added so far.
        /// </summary>
        private void ExportData()
        {
            try
            {
                string sql = ResourceStrings2.GetResourceString(15485);

                DataSet m_ds = database.QueryDataSet(sql);
                this.detailGrid.Rows.Clear();
                int i = 0;
                string ResultCode;
                string status;
                string ResultName;
                string fan;
                string winText;
                while (i < m_ds.Tables[0].Rows.Count)
                {
                    // Rows.Add(1) appends exactly one row, and the grid was cleared above, so the
                    // new row's index equals i. The Rows[i] writes below depend on that.
                    this.detailGrid.Rows.Add(1);
                    DataRow dr = m_ds.Tables[0].Rows[i];
                    this.detailGrid.Rows[i].Cells[ResourceStrings2.GetResourceString(3691)].Value = dr[ResourceStrings2.GetResourceString(3691)].ToString();
                    // These values are reset on every pass. A row whose state matches none of the
                    // branches below therefore gets an empty name, not the previous row's text.
                    ResultName = "";
                    ResultCode = "";
                    status = ResourceStrings2.GetResourceString(15522);
                    fan = ResourceStrings2.GetResourceString(15543);
                    // Outside advanced mode, status and fan are overridden. fan becomes empty, so
                    // it adds nothing to the name built in the second format branch.
                    if (!AppConfig.IsAdvancedMode)
                    {
                        // The two ifs are not exclusive. If a state matches both pairs of values,
                        // the second assignment wins.
                        if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15558)) || Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15581)))
                        {
                            ResultCode = ResourceStrings2.GetResourceString(15600);
                        }
                        if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15605)) || Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15626)))
                        {
                            ResultCode = ResourceStrings2.GetResourceString(15651);
                        }
                        status = ResourceStrings2.GetResourceString(15658);
                        fan = "";
                    }
                    else
                    {
                        if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15558)) || Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15581)))
                        {
                            ResultCode = ResourceStrings2.GetResourceString(15667);
                        }
                        if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15605)) || Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings2.GetResourceString(15626)))
                        {
                            ResultCode = ResourceStrings2.GetResourceString(15684);
                        }
                    }
                    // Each state branch overwrites ResultName. If more than one branch matches,
                    // the last one checked decides the text.
                    if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8943))) || Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8948))))
                    {
                        // The format text is read per row. The format must use no placeholder
                        // beyond index 3, or string.Format throws and the catch ends the whole
                        // fill.
                        string ex = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15719));
                        object[] ff = new object[] { dr[ResourceStrings2.GetResourceString(14567)].ToString() + ResultCode, dr[ResourceStrings2.GetResourceString(7432)].ToString(), dr[ResourceStrings2.GetResourceString(15726)].ToString(), dr[ResourceStrings2.GetResourceString(15735)].ToString()
                        };
                        ResultName = string.Format(ex, ff);
                    }
                    if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8953))) || Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8958))))
                    {
                        // Starts from the same format text as the branch above and swaps two
                        // substrings with Replace before formatting, so these states show an
                        // altered layout with the same four arguments.
                        string fe = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15719)).Replace(ResourceStrings2.GetResourceString(15746), ResourceStrings2.GetResourceString(15755)).Replace(ResourceStrings2.GetResourceString(15760), ResourceStrings2.GetResourceString(15763));
                        // The first argument is the row value followed by fan and then ResultCode.
                        // In advanced mode fan keeps its default text; otherwise it is empty.
                        object[] aa = new object[] { dr[ResourceStrings2.GetResourceString(14567)].ToString() + fan + ResultCode, dr[ResourceStrings2.GetResourceString(7432)].ToString(), dr[ResourceStrings2.GetResourceString(15726)].ToString(), dr[ResourceStrings2.GetResourceString(15735)].ToString()
                        };
                        ResultName = string.Format(fe, aa);
                    }
                    if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8963))))
                    {
                        string gd = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15766));
                        // This format takes five arguments (indices 0 to 4). The third is the row
                        // value wrapped between two fixed strings.
                        object[] ab = new object[] { dr[ResourceStrings2.GetResourceString(15773)].ToString(), dr[ResourceStrings2.GetResourceString(15778)].ToString(), ResourceStrings2.GetResourceString(15783) + dr[ResourceStrings2.GetResourceString(7432)].ToString() + ResourceStrings2.GetResourceString(15786), dr[ResourceStrings2.GetResourceString(15726)].ToString(), dr[ResourceStrings2.GetResourceString(15735)].ToString()
                        };
                        ResultName = string.Format(gd, ab);
                    }
                    if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8998))))
                    {
                        winText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15789));
                        // The default text is kept when the column holds DBNull. Any non-null
                        // value, even an empty string, switches to the other text.
                        if (!Convert.IsDBNull(dr[ResourceStrings2.GetResourceString(15796)]))
                        {
                            winText = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15825));
                        }
                        string ho = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15832));
                        object[] ac = new object[] { dr[ResourceStrings2.GetResourceString(15839)].ToString(), ResourceStrings2.GetResourceString(15783) + dr[ResourceStrings2.GetResourceString(7432)].ToString() + ResourceStrings2.GetResourceString(15786), dr[ResourceStrings2.GetResourceString(15726)].ToString(), dr[ResourceStrings2.GetResourceString(15735)].ToString(), winText
                        };
                        ResultName = string.Format(ho, ac);
                    }
                    if (Convert.ToString(dr[ResourceStrings2.GetResourceString(14659)].ToString()) == Convert.ToString(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9033))))
                    {
                        string @in = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15850));
                        string iq = dr[ResourceStrings2.GetResourceString(15773)].ToString();
                        string @is = dr[ResourceStrings2.GetResourceString(15778)].ToString();
                        // The pieces are concatenated into one string and passed as the third
                        // format argument, so this format uses indices 0 to 2.
                        string[] ad = new string[] { ResourceStrings2.GetResourceString(15783), dr[ResourceStrings2.GetResourceString(7432)].ToString(), ResourceStrings2.GetResourceString(15857), status, ResourceStrings2.GetResourceString(1509), dr[ResourceStrings2.GetResourceString(15735)].ToString()
                        };
                        ResultName = string.Format(@in, iq, @is, string.Concat(ad));
                    }
                    this.detailGrid.Rows[i].Cells[ResourceStrings2.GetResourceString(4317)].Value = ResultName;
                    // The status cell always gets the same fixed text for every first-query row,
                    // whatever state the row holds.
                    this.detailGrid.Rows[i].Cells[ResourceStrings2.GetResourceString(14659)].Value = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15862));
                    i++;
                }

                // The second query reuses sql and m_ds. The first DataSet is no longer needed,
                // because all its values have already been copied into the grid.
                sql = ResourceStrings2.GetResourceString(15869);

                m_ds = database.QueryDataSet(sql);

                // Rows from the first query occupy the grid indices 0 to qcount-1, so each row of
                // the second query is written at qcount + k. For example, with 4 rows from the
                // first query, the second query's row k=0 lands at index 4.
                int qcount = this.detailGrid.Rows.Count;

                int k = 0;
                while (k < m_ds.Tables[0].Rows.Count)
                {
                    this.detailGrid.Rows.Add(1);
                    DataRow dr = m_ds.Tables[0].Rows[k];
                    this.detailGrid.Rows[qcount + k].Cells[ResourceStrings2.GetResourceString(3691)].Value = dr[ResourceStrings2.GetResourceString(3691)].ToString();

                    ResultName = string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15944)), dr[ResourceStrings2.GetResourceString(15951)].ToString(), dr[ResourceStrings2.GetResourceString(15966)].ToString());
                    this.detailGrid.Rows[qcount + k].Cells[ResourceStrings2.GetResourceString(4317)].Value = ResultName;
                    // Appended rows get their own fixed status text, separate from the one used
                    // for first-query rows.
                    this.detailGrid.Rows[qcount + k].Cells[ResourceStrings2.GetResourceString(14659)].Value = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15985));
                    k++;
                }
            }
            catch (Exception ex)
            {
                amountConverter.LogException(ex);
            }
        }
    }
}
