// Stand-in for the Excel interop assembly: Excel is a host program and is not rebuilt here.
// Only the members ActivationChecker.SaveWorkbookAs and KillExcelProcess call. There is no Excel
// behind it, so opening a workbook fails and the caller takes its own fallback.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlShared
    }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>No Excel window exists, so the handle is zero.</summary>
        public int Hwnd
        {
            get { return 0; }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>Opening a workbook needs Excel itself, which is not present.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            throw new InvalidOperationException("Excel is not available to open " + Filename + ".");
        }
    }

    public class Workbook
    {
        private readonly Sheets worksheets = new Sheets();

        public Sheets Worksheets
        {
            get { return worksheets; }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            throw new InvalidOperationException("Excel is not available to save " + Filename + ".");
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    /// <summary>The sheets of a workbook, numbered from 1.</summary>
    public class Sheets
    {
        private readonly List<Worksheet> items = new List<Worksheet>();

        public object this[object Index]
        {
            get { return items[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }
    }
}
