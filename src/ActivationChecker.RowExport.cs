/*
 * Builds log entries from the first database row that matches a key, and separately slices one
 * image into a grid of brushes. Both export methods start from header text read from a resource,
 * append each column of the first row as a name-separator-value pair, then append a reformatted
 * detail string and pass the result to WriteLogEntry with the caller's append flag. They differ
 * only in how the key value reaches the query.
 */
using System;
namespace App
{
    internal partial class ActivationChecker
    {
        public void ExportRowsDetailed(string logName, string keyValue, string keyColumn, string tableName, string detail, bool append)
        {
            // The column pairs are appended to this header, so the entry still starts with it when
            // no row matches.
            string entry = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14315));
            string query;
            System.Data.DataSet dataSet;
            System.Data.DataRow firstRow;
            int columnIndex;
            // The table name, column name and key value each pass through QuoteSqlValue before
            // they are joined with the resource-string fragments into one query text.
            query = string.Concat(ResourceStrings2.GetResourceString(14322), QuoteSqlValue(tableName), ResourceStrings2.GetResourceString(1540), QuoteSqlValue(keyColumn), ResourceStrings2.GetResourceString(14351), QuoteSqlValue(keyValue), ResourceStrings2.GetResourceString(3454));
            dataSet = new SqliteHelper().QueryDataSet(query);
            // Only the first row of the first table is read, and any further matching rows are
            // ignored. With zero rows the entry stays as the bare header.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                firstRow = dataSet.Tables[0].Rows[0];
                columnIndex = 0;
                // Pairs follow the result set's column order, and Convert.ToString turns a DBNull
                // cell into an empty string.
                while ((columnIndex < dataSet.Tables[0].Columns.Count))
                {
                    string previous = entry;
                    entry = string.Concat(previous, dataSet.Tables[0].Columns[columnIndex].ColumnName, ResourceStrings2.GetResourceString(7092), Convert.ToString(firstRow[columnIndex]), ResourceStrings2.GetResourceString(14301));
                    columnIndex++;
                }
            }
            // The detail is prefixed with a marker and resource text, and its separators are
            // rewritten by chained replacements. The last replacement deletes its target, and the
            // parameter's own value is overwritten.
            detail = string.Concat(ResourceStrings2.GetResourceString(14356), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14361)), detail.Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(14301)).Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(7092)).Replace(ResourceStrings2.GetResourceString(3454), ""));
            WriteLogEntry(logName, string.Concat(entry, detail), append);
        }
        public void ExportRows(string logName, string keyValue, string keyColumn, string tableName, string detail, bool append)
        {
            string entry = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14315));
            string query;
            System.Data.DataSet dataSet;
            System.Data.DataRow firstRow;
            int columnIndex;
            // The key value is not put into the text here: the query ends with the @keyValue
            // placeholder, which the next line binds. Only the table and column names are quoted.
            query = string.Concat(ResourceStrings2.GetResourceString(14322), QuoteSqlValue(tableName), ResourceStrings2.GetResourceString(1540), QuoteSqlValue(keyColumn), ResourceStrings2.GetResourceString(7089), "@keyValue");
            dataSet = new SqliteHelper().QueryDataSet(query, new System.Collections.Generic.Dictionary<string, object> { { "@keyValue", keyValue } });
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                firstRow = dataSet.Tables[0].Rows[0];
                columnIndex = 0;
                while ((columnIndex < dataSet.Tables[0].Columns.Count))
                {
                    string previous = entry;
                    entry = string.Concat(previous, dataSet.Tables[0].Columns[columnIndex].ColumnName, ResourceStrings2.GetResourceString(7092), Convert.ToString(firstRow[columnIndex]), ResourceStrings2.GetResourceString(14301));
                    columnIndex++;
                }
            }
            detail = string.Concat(ResourceStrings2.GetResourceString(14356), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(14361)), detail.Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(14301)).Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(7092)).Replace(ResourceStrings2.GetResourceString(3454), ""));
            WriteLogEntry(logName, string.Concat(entry, detail), append);
        }
        /// <summary>
        /// Splits an image into tileCount equal cells across rowCount rows and returns one
        /// ImageBrush per cell in row-major order. If loading or slicing throws, it logs the
        /// exception and returns null.
        /// </summary>
        public System.Collections.Generic.List<System.Windows.Media.Brush> CreateTileBrushes(string imagePath, double tileCount, double rowCount)
        {
            try
            {
                System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
                // BitmapImage settings take effect only between BeginInit and EndInit. Freeze then
                // makes the bitmap read-only so every brush can share it.
                image.BeginInit();
                image.UriSource = new Uri(imagePath);
                image.EndInit();
                image.Freeze();
                // For example, tileCount 6 with rowCount 2 gives columnCount 3, so each cell is
                // 1/3 wide and 1/2 high.
                double columnCount = tileCount / rowCount;
                System.Collections.Generic.List<System.Windows.Media.Brush> brushes = new System.Collections.Generic.List<System.Windows.Media.Brush>();
                double nextTop = 1d / rowCount;
                double row = 1d;
                for (int index = 1; index <= tileCount; index++)
                {
                    System.Windows.Media.ImageBrush brush = new System.Windows.Media.ImageBrush(image);
                    double left = 0d;
                    double top = 0d;
                    double position = Convert.ToDouble(index.ToString());
                    // In the first row, index 1 stays at (0,0), index 2 gets left 1/3 and index 3
                    // gets left 2/3, all with top 0.
                    if (position <= columnCount)
                    {
                        if (position != 1d)
                        {
                            left = 1d / columnCount * (position - 1d);
                            top = 0d;
                        }
                    }
                    else
                    {
                        // A remainder of 1 starts a new row: index 4 gives 4%3=1, so row becomes
                        // 2, left is 0, top is 0.5 and nextTop becomes 1. A remainder of 0 stands
                        // for the last column.
                        double column = position % columnCount;
                        if (column == 0d)
                        {
                            column = columnCount;
                        }
                        if (column <= 1d)
                        {
                            row++;
                            left = 0d;
                            top = nextTop;
                            nextTop = top + 1d / rowCount;
                        }
                        else
                        {
                            // Index 5 gives 5%3−1=1, so left is 1/3. Index 6 turns 0 into 3, minus
                            // 1 gives 2, so left is 2/3. Both get top (row−1)/rowCount = 0.5.
                            double offset = position % columnCount;
                            if (offset == 0d)
                            {
                                offset = columnCount;
                            }
                            offset--;
                            left = 1d / columnCount * offset;
                            double rowOffset = row - 1d;
                            if (rowOffset < 1d)
                            {
                                rowOffset = 1d;
                            }
                            top = 1d / rowCount * rowOffset;
                        }
                    }
                    // Viewbox selects the cell as fractions of the image, and the 0–1 viewport
                    // stretches that cell over the whole painted area.
                    brush.Viewbox = new System.Windows.Rect(left, top, 1d / columnCount, 1d / rowCount);
                    brush.ViewboxUnits = System.Windows.Media.BrushMappingMode.RelativeToBoundingBox;
                    brush.Viewport = new System.Windows.Rect(0d, 0d, 1d, 1d);
                    brushes.Add(brush);
                }
                return brushes;
            }
            catch (System.Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        private delegate void CompletedCallback();
    }
}
