using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Media;
using System.Windows;
using System;

namespace App
{
    internal sealed class ActualWidthReader
    {
        internal static double Invoke(FrameworkElement element)
        {
            return element.ActualWidth;
        }

        internal static double Apply(FrameworkElement element) => Invoke(element);
    }

    internal sealed class AnchorSet
    {
        internal static object Call(Microsoft.Office.Interop.Excel.Sheets sheets, int index)
        {
            return sheets[index];
        }
    }

    internal sealed class AssemblyProvider
    {
        internal static Assembly Call()
        {
            return typeof(ResourceStrings2).Assembly;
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

    internal sealed class CanvasLeftSetter
    {
        internal static void Call(UIElement element, double length)
        {
            Canvas.SetLeft(element, length);
        }

        internal static void Invoke(UIElement element, double length) => Call(element, length);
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

    internal sealed class ColumnOffsetSetter
    {
        internal static void Call(UIElement element, double length)
        {
            Canvas.SetTop(element, length);
        }
    }

    internal sealed class Config
    {
        internal static void ApplySkin(UserControl control, string title)
        {
            control.Tag = title;
        }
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

    internal sealed class CurrentHolder111
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.FadeTransition();
        }
    }

    internal sealed class CurrentHolder119
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }

    internal sealed class CurrentHolder125
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.TranslateTransition();
        }
    }

    internal sealed class CurrentHolder127
    {
        internal static Delegate Call(Type delegateType, object target, string handler)
        {
            return Delegate.CreateDelegate(delegateType, target, handler);
        }
    }

    internal sealed class CurrentHolder16
    {
        internal static System.Windows.Media.FontFamily InvokeStatic(string familyName)
        {
            return new System.Windows.Media.FontFamily(familyName);
        }

        internal static System.Windows.Media.FontFamily Call(string familyName) => InvokeStatic(familyName);
    }

    internal sealed class CurrentHolder45
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.TranslateTransition();
        }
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

    internal sealed class DualHolder15
    {
        internal static void Invoke(UIElement element, Visibility value)
        {
            element.Visibility = value;
        }

        internal static void SetVisibility(UIElement element, Visibility value) => Invoke(element, value);
    }

    internal sealed class EncodingProvider
    {
        internal static Encoding Invoke()
        {
            return Encoding.Default;
        }
    }

    internal sealed class EventQueue
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }

    internal sealed class FileStreamOpener
    {
        internal static FileStream Invoke(string path, FileMode mode, FileAccess access)
        {
            return new FileStream(path, mode, access);
        }
    }

    internal sealed class FilterChain
    {
        internal static Stream Invoke(Assembly assembly, string name)
        {
            return assembly.GetManifestResourceStream(name);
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

    internal sealed class FrameBuffer
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.TranslateTransition();
        }
    }

    internal sealed class Indexer
    {
        internal static Window Call(Window window)
        {
            return window.Owner;
        }
    }

    internal sealed class InstanceHolder001
    {
        internal static void Call(System.Windows.Forms.FileDialog dialog, string fileName)
        {
            dialog.FileName = fileName;
        }
    }

    internal sealed class InstanceHolder0012
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.FadeTransition();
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

    internal sealed class InstanceHolder0112
    {
        internal static void Invoke(Image image, ImageSource value)
        {
            image.Source = value;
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

    internal sealed class InstanceHolder0184
    {
        internal static string Call(string str0, string str1, string str2, string str3)
        {
            return string.Concat(str0, str1, str2, str3);
        }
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

    internal sealed class InstanceHolder0373
    {
        internal static void Call(UIElement element, EventHandler handler)
        {
            element.LayoutUpdated -= handler;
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

    internal sealed class InstanceHolder0394
    {
        internal static Encoding Call()
        {
            return Encoding.UTF8;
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

    internal sealed class InstanceHolder0602
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.FadeTransition();
        }
    }

    internal sealed class InstanceHolder0654
    {
        internal static void Invoke(AnimationCanvas canvas, string value)
        {
            canvas.FileName = value;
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

    internal sealed class InstanceHolder082
    {
        internal static void Invoke(AnimationCanvas canvas, Stretch value)
        {
            canvas.Stre = value;
        }
    }

    internal sealed class InstanceHolder083
    {
        internal static void Call(Window window)
        {
            window.Hide();
        }
    }

    internal sealed class InstanceHolder0842
    {
        internal static bool InvokeStatic(Type left, Type right)
        {
            return left == right;
        }
    }

    internal sealed class InstanceHolder0862
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
        }
    }

    internal sealed class InstanceHolder0883
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.TranslateTransition();
        }
    }

    internal sealed class InstanceHolder0922
    {
        internal static void Apply(FrameworkElement element, RoutedEventHandler handler)
        {
            element.Loaded += handler;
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

    internal sealed class InstanceHolder1002
    {
        internal static double Invoke(FrameworkElement element)
        {
            return element.ActualHeight;
        }

        internal static double Apply(FrameworkElement element) => Invoke(element);
    }

    internal sealed class InstanceHolder1004
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.FadeTransition();
        }
    }

    internal sealed class InstanceHolder106
    {
        internal static Uri Invoke(string uriString, UriKind uriKind)
        {
            return new Uri(uriString, uriKind);
        }

        internal static Uri CallStatic(string uriString, UriKind uriKind) => Invoke(uriString, uriKind);
    }

    internal sealed class InstanceHolder107
    {
        internal static string Invoke()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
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

    internal sealed class InstanceHolder1215
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
        }
    }

    internal sealed class InstanceHolder1233
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.TranslateTransition();
        }
    }

    internal sealed class InstanceHolder1253
    {
        internal static bool Call(object value)
        {
            return Convert.ToBoolean(value);
        }

        internal static bool Invoke(object value) => Call(value);

        internal static bool Run(object value) => Call(value);

        internal static bool ToBoolean(object value) => Call(value);
    }

    internal sealed class InstanceHolder127
    {
        internal static void Invoke(UIElement element, MouseButtonEventHandler handler)
        {
            element.MouseDown += handler;
        }
    }

    internal sealed class InstanceHolder1272
    {
        internal static string Invoke(string value, int startIndex, int length)
        {
            return value.Substring(startIndex, length);
        }

        internal static string CallInstance(string value, int startIndex, int length) => Invoke(value, startIndex, length);
    }

    internal sealed class InstanceHolder129
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
        }
    }

    internal sealed class InstanceHolder1312
    {
        internal static Process Invoke(int processId)
        {
            return Process.GetProcessById(processId);
        }
    }

    internal sealed class InstanceHolder1332
    {
        internal static DateTime Call()
        {
            return DateTime.Now;
        }

        internal static DateTime Now() => Call();
    }

    internal sealed class InstanceHolder1352
    {
        internal static byte[] Call(string s)
        {
            return Convert.FromBase64String(s);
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

    internal sealed class InstanceHolder141
    {
        internal static void Invoke(FrameworkElement element, double value)
        {
            element.Width = value;
        }

        internal static void Apply(FrameworkElement element, double value) => Invoke(element, value);
    }

    internal sealed class InstanceHolder1412
    {
        internal static Type Invoke(object value)
        {
            return value.GetType();
        }
    }

    internal sealed class InstanceHolder143
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.ShadowDepth = value;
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

    internal sealed class LeadTextReader
    {
        internal static string Call(SplashWindow window)
        {
            return window.Weltxt;
        }
    }

    internal sealed class LedgerBook
    {
        internal static Key Invoke(KeyEventArgs e)
        {
            return e.Key;
        }
    }

    internal sealed class MatrixPool
    {
        internal static Microsoft.Office.Interop.Excel.Workbooks Call(Microsoft.Office.Interop.Excel.Application application)
        {
            return application.Workbooks;
        }
    }

    internal sealed class NormalWeightValue
    {
        internal static FontWeight Call()
        {
            return FontWeights.Normal;
        }
    }

    internal sealed class PictureReader
    {
        internal static ImageSource Call(SplashWindow window)
        {
            return window.Jppic;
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

    internal sealed class ResourceLoader
    {
        internal static void Invoke(object component, Uri resourceLocator)
        {
            Application.LoadComponent(component, resourceLocator);
        }

        internal static void CallStatic(object component, Uri resourceLocator) => Invoke(component, resourceLocator);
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

    internal sealed class SelfHolder033
    {
        internal static void Invoke(FrameworkElement element, double value)
        {
            element.Height = value;
        }

        internal static void Apply(FrameworkElement element, double value) => Invoke(element, value);
    }

    internal sealed class SelfHolder037
    {
        internal static void Call(StreamWriter writer)
        {
            writer.Close();
        }
    }

    internal sealed class SelfHolder040
    {
        internal static double Call(string value)
        {
            return Convert.ToDouble(value);
        }
    }

    internal sealed class SelfHolder051
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.Direction = value;
        }
    }

    internal sealed class SelfHolder053
    {
        internal static string InvokeStatic(ref float value)
        {
            return value.ToString();
        }
    }

    internal sealed class SelfHolder059
    {
        internal static void Call(UIElement element, EventHandler handler)
        {
            element.LayoutUpdated += handler;
        }
    }

    internal sealed class SelfHolder066
    {
        internal static string c8e9ab8ec67db7cfad1ebfc2b6ef85091(string format, string arg0, string arg1, string arg2)
        {
            return string.Format(format, arg0, arg1, arg2);
        }
    }

    internal sealed class SelfHolder075
    {
        internal static void Invoke(UIElement element, Effect value)
        {
            element.Effect = value;
        }
    }

    internal sealed class SelfHolder084
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }

    internal sealed class SelfHolder089
    {
        internal static System.Windows.Forms.DataGridViewRow Call(System.Windows.Forms.DataGridViewRowCollection rows, int index)
        {
            return rows[index];
        }
    }

    internal sealed class SelfHolder096
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.BlurRadius = value;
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

    internal sealed class ShadowEffectFactory
    {
        internal static DropShadowEffect Call()
        {
            return new DropShadowEffect();
        }
    }

    internal sealed class ShadowValueSetter
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.Opacity = value;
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

    internal sealed class SlotHolder070
    {
        internal static string Call(string str)
        {
            return string.Intern(str);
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

    internal sealed class SlotHolder123
    {
        internal static void Invoke(UIElement element)
        {
            element.InvalidateVisual();
        }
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

    internal sealed class StreamBytes
    {
        internal static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }

    internal sealed class StreamReader2
    {
        internal static object Invoke(DataRow row, string columnName)
        {
            return row[columnName];
        }

        internal static object CallInstance(DataRow row, string columnName) => Invoke(row, columnName);

        internal static object GetCell(DataRow row, string columnName) => Invoke(row, columnName);

        internal static object GetValue(DataRow row, string columnName) => Invoke(row, columnName);

        internal static object ValueOf(DataRow row, string columnName) => Invoke(row, columnName);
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

    internal sealed class TextEncodingProvider
    {
        internal static Encoding Call()
        {
            return Encoding.UTF8;
        }
    }

    internal sealed class TimeDifference
    {
        internal static TimeSpan Call(DateTime d1, DateTime d2)
        {
            return d1 - d2;
        }

        internal static TimeSpan Subtract(DateTime d1, DateTime d2) => Call(d1, d2);
    }

    internal sealed class TimeSpanSeconds
    {
        internal static double Call(ref TimeSpan span)
        {
            return span.TotalSeconds;
        }
    }

    internal sealed class TitleTextReader
    {
        internal static string Call(SplashWindow window)
        {
            return window.Jxnametxt;
        }
    }

    internal sealed class TransitionFactory07
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
        }
    }

    internal sealed class TransitionFactory10
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }

    internal sealed class TransitionFactory18
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }

    internal sealed class TransitionFactory19
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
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
