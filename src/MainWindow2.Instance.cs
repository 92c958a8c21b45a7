/*
 * Brings an already running copy of the application to the front, and fills this window's data
 * tables from a query. ActivateExistingInstance tries the process returned by
 * RunningInstanceFinder first. Only if none is found does it fall back to processes looked up by a
 * resource-string name, and it activates the first of those. LoadPageData rebuilds sourceTable row
 * by row from the first table of a query result, copies it into targetTable and recomputes a
 * difference column there. It then refreshes the view and sets panel visibility, logging any
 * exception instead of rethrowing it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        private static void ActivateExistingInstance()
        {
            // flag records whether RunningInstanceFinder returned a process. When it is true, the
            // name-based fallback below is skipped, so only one of the two branches tries to show
            // a window.
            bool flag = false;
            Process process = RunningInstanceFinder.GetRunningInstance();
            if (process != null)
            {
                flag = true;
            }
            if (flag)
            {
                try
                {
                    // The window is shown with command 1 before SetForegroundWindow is called on
                    // the same handle. Any exception from either call is logged through
                    // ActivationChecker and not rethrown.
                    MainWindow2.ShowWindow(MainWindowHandleReader.GetMainWindowHandle(process), 1);
                    bool activated = MainWindow2.SetForegroundWindow(MainWindowHandleReader.GetMainWindowHandle(process));
                }
                catch (Exception ex)
                {
                    new ActivationChecker
                        ().LogException(ex);
                }
            }
            // This lookup runs even when a running instance was already found, but its result is
            // used only when flag is false.
            Process[] processesByName = ProcessesByNameFinder.GetProcessesByName
                (ResourceStrings2.GetResourceString(7043));
            if (!flag && processesByName.Length > 0)
            {
                try
                {
                    // The break after the first iteration means only the first process in the
                    // returned array is activated. An empty array skips the loop entirely.
                    foreach (Process process2 in processesByName)
                    {
                        int shown = MainWindow2.ShowWindow(MainWindowHandleReader.GetMainWindowHandle(process2), 1);
                        bool activated = MainWindow2.SetForegroundWindow(MainWindowHandleReader.GetMainWindowHandle(process2));
                        break;
                    }
                }
                catch (Exception ex2)
                {
                    new ActivationChecker().LogException(ex2);
                }
            }
        }

        private void FocusMainWindow()
        {
            // Gets this window's native handle through an interop helper and asks the OS to make
            // it the foreground window.
            nint handle = WindowHandleGetter.GetHandle
                    (WindowInteropHelperFactory.CreateInteropHelper(this));
            bool activated = MainWindow2.SetForegroundWindow(handle);
        }

        private void LoadPageData()
        {
            try
            {
                this.LoadDataSets();
                string text = "";
                // Clearing sourceTable first means that calling this method again rebuilds the
                // rows instead of appending duplicates.
                DataTableClearer.Clear(this.sourceTable);
                text = ResourceStrings2.GetResourceString(24705);
                DataSet data = this.dataLoader.QueryDataSet(text);
                // Only table index 0 of the query result is read. If that table has no rows,
                // sourceTable stays empty and targetTable becomes an empty copy.
                foreach (object obj in TableRowsReader.GetRows(TableByIndexReader.GetTable(DataSetTablesReader.GetTables(data), 0)))
                {
                    DataRow dataRow = (DataRow)obj;
                    DataRow dataRow2 = this.sourceTable.NewRow();
                    dataRow2[ResourceStrings2.GetResourceString(7395)] =
                        ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                              ResourceStrings2.GetResourceString(7432)));
                    dataRow2[ResourceStrings2.GetResourceString(7419)] =
                        ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                              ResourceStrings2.GetResourceString(7451)));
                    try
                    {
                        // The value is AppConfig.BasePath, then a resource-string segment, then
                        // the row's cell text, joined together. If building it throws, the column
                        // is set to an empty string so that one bad cell does not abort the whole
                        // load.
                        dataRow2[ResourceStrings2.GetResourceString(7384)] =
                            ThreeStringConcatenator.Combine
                                    (AppConfig.BasePath,
                                          ResourceStrings2.GetResourceString(1906),
                                          ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                                ResourceStrings2.GetResourceString(7384))));
                    }
                    catch
                    {
                        dataRow2[ResourceStrings2.GetResourceString(7384)] = "";
                    }
                    dataRow2[ResourceStrings2.GetResourceString(15735)] =
                        StringToIntConverter.ToNumber
                                (ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                      ResourceStrings2.GetResourceString(14520))));
                    // An empty cell text is replaced by a resource-string default before
                    // conversion, so StringToIntConverter never receives an empty string for this
                    // column.
                    dataRow2[ResourceStrings2.GetResourceString(23290)] =
                        StringToIntConverter.ToNumber(
                              StringEquality.AreEqual(
                                    ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                          ResourceStrings2.GetResourceString(25085))),
                                    "")
                                    ? ResourceStrings2.GetResourceString(8370)
                                    : ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                          ResourceStrings2.GetResourceString(25085))));
                    dataRow2[ResourceStrings2.GetResourceString(23322)] =
                        ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                              ResourceStrings2.GetResourceString(3691)));
                    // A first value for the difference column: the cell converted by
                    // ObjectToIntConverter minus the same defaulted number stored above. For
                    // example, 10 and 3 give 7. The loop over targetTable below overwrites this
                    // value.
                    dataRow2[ResourceStrings2.GetResourceString(23305)] =
                        ObjectToIntConverter.ToNumber
                                (RowValueReader.GetCell(dataRow,
                                      ResourceStrings2.GetResourceString(14520))) -
                              StringToIntConverter.ToNumber(
                                    StringEquality.AreEqual(
                                          ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                                ResourceStrings2.GetResourceString(25085))),
                                          "")
                                    ? ResourceStrings2.GetResourceString(8370)
                                    : ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                          ResourceStrings2.GetResourceString(25085))));
                    // The stored value is the output of errorLogger.DecryptText applied to the
                    // cell text, not the raw cell.
                    dataRow2[ResourceStrings2.GetResourceString(14576)] =
                        this.errorLogger.DecryptText
                                (ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                                      ResourceStrings2.GetResourceString(14576))));
                    dataRow2[ResourceStrings2.GetResourceString(12335)] =
                        ValueConverter.ToText(RowValueReader.GetCell(dataRow,
                              ResourceStrings2.GetResourceString(12335)));
                    DataRowAdder.AddRow(
                          TableRowsReader.GetRows(
                                this.sourceTable), dataRow2);
                }
                this.targetTable = DataTableFactory.CreateTable();
                // The freshly created table is replaced right away by the copy, so targetTable
                // ends up with the rows just built in sourceTable.
                this.targetTable =
                    TableCopier.CopyTable(this.sourceTable);
                for (int i = 0;
                     i <
                     RowCountReader.CountOf(
                           TableRowsReader.GetRows(this.targetTable));
                     i++)
                {
                    // Recomputes the difference from the two numeric columns already stored in the
                    // same target row. For example, 12 and 5 give 7. The row count is re-read on
                    // each pass, but the loop adds no rows, so it stays fixed.
                    DataRowAtIndexReader.RowAt(
                          TableRowsReader.GetRows(this.targetTable),
                          i)[ResourceStrings2.GetResourceString(23305)] =
                        ObjectToIntConverter.ToNumber
                                (RowValueReader.GetCell(
                                      DataRowAtIndexReader.RowAt(
                                            TableRowsReader.GetRows(
                                                  this.targetTable), i),
                                      ResourceStrings2.GetResourceString(15735))) -
                              ObjectToIntConverter.ToNumber(
                                    RowValueReader.GetCell(
                                          DataRowAtIndexReader.RowAt(
                                                TableRowsReader.GetRows(
                                                      this.targetTable), i),
                                          ResourceStrings2.GetResourceString(23290)));
                }
                this.refreshMembersOnNewer();
                this.UpdateView();
                // If ValidateStep returns false, the method stops after UpdateView. ApplyState,
                // the visibility changes, the error reset and the mouse wiring are then left
                // undone.
                if (!this.ValidateStep())
                {
                    return;
                }
                this.ApplyState();
                // initialized is cleared only after ApplyState has run on the validated path.
                this.initialized = false;
                // StatusText is visible exactly when isLoaded is true.
                if (!this.isLoaded)
                {
                    VisibilitySetter.SetVisibility(this.StatusText,
                        Visibility.Hidden);
                }
                else
                {
                    VisibilitySetter.SetVisibility(this.StatusText,
                        Visibility.Visible);
                }
                if (this.isExpanded)
                {
                    // The child host is stopped before it is hidden, and only while isExpanded is
                    // set.
                    this.ChildHost.Stop();
                    VisibilitySetter.SetVisibility(this.ChildHost, Visibility.Hidden);
                }
                // When SetModeReader.Check fails, the content, footer and error panels are hidden.
                // Otherwise their visibility is not touched here.
                if (!SetModeReader.Check(this))
                {
                    VisibilitySetter.SetVisibility(this.ContentPanel, Visibility.Hidden);
                    VisibilitySetter.SetVisibility(this.FooterPanel2, Visibility.Hidden);
                    VisibilitySetter.SetVisibility(this.ErrorPanel, Visibility.Hidden);
                }
                // Resetting the error logger and wiring the mouse handlers happen last, only after
                // the load has fully succeeded.
                this.errorLogger.Reset();
                this.WireMouseHandlers();
            }
            catch (Exception ex)
            {
                // Any exception outside the path-column try block is caught here and logged. This
                // includes conversion failures, which can leave sourceTable partly filled and
                // targetTable from an earlier run.
                this.errorLogger.LogException(ex);
            }
        }
    }
}
