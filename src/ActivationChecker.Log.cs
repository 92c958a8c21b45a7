/*
 * Holds start-up and business-logging helpers. The first is a guard that counts running processes
 * by name and ends the program when too many are found. The others are two text normalizers, a
 * read of a stored value as a Boolean, and the log writers. Both ExecuteAndLog methods build a
 * lookup query, flatten its first row into name/value text and wrap the caller's parameters. They
 * then hand everything to the three-argument WriteLogEntry, which stamps time, operator type and
 * flag and stores the line through SqliteHelper.UpdateRecord. QuoteSqlValue doubles apostrophes in
 * values spliced into query text.
 */
using System;
using System.Data;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.DataPresenter;
using System.Data.SQLite;
using System.Windows;
using System.Diagnostics;
using System.Windows.Controls;
using System.Security.Principal;
using System.Windows.Media.Animation;



namespace App
{
    /// <summary>
    /// 运行检查及业务日志
    /// </summary>
    internal partial class ActivationChecker
    {
        /// <summary>
        /// 统计正在运行的进程实例
        /// </summary>
        public void CollectProcessReport()
        {
            // The table is filled only so its row count can be tested below; the method returns
            // nothing.
            DataTable dt = new DataTable();

            DataColumn id = dt.Columns.Add(ResourceStrings2.GetResourceString(14062), typeof(Int32));//进程号
            DataColumn name = dt.Columns.Add(ResourceStrings2.GetResourceString(14067), typeof(String));//进程名称
            DataColumn memory = dt.Columns.Add(ResourceStrings2.GetResourceString(14078), typeof(String));//内存（K）

            Process[] process_arr = Process.GetProcesses();
            foreach (Process p in process_arr)
            {
                // The process name is lower-cased before an exact, whole-string comparison, so a
                // match needs the resource string itself to be lower-case.
                if (p.ProcessName.ToLower().Equals(ResourceStrings2.GetResourceString(14093)))
                {
                    DataRow dr = dt.NewRow();

                    dr[0] = p.Id;
                    dr[1] = p.ProcessName;
                    // WorkingSet64 is in bytes, and integer division gives whole kilobytes:
                    // 52,430,000 bytes becomes 51201, then the resource suffix is appended, so the
                    // column holds text, not a number.
                    dr[2] = p.WorkingSet64 / 1024
                        + ResourceStrings2.GetResourceString(14122);

                    dt.Rows.Add(dr);
                }
            }

            //超过两个，则提示并退出
            if (dt.Rows.Count > 2)
            {
                // Three or more matching processes reach here, while one or two pass silently.
                // Environment.Exit(0) ends the whole process with exit code 0 once ShowMessageBox
                // returns.
                ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14129)));
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 全角数字转半角，并去除指定字符
        /// </summary>
        /// <param name="chineseNumber"></param>
        /// <returns></returns>
        public String NormalizeNumericText(String chineseNumber)
        {
            //全角转半角
            chineseNumber = chineseNumber.Replace('１', '1')
                .Replace('２', '2')
                .Replace('３', '3')
                .Replace('４', '4')
                .Replace('５', '5')
                .Replace('６', '6')
                .Replace('７', '7')
                .Replace('８', '8')
                .Replace('９', '9')
                .Replace('０', '0')
                .Replace('。', '.');

            // These removals run on the already converted text: "１２。５" has become "12.5" before
            // any of the four strings is stripped. A null argument throws NullReferenceException
            // at the first Replace.
            return chineseNumber.Replace(ResourceStrings2.GetResourceString(14136), "")
            .Replace(ResourceStrings2.GetResourceString(14139), "")
            .Replace(ResourceStrings2.GetResourceString(14142), "")
            .Replace(ResourceStrings2.GetResourceString(14145), "");
        }

