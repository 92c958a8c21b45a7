using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Every method here goes through GetConnection, so all commands share one cached connection
    /// per instance.
    /// </summary>
    class AccessDatabase
    {
        private OleDbConnection sConn = null;
        public AccessDatabase()
        {

        }

        /// <summary>
        /// Returns null when opening fails; the exception is logged, not rethrown, so every caller
        /// must expect a null connection.
        /// </summary>
        public OleDbConnection GetConnection()
        {
            string dbSource = AppConfig.BasePath + ResourceStrings2.GetResourceString(42345);
            string dbPassword = ResourceStrings2.GetResourceString(42314);
            string connectionString = "Data Source=" + dbSource + ";Provider=microsoft.jet.oledb.4.0;Jet OLEDB:Database Password=" + dbPassword + "";
            connectionString = "Data Source=" + dbSource + ";Provider=microsoft.jet.oledb.4.0;Jet OLEDB:Database Password=" + dbPassword + ";";
            try
            {
                // The connection is created and opened only on the first call; later calls reuse
                // it.
                if (sConn == null)
                {
                    sConn = new OleDbConnection(connectionString);
                    sConn.Open();
                }
                // Reopens a cached connection found Closed or Broken, so callers can close it
                // between uses.
                if (sConn.State == ConnectionState.Broken || sConn.State == ConnectionState.Closed)
                {
                    sConn.Open();
                }
            }
            catch (Exception ex)
            {
                // Dropping the failed connection makes the next call build a fresh one.
                sConn = null;
                new ActivationChecker().LogException(ex);
            }
            return sConn;
        }
        /// <summary>
        /// pValue has the form "a=1|b=2", which stores pValue "a,b" and pDescription "1,2" under
        /// pKey.
        /// </summary>
        public void InsertPairs(string pKey, string pValue)
        {
            string strSql = "";
            // Tabs become spaces before the split, so they never reach the stored lists.
            pValue = pValue.Replace('\t', ' ');
            string value = pValue;
            string[] lstValue = value.Split('|');
            string par = "";
            string val = "";
            foreach (string itmValue in lstValue)
            {
                // Each item needs an '='; otherwise, or on an empty pValue, indexing [1] throws
                // outside the try. Text after a second '=' is dropped.
                string[] convertValue = itmValue.Split('=');
                par = par + convertValue[0] + ",";
                val = val + convertValue[1] + ",";
            }
            {
                {
                    // Substring removes the trailing comma left by the loop.
                    strSql = "insert into tb_Config (pKey,pValue,pDescription) values('" + EscapeQuotes(pKey) + "','" + EscapeQuotes(par.Substring(0, par.Length - 1)) + "','" + EscapeQuotes(val.Substring(0, val.Length - 1)) + "')";
                    try
                    {
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = this.GetConnection();
                        cmd.CommandText = strSql;
                        int exec = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ActivationChecker logg = new ActivationChecker();
                        logg.LogException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Doubling single quotes keeps a value inside its quoted SQL literal; null is returned
        /// unchanged.
        /// </summary>
        private static string EscapeQuotes(string pText)
        {
            return pText == null ? pText : pText.Replace("'", "''");
        }

        /// <summary>
        /// Returns null when execution fails, and the caller owns closing the returned reader.
        /// </summary>
        public OleDbDataReader ExecuteReader(string pCmdText)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GetConnection();
            cmd.CommandText = pCmdText;
            OleDbDataReader myDataReader;
            try
            {
                myDataReader = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                myDataReader = null;
                new ActivationChecker().LogException(ex);
            }
            return myDataReader;

        }
        /// <summary>
        /// This runs an UPDATE. pWhere must be non-empty, since the statement always ends with
        /// "where". Exceptions reach the caller.
        /// </summary>
        public void InsertValue(string pTable, string pValue, string pWhere)
        {
            string strSql;
            strSql = " Update " + pTable + " Set " + pValue.Replace(ResourceStrings2.GetResourceString(1506), ",") + " where " + pWhere;
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = this.GetConnection();
            cmd.CommandText = strSql;
            int exec = cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Unlike ExecuteReader, failures here are not caught.
        /// </summary>
        public void ExecuteCommand(string p_Sql)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = this.GetConnection();
            cmd.CommandText = p_Sql;
            int exec = cmd.ExecuteNonQuery();
        }
        public void ExecuteAndClose(String p_Sql)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = this.GetConnection();
            cmd.CommandText = p_Sql;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public void FillGrid(string sql, DataGridView grd)
        {
            OleDbConnection conn = GetConnection();
            OleDbDataAdapter DataAdap = new OleDbDataAdapter();
            try
            {
                OleDbCommand cmdsms = new OleDbCommand();
                cmdsms.Connection = conn;
                cmdsms.CommandText = sql;
                DataAdap.SelectCommand = cmdsms;
                DataSet messageDS = new DataSet();
                int recCount = DataAdap.Fill(messageDS);
                // Only the first result table is bound.
                grd.DataSource = messageDS.Tables[0].DefaultView;
                cmdsms.Dispose();
                DataAdap.Dispose();
            }
            finally
            {
                if (DataAdap != null)
                {
                    DataAdap.Dispose();
                }
            }
        }
        public void FillControl(string P_Sql, object p_ctrl, string p_DBField, string p_DspField, string p_DefaultItem)
        {
            try
            {
                // The match is on the exact type name, so a subclass of ComboBox or ListBox fills
                // nothing.
                if (p_ctrl.GetType().Name == "ComboBox")
                {
                    ComboBox cmb = (ComboBox)p_ctrl;
                    OleDbDataReader rs = ExecuteReader(P_Sql);

                    cmb.Items.Clear();
                    // An empty string means no leading default item. Otherwise the default sits at
                    // index 0 and is selected before the rows are added.
                    if (p_DefaultItem != "")
                    {
                        cmb.Items.Add(p_DefaultItem);
                        cmb.SelectedIndex = 0;
                    }
                    // A null reader from a failed query throws here, and that lands in the catch
                    // below.
                    while (rs.Read())
                    {
                        cmb.Items.Add(Convert.ToString(rs[p_DBField]));
                    }
                    rs.Close();
                    rs.Dispose();
                }
                if (p_ctrl.GetType().Name == "ListBox")
                {
                    ListBox cmb = (ListBox)p_ctrl;
                    OleDbDataReader rs = ExecuteReader(P_Sql);

                    cmb.Items.Clear();
                    if (p_DefaultItem != "")
                    {
                        int added = cmb.Items.Add(p_DefaultItem);
                        cmb.SelectedIndex = 0;
                    }
                    while (rs.Read())
                    {
                        int index = cmb.Items.Add(Convert.ToString(rs[p_DBField]));
                    }
                    rs.Close();
                    rs.Dispose();
                }
            }
            catch (Exception ex)
            {
                ActivationChecker logger = new ActivationChecker();
                logger.LogException(ex);
                logger.ShowMessage("填充数据时发生异常，请联系相关软件技术服务人员！");
            }

        }

        public DataSet GetDataSet(string strSql)
        {
            DataSet dsTable = new DataSet();
            OleDbCommand cmd;
            OleDbDataAdapter dataAdapter;
            ActivationChecker logger;
            try
            {
                strSql = strSql.Replace(ResourceStrings2.GetResourceString(42622), ResourceStrings2.GetResourceString(1509));
                strSql = strSql.Replace(ResourceStrings2.GetResourceString(42627), ResourceStrings2.GetResourceString(1509));
                strSql = strSql.Replace(ResourceStrings2.GetResourceString(42636), ResourceStrings2.GetResourceString(1509));
                cmd = new OleDbCommand(strSql, GetConnection());
                dataAdapter = new OleDbDataAdapter();
                dataAdapter.SelectCommand = cmd;
                int exec = cmd.ExecuteNonQuery();
                dataAdapter.Fill(dsTable);
                cmd.Dispose();
                return dsTable;
            }
            catch (Exception ex)
            {
                logger = new ActivationChecker();
                logger.LogException(ex);
                logger.ShowMessage("填充数据时发生异常，请联系相关软件技术服务人员！");
                // Callers get null rather than an exception after the error is shown.
                return null;
            }
        }
    }

}
