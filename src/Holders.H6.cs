namespace App
{
    internal sealed class BrowserWriter
    {
        internal static void Navigate(System.Windows.Forms.WebBrowser browser, string url)
        {
            browser.Navigate(url);
        }
    }

    internal sealed class ColumnAttributes
    {
        internal static void SetName(System.Data.DataColumn column, string name)
        {
            column.ColumnName = name;
        }
    }

    internal sealed class ColumnNameProperty
    {
        internal static void SetHeader(System.Windows.Forms.DataGridViewColumn column, string text)
        {
            column.HeaderText = text;
        }
    }

    internal sealed class DecimalParser
    {
        internal static decimal Parse(string text)
        {
            return decimal.Parse(text);
        }
    }

    internal sealed class FieldMap
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.LightCyan;
        }

        internal static System.Drawing.Color GetBackColor() => Get();
    }

    internal sealed class InstanceHolder025
    {
        internal static void SetCell(System.Data.DataRow row, string columnName, object value)
        {
            row[columnName] = value;
        }
    }

    internal sealed class InstanceHolder0823
    {
        internal static System.Data.DataView GetDefaultView(System.Data.DataTable table)
        {
            return table.DefaultView;
        }
    }

    internal sealed class InstanceHolder126
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.Red;
        }

        internal static System.Drawing.Color c8e9ab8ec67db7cfad1ebfc2b6ef85091() => Get();
    }

    internal sealed class LabelForeColor
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.Blue;
        }
    }

    internal sealed class SelfHolder052
    {
        internal static System.Data.DataColumn CreateColumn()
        {
            return new System.Data.DataColumn();
        }
    }

    internal sealed class SelfHolder054
    {
        internal static void SetDataSource(System.Windows.Forms.DataGridView grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }
    }

    internal sealed class SelfHolder090
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.LightYellow;
        }
    }

    internal sealed class SlotHolder097
    {
        internal static void SetOption(System.Windows.Forms.DataGridView grid, bool value)
        {
            grid.AutoGenerateColumns = value;
        }
    }

    internal sealed class TokenIssuer
    {
        internal static void Add(System.Data.DataColumnCollection columns, System.Data.DataColumn column)
        {
            columns.Add(column);
        }
    }

    internal sealed class cf87fbf066b2d0e22008023d0d4573324
    {
        internal static System.Drawing.Color c8e9ab8ec67db7cfad1ebfc2b6ef85091()
        {
            return System.Drawing.Color.Blue;
        }
    }
}
