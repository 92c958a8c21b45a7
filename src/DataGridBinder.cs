/*
 * Shows a DataTable in a WPF DataGrid by binding the grid's rows to the table's default view.
 */
using System.Data;
using System.IO.Compression;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows;
using System.Windows.Controls;

using LuckDrawMarket;

namespace App
{
    using System.Data;
    using System.CodeDom.Compiler;
    using System.Windows;

    internal class DataGridBinder
    {
        public static void BindTable(DataGrid grid, DataTable table)
        {
            // Binding the DataView lets the grid follow later row changes.
            grid.ItemsSource = table.DefaultView;
        }
    }
}
