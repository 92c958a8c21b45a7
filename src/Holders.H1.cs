using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;

namespace App
{
    internal sealed class AnchorSet
    {
        internal static object Call(Microsoft.Office.Interop.Excel.Sheets sheets, int index)
        {
            return sheets[index];
        }
    }

    internal sealed class BoldWeightValue
    {
        internal static FontWeight InvokeStatic()
        {
            return FontWeights.Bold;
        }

        internal static FontWeight Call() => InvokeStatic();
    }

    internal sealed class CatalogIndex
    {
        internal static DataRow Invoke(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        internal static DataRow CallInstance(DataRowCollection rows, int index) => Invoke(rows, index);

        internal static DataRow RowAt(DataRowCollection rows, int index) => Invoke(rows, index);
    }

    internal sealed class ClassConstructor
    {
        internal static System.Drawing.Color NewColor()
        {
            return System.Drawing.SystemColors.ControlDark;
        }

        internal static System.Windows.Forms.Cursor NewCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }

        internal static System.Drawing.Font NewFont()
        {
            return new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size);
        }
    }

    internal sealed class ColorConverter
    {
        internal static object InvokeStatic(string value)
        {
            return System.Windows.Media.ColorConverter.ConvertFromString(value);
        }

        internal static object Call(string value) => InvokeStatic(value);

        internal static object ConvertFromString(string value) => InvokeStatic(value);
    }

    internal sealed class ColorDialogColorSetter
    {
        internal static void Invoke(System.Windows.Forms.ColorDialog dialog, System.Drawing.Color color)
        {
            dialog.Color = color;
        }
    }

    internal sealed class ColorProvider
    {
        internal static System.ComponentModel.TypeConverter InvokeStatic()
        {
            return new System.Windows.Media.BrushConverter();
        }
    }

    internal sealed class ColumnCollectionAccessor
    {
        internal static System.Windows.Forms.DataGridViewColumnCollection Call(System.Windows.Forms.DataGridView grid)
        {
            return grid.Columns;
        }

        internal static System.Windows.Forms.DataGridViewColumnCollection GetColumns(System.Windows.Forms.DataGridView grid) => Call(grid);
    }

    internal sealed class Converter
    {
        internal static string Invoke(string value)
        {
            return value.ToUpper();
        }

        internal static string CallInstance(string value) => Invoke(value);

        internal static string Convert(string value) => Invoke(value);

        internal static string Normalize(string value) => Invoke(value);
    }

    internal sealed class CurrentHolder16
    {
        internal static System.Windows.Media.FontFamily InvokeStatic(string familyName)
        {
            return new System.Windows.Media.FontFamily(familyName);
        }

        internal static System.Windows.Media.FontFamily Call(string familyName) => InvokeStatic(familyName);
    }

    internal sealed class DefaultColorProvider
    {
        internal static System.Windows.Media.Color InvokeStatic()
        {
            return System.Windows.Media.Colors.Black;
        }

        internal static System.Windows.Media.Color Call() => InvokeStatic();
    }

    internal sealed class DialogFileNameReader
    {
        internal static string Call(System.Windows.Forms.FileDialog dialog)
        {
            return dialog.FileName;
        }
    }

    internal sealed class DirectoryInfoFactory
    {
        internal static DirectoryInfo InvokeStatic(string path)
        {
            return new DirectoryInfo(path);
        }
    }

    internal sealed class EncodingProvider
    {
        internal static Encoding Invoke()
        {
            return Encoding.Default;
        }
    }

    internal sealed class FileStreamOpener
    {
        internal static FileStream Invoke(string path, FileMode mode, FileAccess access)
        {
            return new FileStream(path, mode, access);
        }
    }

    internal sealed class FontDialogColorSetter
    {
        internal static void Invoke(System.Windows.Forms.FontDialog dialog, System.Drawing.Color color)
        {
            dialog.Color = color;
        }
    }

    internal sealed class FontDialogFontSetter
    {
        internal static void Invoke(System.Windows.Forms.FontDialog dialog, System.Drawing.Font font)
        {
            dialog.Font = font;
        }
    }

    internal sealed class FontDialogSelectedFont
    {
        internal static System.Drawing.Font Invoke(System.Windows.Forms.FontDialog dialog)
        {
            return dialog.Font;
        }
    }

    internal sealed class FontFamilyGetter
    {
        internal static System.Drawing.FontFamily Invoke(System.Drawing.Font font)
        {
            return font.FontFamily;
        }
    }

    internal sealed class FontItalicReader
    {
        internal static bool Invoke(System.Drawing.Font font)
        {
            return font.Italic;
        }
    }

    internal sealed class InstanceHolder001
    {
        internal static void Call(System.Windows.Forms.FileDialog dialog, string fileName)
        {
            dialog.FileName = fileName;
        }
    }

    internal sealed class InstanceHolder003
    {
        internal static string Invoke(System.Drawing.FontFamily family)
        {
            return family.Name;
        }

        internal static string CallInstance(System.Drawing.FontFamily family) => Invoke(family);
    }

    internal sealed class InstanceHolder0102
    {
        internal static System.Drawing.Color Invoke(System.Windows.Forms.FontDialog dialog)
        {
            return dialog.Color;
        }
    }

    internal sealed class InstanceHolder015
    {
        internal static void Invoke(string sourceFileName, string destFileName)
        {
            File.Copy(sourceFileName, destFileName);
        }
    }

    internal sealed class InstanceHolder018
    {
        internal static int Invoke(string value)
        {
            return value.Length;
        }

        internal static int Call(string value) => Invoke(value);

        internal static int CallInstance(string value) => Invoke(value);
    }

    internal sealed class InstanceHolder0253
    {
        internal static System.Drawing.Font InvokeStatic(string familyName, float emSize, System.Drawing.FontStyle style)
        {
            return new System.Drawing.Font(familyName, emSize, style);
        }
    }

    internal sealed class InstanceHolder027
    {
        internal static void Call(Microsoft.Office.Interop.Excel.Worksheet worksheet, string name)
        {
            worksheet.Name = name;
        }
    }

    internal sealed class InstanceHolder0282
    {
        internal static void Invoke(FileInfo file)
        {
            file.Delete();
        }
    }

    internal sealed class InstanceHolder0324
    {
        internal static void Call(Microsoft.Office.Interop.Excel.Application application)
        {
            application.Quit();
        }
    }

    internal sealed class InstanceHolder0333
    {
        internal static void Call(Microsoft.Office.Interop.Excel.Workbook workbook, string fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            workbook.SaveAs(fileName, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }
    }

    internal sealed class InstanceHolder035
    {
        internal static void Invoke(System.Windows.Media.ImageBrush brush, System.Windows.Media.ImageSource source)
        {
            brush.ImageSource = source;
        }
    }

    internal sealed class InstanceHolder0384
    {
        internal static string Call(Exception exception)
        {
            return exception.Message;
        }
    }

    internal sealed class InstanceHolder0393
    {
        internal static System.Windows.Forms.DataGridViewRowCollection Call(System.Windows.Forms.DataGridView grid)
        {
            return grid.Rows;
        }
    }

    internal sealed class InstanceHolder0433
    {
        internal static System.Windows.Media.SolidColorBrush InvokeStatic(System.Windows.Media.Color color)
        {
            return new System.Windows.Media.SolidColorBrush(color);
        }

        internal static System.Windows.Media.SolidColorBrush Call(System.Windows.Media.Color color) => InvokeStatic(color);
    }

    internal sealed class InstanceHolder055
    {
        internal static int Call(System.Windows.Forms.DataGridViewColumnCollection columns)
        {
            return columns.Count;
        }
    }

    internal sealed class InstanceHolder0562
    {
        internal static byte c8e9ab8ec67db7cfad1ebfc2b6ef85091(ref System.Drawing.Color color)
        {
            return color.B;
        }
    }

    internal sealed class InstanceHolder0592
    {
        internal static void Invoke(System.Windows.Media.TileBrush brush, System.Windows.Media.Stretch stretch)
        {
            brush.Stretch = stretch;
        }
    }

    internal sealed class InstanceHolder0784
    {
        internal static object Call(System.Windows.Forms.DataGridViewCell cell)
        {
            return cell.Value;
        }
    }

    internal sealed class InstanceHolder0813
    {
        internal static void Invoke(System.Windows.Forms.FontDialog dialog, bool value)
        {
            dialog.ShowEffects = value;
        }
    }

    internal sealed class InstanceHolder0842
    {
        internal static bool InvokeStatic(Type left, Type right)
        {
            return left == right;
        }
    }

    internal sealed class InstanceHolder098
    {
        internal static Type InvokeStatic(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static Type Invoke(RuntimeTypeHandle handle) => InvokeStatic(handle);
    }

    internal sealed class InstanceHolder1122
    {
        internal static int Invoke(Random random, int minValue, int maxValue)
        {
            return random.Next(minValue, maxValue);
        }

        internal static int Next(Random random, int minValue, int maxValue) => Invoke(random, minValue, maxValue);
    }

    internal sealed class InstanceHolder1182
    {
        internal static Random InvokeStatic()
        {
            return new Random();
        }

        internal static Random Run() => InvokeStatic();
    }

    internal sealed class InstanceHolder1272
    {
        internal static string Invoke(string value, int startIndex, int length)
        {
            return value.Substring(startIndex, length);
        }

        internal static string CallInstance(string value, int startIndex, int length) => Invoke(value, startIndex, length);
    }

    internal sealed class InstanceHolder1312
    {
        internal static Process Invoke(int processId)
        {
            return Process.GetProcessById(processId);
        }
    }

    internal sealed class InstanceHolder1384
    {
        internal static System.Drawing.Color Invoke(System.Windows.Forms.ColorDialog dialog)
        {
            return dialog.Color;
        }
    }

    internal sealed class InstanceHolder1405
    {
        internal static void Call(Process process)
        {
            process.Kill();
        }
    }

    internal sealed class InstanceHolder1412
    {
        internal static Type Invoke(object value)
        {
            return value.GetType();
        }
    }

    internal sealed class InstanceHolder41
    {
        internal static System.Windows.Forms.DataGridViewCellCollection Call(System.Windows.Forms.DataGridViewRow row)
        {
            return row.Cells;
        }
    }

    internal sealed class InstanceHolder54
    {
        internal static int Call(System.Windows.Forms.DataGridViewRowCollection rows)
        {
            return rows.Count;
        }
    }

    internal sealed class InstanceHolder94
    {
        internal static DataRowCollection Invoke(DataTable table)
        {
            return table.Rows;
        }

        internal static DataRowCollection CallInstance(DataTable table) => Invoke(table);

        internal static DataRowCollection GetRows(DataTable table) => Invoke(table);

        internal static DataRowCollection RowsOf(DataTable table) => Invoke(table);
    }

    internal sealed class ItalicStyleValue
    {
        internal static FontStyle InvokeStatic()
        {
            return FontStyles.Italic;
        }
    }

    internal sealed class MatrixPool
    {
        internal static Microsoft.Office.Interop.Excel.Workbooks Call(Microsoft.Office.Interop.Excel.Application application)
        {
            return application.Workbooks;
        }
    }

    internal sealed class PriceBook
    {
        internal static System.Windows.Forms.DataGridViewCell Call(System.Windows.Forms.DataGridViewCellCollection cells, int index)
        {
            return cells[index];
        }
    }

    internal sealed class ProxyHandler
    {
        internal static System.Windows.Forms.DialogResult Invoke(System.Windows.Forms.CommonDialog dialog)
        {
            return dialog.ShowDialog();
        }

        internal static System.Windows.Forms.DialogResult Call(System.Windows.Forms.CommonDialog dialog) => Invoke(dialog);
    }

    internal sealed class QuotaLedger
    {
        internal static void Invoke(string path)
        {
            File.Delete(path);
        }
    }

    internal sealed class SaveDialogFactory
    {
        internal static System.Windows.Forms.SaveFileDialog Invoke()
        {
            return new System.Windows.Forms.SaveFileDialog();
        }
    }

    internal sealed class SelfHolder002
    {
        internal static bool Invoke(string path)
        {
            return File.Exists(path);
        }

        internal static bool CallStatic(string path) => Invoke(path);
    }

    internal sealed class SelfHolder016
    {
        internal static StreamWriter Invoke(Stream stream, Encoding encoding)
        {
            return new StreamWriter(stream, encoding);
        }
    }

    internal sealed class SelfHolder037
    {
        internal static void Call(StreamWriter writer)
        {
            writer.Close();
        }
    }

    internal sealed class SelfHolder053
    {
        internal static string InvokeStatic(ref float value)
        {
            return value.ToString();
        }
    }

    internal sealed class SelfHolder066
    {
        internal static string c8e9ab8ec67db7cfad1ebfc2b6ef85091(string format, string arg0, string arg1, string arg2)
        {
            return string.Format(format, arg0, arg1, arg2);
        }
    }

    internal sealed class SelfHolder089
    {
        internal static System.Windows.Forms.DataGridViewRow Call(System.Windows.Forms.DataGridViewRowCollection rows, int index)
        {
            return rows[index];
        }
    }

    internal sealed class SelfHolder100
    {
        internal static System.Windows.Media.ImageBrush InvokeStatic()
        {
            return new System.Windows.Media.ImageBrush();
        }
    }

    internal sealed class SelfHolder126
    {
        internal static float InvokeStatic(string value)
        {
            return Convert.ToSingle(value);
        }
    }

    internal sealed class SelfHolder129
    {
        internal static byte c8e9ab8ec67db7cfad1ebfc2b6ef85091(ref System.Drawing.Color color)
        {
            return color.G;
        }
    }

    internal sealed class SlotHolder006
    {
        internal static string InvokeStatic(System.Drawing.Color color)
        {
            return System.Drawing.ColorTranslator.ToHtml(color);
        }
    }

    internal sealed class SlotHolder007
    {
        internal static void Call(FileStream stream)
        {
            stream.Close();
        }
    }

    internal sealed class SlotHolder023
    {
        internal static DataTable Invoke(DataTableCollection tables, int index)
        {
            return tables[index];
        }

        internal static DataTable CallInstance(DataTableCollection tables, int index) => Invoke(tables, index);

        internal static DataTable GetTable(DataTableCollection tables, int index) => Invoke(tables, index);

        internal static DataTable TableAt(DataTableCollection tables, int index) => Invoke(tables, index);
    }

    internal sealed class SlotHolder037
    {
        internal static object Invoke(DataRow row, int columnIndex)
        {
            return row[columnIndex];
        }

        internal static object ItemAt(DataRow row, int columnIndex) => Invoke(row, columnIndex);
    }

    internal sealed class SlotHolder048
    {
        internal static void Call(Microsoft.Office.Interop.Excel.Workbook workbook, bool saveChanges, object fileName, object routeWorkbook)
        {
            workbook.Close(saveChanges, fileName, routeWorkbook);
        }
    }

    internal sealed class SlotHolder054
    {
        internal static void Invoke(DependencyObject target, DependencyProperty property, object value)
        {
            target.SetValue(property, value);
        }
    }

    internal sealed class SlotHolder063
    {
        internal static byte c8e9ab8ec67db7cfad1ebfc2b6ef85091(ref System.Drawing.Color color)
        {
            return color.R;
        }
    }

    internal sealed class SlotHolder083
    {
        internal static bool Invoke(System.Drawing.Font font)
        {
            return font.Bold;
        }
    }

    internal sealed class SlotHolder085
    {
        internal static void Invoke(int generation)
        {
            GC.Collect(generation);
        }
    }

    internal sealed class SlotHolder119
    {
        internal static System.Windows.Forms.DataGridViewColumn Call(System.Windows.Forms.DataGridViewColumnCollection columns, int index)
        {
            return columns[index];
        }

        internal static System.Windows.Forms.DataGridViewColumn ItemAt(System.Windows.Forms.DataGridViewColumnCollection columns, int index) => Call(columns, index);
    }

    internal sealed class SlotHolder128
    {
        internal static System.Drawing.Color InvokeStatic(string htmlColor)
        {
            return System.Drawing.ColorTranslator.FromHtml(htmlColor);
        }
    }

    internal sealed class SlotHolder132
    {
        internal static FileInfo[] Invoke(DirectoryInfo directory)
        {
            return directory.GetFiles();
        }
    }

    internal sealed class SlotHolder138
    {
        internal static Microsoft.Office.Interop.Excel.Workbook Call(Microsoft.Office.Interop.Excel.Workbooks workbooks, string fileName, object updateLinks, object readOnly, object format, object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            return workbooks.Open(fileName, updateLinks, readOnly, format, password, writeResPassword, ignoreReadOnlyRecommended, origin, delimiter, editable, notify, converter, addToMru, local, corruptLoad);
        }
    }

    internal sealed class StringFormatter
    {
        internal static string Invoke(object arg0, object arg1, object arg2)
        {
            return string.Concat(arg0, arg1, arg2);
        }
    }

    internal sealed class StringFormatter2
    {
        internal static string Invoke(string str0, string str1)
        {
            return string.Concat(str0, str1);
        }

        internal static string Call(string str0, string str1) => Invoke(str0, str1);

        internal static string CallStatic(string str0, string str1) => Invoke(str0, str1);

        internal static string Concat(string str0, string str1) => Invoke(str0, str1);

        internal static string InvokeStatic(string str0, string str1) => Invoke(str0, str1);
    }

    internal sealed class TemplateBank
    {
        internal static void Call(StreamWriter writer, string value)
        {
            writer.WriteLine(value);
        }
    }

    internal sealed class ValueConverter
    {
        internal static string Invoke(object value)
        {
            return value.ToString();
        }

        internal static string Apply(object value) => Invoke(value);

        internal static string AsString(object value) => Invoke(value);

        internal static string Call(object value) => Invoke(value);

        internal static string CallInstance(object value) => Invoke(value);

        internal static string ToText(object value) => Invoke(value);
    }

    internal sealed class ValueConverter2
    {
        internal static object InvokeStatic(System.ComponentModel.TypeConverter converter, string text)
        {
            return converter.ConvertFromString(text);
        }
    }

    internal sealed class WindowHandleReader
    {
        internal static int Call(Microsoft.Office.Interop.Excel.Application application)
        {
            return application.Hwnd;
        }
    }

    internal sealed class WorksheetsAccessor
    {
        internal static Microsoft.Office.Interop.Excel.Sheets Call(Microsoft.Office.Interop.Excel.Workbook workbook)
        {
            return workbook.Worksheets;
        }
    }
}
