/*
 * Keeps a set of salted hashes in the local database and checks them later. ProcessUpdate reads
 * values from several queries, salts and hashes them with ComputeMd5Hash, and writes three hashes
 * into one table through UpdateValueInTransaction. IsUpToDate works out the same three hashes
 * again and compares them with the stored row, then hands off to one of two checksum checks.
 * BeginUpdate runs a statement and ProcessUpdate(0) inside one transaction, then shows a message
 * from a background thread. Both methods must build each hash the same way, or stored and
 * recomputed values will never match.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace App
{
    internal partial class ActivationChecker
    {
        /// <summary>
        /// Writes nothing unless the first cell of the first query equals expectedCount.
        /// GetRowCount reads this same value.
        /// </summary>
        public void ProcessUpdate(int expectedCount)
        {
            string firstCode = GetFirstCode();
            string secondCode = GetSecondCode();
            GetThirdCode();
            PrepareCodes();
            string thirdCode = GetThirdCode();
            GetFirstCode();
            ResetCodes();
            SqliteHelper dc = new SqliteHelper();

            string sql = ResourceStrings2.GetResourceString(13262);
            DataSet ds = dc.QueryDataSet(sql);

            // Rows[0] throws IndexOutOfRangeException when the query returns no rows, so an empty
            // result raises an exception here instead of returning.
            if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) != expectedCount)
                return;

            // The count's text is joined with FirstSalt before hashing; a count of 5 hashes "5"
            // followed by the salt.
            string firstHash = ComputeMd5Hash(string.Concat(ds.Tables[0].Rows[0][0].ToString(), AppConfig.FirstSalt));

            sql = ResourceStrings2.GetResourceString(13321);
            ds = dc.QueryDataSet(sql);
            string secondHash = ComputeMd5Hash(string.Concat(ds.Tables[0].Rows[0][0].ToString(), AppConfig.SecondSalt));

            // ds is reused here, and the first cell of this result is what goes into combinedHash
            // below.
            sql = ResourceStrings2.GetResourceString(13418);
            ds = dc.QueryDataSet(sql);

            sql = ResourceStrings2.GetResourceString(13517);
            DataSet ds2 = dc.QueryDataSet(sql);

            sql = ResourceStrings2.GetResourceString(13594);
            DataSet ds3 = dc.QueryDataSet(sql);
            // These two values default to an empty string, so a missing row adds nothing to the
            // joined text, while ds and ds2 must each return a row.
            string thirdValue = "";
            if (ds3.Tables[0].Rows.Count > 0)
            {
                thirdValue = ds3.Tables[0].Rows[0][0].ToString();
            }

            sql = ResourceStrings2.GetResourceString(13705);
            DataSet ds4 = dc.QueryDataSet(sql);
            string fourthValue = "";
            if (ds4.Tables[0].Rows.Count > 0)
            {
                fourthValue = ds4.Tables[0].Rows[0][0].ToString();
            }

            // The join order (ds, ds2, third, fourth, salt) must match the one in IsUpToDate, or
            // the stored combinedHash will never compare equal.
            string combinedHash = ComputeMd5Hash(string.Concat(new string[] { 
                ds.Tables[0].Rows[0][0].ToString(), 
                ds2.Tables[0].Rows[0][0].ToString(),
                thirdValue, 
                fourthValue,
                AppConfig.ThirdSalt
            }));

            string tableName = ResourceStrings2.GetResourceString(3420);
            // Fixed fragments alternate with the three hashes and are joined into one string for
            // the update. Only firstHash is trimmed, and IsUpToDate trims every stored value
            // before comparing.
            string[] values = new string[]
			{
				ResourceStrings2.GetResourceString(13814),
				firstHash.Trim(),
				ResourceStrings2.GetResourceString(13847),
				secondHash,
				ResourceStrings2.GetResourceString(13884),
				combinedHash,
				ResourceStrings2.GetResourceString(3454),
			};
            dc.UpdateValueInTransaction(tableName, string.Concat(values), ResourceStrings2.GetResourceString(3457));

            ds.Dispose();
            ds2.Dispose();
            ds3.Dispose();
            ds4.Dispose();
        }
        /// <summary>
        /// A parameterless overload that does nothing.
        /// </summary>
        public void ProcessUpdate() { }

        /// <summary>
        /// When NeedsUpdate is true the database is skipped and VerifyChecksum decides. Otherwise
        /// all three hashes must equal the stored ones to reach VerifyChecksum; any mismatch falls
        /// back to VerifyLegacyChecksum.
        /// </summary>
        public bool IsUpToDate()
        {
            if (NeedsUpdate())
                return VerifyChecksum();

            SqliteHelper dc = new SqliteHelper();

            string sql = ResourceStrings2.GetResourceString(13262);
            DataSet ds = dc.QueryDataSet(sql);
            string firstHash = ComputeMd5Hash(string.Concat(ds.Tables[0].Rows[0][0].ToString(), AppConfig.FirstSalt));

            sql = ResourceStrings2.GetResourceString(13321);
            ds = dc.QueryDataSet(sql);
            string secondHash = ComputeMd5Hash(string.Concat(ds.Tables[0].Rows[0][0].ToString(), AppConfig.SecondSalt));

            sql = ResourceStrings2.GetResourceString(13418);
            ds = dc.QueryDataSet(sql);

            sql = ResourceStrings2.GetResourceString(13517);
            DataSet ds2 = dc.QueryDataSet(sql);

            sql = ResourceStrings2.GetResourceString(13594);
            DataSet ds3 = dc.QueryDataSet(sql);
            string thirdValue = "";
            if (ds3.Tables[0].Rows.Count > 0)
            {
                thirdValue = ds3.Tables[0].Rows[0][0].ToString();
            }

            sql = ResourceStrings2.GetResourceString(13705);
            DataSet ds4 = dc.QueryDataSet(sql);
            string fourthValue = "";
            if (ds4.Tables[0].Rows.Count > 0)
            {
                fourthValue = ds4.Tables[0].Rows[0][0].ToString();
            }

            string combinedHash = ComputeMd5Hash(string.Concat(new string[] { 
                ds.Tables[0].Rows[0][0].ToString(), 
                ds2.Tables[0].Rows[0][0].ToString(),
                thirdValue, 
                fourthValue,
                AppConfig.ThirdSalt
            }));

            sql = ResourceStrings2.GetResourceString(3364);
            DataSet dv = dc.QueryDataSet(sql);
            // Stored values are trimmed so that trailing whitespace does not break the string
            // equality below.
            string storedFirst = dv.Tables[0].Rows[0][ResourceStrings2.GetResourceString(13925)].ToString().Trim();
            string storedSecond = dv.Tables[0].Rows[0][ResourceStrings2.GetResourceString(13954)].ToString().Trim();
            string storedCombined = dv.Tables[0].Rows[0][ResourceStrings2.GetResourceString(13983)].ToString().Trim();

            ds.Dispose();
            dv.Dispose();
            ds2.Dispose();
            ds3.Dispose();
            ds4.Dispose();

            if (firstHash == storedFirst && secondHash == storedSecond)
            {
                if (combinedHash == storedCombined)
                    return VerifyChecksum();
            }
            return VerifyLegacyChecksum();
        }

        public void BeginUpdate()
        {
            if (NeedsUpdate())
                return;

            // Continues only when IsUpToDate's result equals VerifyLegacyChecksum's, whether both
            // are true or both are false.
            if (IsUpToDate() == VerifyLegacyChecksum())
            {
                SqliteHelper dc = new SqliteHelper();
                // The statement and ProcessUpdate(0) share the transaction on the static
                // connection, so the commit covers both. ProcessUpdate writes only if its first
                // query returns 0 once the statement has run.
                DbTransaction transaction = SqliteHelper.Connection.BeginTransaction();
                string sql = ResourceStrings2.GetResourceString(14016);
                dc.ExecuteInTransaction(sql);
                ProcessUpdate(0);
                transaction.Commit();
                // The message is shown on a separate thread after a one-second delay, so
                // BeginUpdate returns without waiting for it.
                Thread thread = new Thread(new ThreadStart(WaitAndNotify));
                thread.Start();
            }
        }

        private void WaitAndNotify()
        {
            Thread.Sleep(1000);
            MessageBox.Show(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14055)));
        }

        /// <summary>
        /// Throws if the query returns no rows, as in ProcessUpdate.
        /// </summary>
        public int GetRowCount()
        {
            string sql = ResourceStrings2.GetResourceString(13262);

            DataSet ds = new SqliteHelper().QueryDataSet(sql);

            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Returns the laid-out width and height of the text in the given font and size, using the
        /// current culture and left-to-right flow. The brush affects only colour, not size.
        /// </summary>
        public static System.Windows.Size MeasureText(string text, double fontSize, string fontFamily)
        {
            FormattedText d =
                new FormattedText(
                        text,
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(fontFamily.ToString()),
                        fontSize,
                        Brushes.Black);

            //方法一：使用FormattedText类  
            System.Windows.Size size = new System.Windows.Size(d.Width, d.Height);

            return size;
        }
    }
}