        /// <summary>
        /// 校验已存储的数据
        /// </summary>
        public void VerifyStoredData()
        {
            // The empty catch swallows every failure, such as a query with no table or a value
            // that cannot convert, so this method never throws.
            try
            {
                SqliteHelper db = new SqliteHelper();
                String sql = ResourceStrings2.GetResourceString(3364);
                DataSet ds = db.QueryDataSet(sql);

                if (ds.Tables[0].Rows.Count
                    > 0)
                {
                    // Only the first row is read. A number converts to true when non-zero, a
                    // string must read True or False, and DBNull throws InvalidCastException,
                    // which the catch absorbs.
                    Boolean i = Convert.ToBoolean(ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(14148)]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 转义文本中的特殊字符
        /// </summary>
        /// <param name="comdtext"></param>
        /// <returns></returns>
        public String EscapeTextValue(string comdtext)
        {
            // Each Replace works on the result of the one before, so text produced early in the
            // chain can be rewritten later, and reordering the steps can change the output. Two
            // steps delete their match outright, and Trim then strips surrounding white space. A
            // null argument throws.
            comdtext = comdtext.Replace(ResourceStrings2.GetResourceString(1420), ResourceStrings2.GetResourceString(10147))
                .Replace(ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(10150))
                .Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(10153))
                .Replace(ResourceStrings2.GetResourceString(10156), "")
                .Replace(ResourceStrings2.GetResourceString(10159), "")
                .Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(10162))
                .Replace(ResourceStrings2.GetResourceString(14171), ResourceStrings2.GetResourceString(14174))
                .Replace(ResourceStrings2.GetResourceString(880), ResourceStrings2.GetResourceString(14177))
                .Trim();
            return comdtext;
        }

        /// <summary>
        /// 写入业务日志
        /// </summary>
        /// <param name="OperatorType"></param>
        /// <param name="Parameters"></param>
        public void WriteLogEntry(String OperatorType, String Parameters)
        {
            // Callers that omit the flag are recorded as permitted.
            WriteLogEntry(OperatorType, Parameters, true);
        }

        /// <summary>
        /// 写入业务日志
        /// </summary>
        /// <param name="OperatorType"></param>
        /// <param name="Parameters"></param>
        /// <param name="Permittedexecution"></param>
        public void WriteLogEntry(String OperatorType, String Parameters, bool Permittedexecution)
        {
            try
            {
                // The flag appears as True or False and the time is local. Parameters gets two
                // substitutions, then every occurrence of the 3454 string is removed before that
                // same string is appended once as the terminator.
                string logdesc = ResourceStrings2.GetResourceString(14180)
                    + DateTime.Now.ToString(ResourceStrings2.GetResourceString(14197))
                    + ResourceStrings2.GetResourceString(14236)
                    + OperatorType
                    + ResourceStrings2.GetResourceString(14257)
                    + Permittedexecution.ToString()
                    + ResourceStrings2.GetResourceString(14278)
                    + Parameters.Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(14301))
                        .Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(7092))
                        .Replace(ResourceStrings2.GetResourceString(3454), "")
                    + ResourceStrings2.GetResourceString(3454);

                new SqliteHelper().UpdateRecord(ResourceStrings2.GetResourceString(14304), logdesc);
            }
            catch (Exception ex)
            {
                // Any exception, including the one from a null Parameters, goes to LogException
                // and is not rethrown, so a failed write loses the entry without stopping the
                // caller.
                LogException(ex);
            }
        }

        /// <summary>
        /// 查询记录并写入业务日志
        /// </summary>
        /// <param name="OperatorType"></param>
        /// <param name="actservicetype"></param>
        /// <param name="current_visit_path"></param>
        /// <param name="operator_id"></param>
        /// <param name="Parameters"></param>
        /// <param name="Permittedexecution"></param>
        public void ExecuteAndLogRecords(String OperatorType, String actservicetype, String current_visit_path, String operator_id, String Parameters, bool Permittedexecution)
        {
            //查询记录
            String sql = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14315));
            String sql1 = ResourceStrings2.GetResourceString(14322);
            // Each caller value goes through QuoteSqlValue before being spliced between fixed
            // fragments, so an apostrophe is doubled: O'Neil becomes O''Neil.
            sql1 = sql1 + QuoteSqlValue(operator_id);
            sql1 = sql1 + ResourceStrings2.GetResourceString(1540);
            sql1 = sql1 + QuoteSqlValue(current_visit_path);
            sql1 = sql1 + ResourceStrings2.GetResourceString(14351);
            sql1 = sql1 + QuoteSqlValue(actservicetype);
            sql1 = sql1 + ResourceStrings2.GetResourceString(3454);

            // Nothing in this method catches exceptions, so a failing query reaches the caller and
            // nothing is logged. Tables[0] assumes the query returned at least one table.
            DataSet ds = new SqliteHelper().QueryDataSet(sql1);

            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                int i = 0;
                // Only the first row is flattened, column by column: columns A and B holding 7 and
                // x append A, separator, 7, terminator, B, separator, x, terminator to the prefix.
                // With no rows the prefix stands alone.
                while (i < ds.Tables[0].Columns.Count)
                {
                    sql = sql + ds.Tables[0].Columns[i].ColumnName
                        + ResourceStrings2.GetResourceString(7092)
                        + dr[i].ToString()
                        + ResourceStrings2.GetResourceString(14301);

                    i++;
                }
            }

            // These substitutions are the same ones WriteLogEntry applies again to the combined
            // text, so the flattened column values get rewritten there too.
            Parameters = ResourceStrings2.GetResourceString(14356)
                + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14361))
                + Parameters.Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(14301))
                    .Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(7092))
                    .Replace(ResourceStrings2.GetResourceString(3454), "");

            WriteLogEntry(OperatorType, sql + Parameters, Permittedexecution);
        }

        /// <summary>
        /// 查询记录并写入业务日志
        /// </summary>
        /// <param name="OperatorType"></param>
        /// <param name="actservicetype"></param>
        /// <param name="current_visit_path"></param>
        /// <param name="operator_id"></param>
        /// <param name="Parameters"></param>
        /// <param name="Permittedexecution"></param>
        public void ExecuteAndLogSummary(String OperatorType, String actservicetype, String current_visit_path, String operator_id, String Parameters, bool Permittedexecution)
        {
            //查询记录
            String sql = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14315));
            // Runs the same flow as ExecuteAndLogRecords except for the last value. operator_id
            // and current_visit_path are still quoted and spliced, and the query text ends at the
            // placeholder with no closing fragment.
            String sql1 = ResourceStrings2.GetResourceString(14322);
            sql1 = sql1 + QuoteSqlValue(operator_id);
            sql1 = sql1 + ResourceStrings2.GetResourceString(1540);
            sql1 = sql1 + QuoteSqlValue(current_visit_path);
            sql1 = sql1 + ResourceStrings2.GetResourceString(7089);
            // The value stands unquoted in the query, so it goes in as a parameter.
            sql1 = sql1 + "@actservicetype";

            // The dictionary key must match the placeholder text exactly for SqliteHelper to bind
            // actservicetype.
            DataSet ds = new SqliteHelper().QueryDataSet(sql1, new System.Collections.Generic.Dictionary<string, object> { { "@actservicetype", actservicetype } });

            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                int i = 0;
                while (i < ds.Tables[0].Columns.Count)
                {
                    sql = sql + ds.Tables[0].Columns[i].ColumnName
                        + ResourceStrings2.GetResourceString(7092)
                        + dr[i].ToString()
                        + ResourceStrings2.GetResourceString(14301);

                    i++;
                }
            }

            // Built exactly as in ExecuteAndLogRecords, so both methods write log lines in one
            // format.
            Parameters = ResourceStrings2.GetResourceString(14356)
                + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14361))
                + Parameters.Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(14301))
                    .Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(7092))
                    .Replace(ResourceStrings2.GetResourceString(3454), "");

            WriteLogEntry(OperatorType, sql + Parameters, Permittedexecution);
        }

        /// <summary>
        /// 转义SQL文本值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static String QuoteSqlValue(String value)
        {
            // A null value stays null, and string concatenation treats null as empty, so that slot
            // in the query is left blank rather than throwing.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
