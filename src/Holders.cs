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
            // Reads 0 until the element has been through a layout pass.
            return element.ActualWidth;
        }

        internal static double Apply(FrameworkElement element) => Invoke(element);
    }

    internal sealed class SheetItemReader
    {
        /// <summary>
        /// Excel sheet collections are 1-based and also accept a sheet name. The result is untyped
        /// and must be cast to the sheet type.
        /// </summary>
        internal static object Call(Microsoft.Office.Interop.Excel.Sheets sheets, int index)
        {
            return sheets[index];
        }
    }

    internal sealed class AssemblyProvider
    {
        internal static Assembly Call()
        {
            // Resources are read from the assembly that defines ResourceStrings2.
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
            // This attached value only affects layout when the element's parent is a Canvas.
            Canvas.SetLeft(element, length);
        }

        internal static void Invoke(UIElement element, double length) => Call(element, length);
    }

    internal sealed class DataRowAtIndexReader
    {
        internal static DataRow Invoke(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        internal static DataRow CallInstance(DataRowCollection rows, int index) => Invoke(rows, index);

        internal static DataRow RowAt(DataRowCollection rows, int index) => Invoke(rows, index);
    }

    internal sealed class WinFormsControlDefaults
    {
        internal static System.Drawing.Color NewColor()
        {
            return System.Drawing.SystemColors.ControlDark;
        }

        internal static System.Windows.Forms.Cursor NewCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Builds a new Font from the shared default's family and size and drops its style. The
        /// caller owns the result and may dispose it without touching Control.DefaultFont.
        /// </summary>
        internal static System.Drawing.Font NewFont()
        {
            return new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size);
        }
    }

    /// <summary>
    /// This class shares its name with the WPF converter, so the call below needs the fully
    /// qualified name; a bare ColorConverter inside this namespace resolves to this wrapper.
    /// </summary>
    internal sealed class ColorConverter
    {
        internal static object InvokeStatic(string value)
        {
            // Accepts named colors and hex forms such as "#FF0000" or "#80FF0000", and returns a
            // boxed System.Windows.Media.Color. Text it cannot parse throws FormatException.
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

    internal sealed class BrushConverterFactory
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

    internal sealed class CanvasTopSetter
    {
        internal static void Call(UIElement element, double length)
        {
            // Like Canvas.Left, this only takes effect inside a Canvas.
            Canvas.SetTop(element, length);
        }
    }

    internal sealed class ControlTagSetter
    {
        internal static void ApplySkin(UserControl control, string title)
        {
            control.Tag = title;
        }
    }

    internal sealed class UpperCaseConverter
    {
        internal static string Invoke(string value)
        {
            // Culture-sensitive: under a Turkish culture "i" becomes a dotted capital I, not "I".
            return value.ToUpper();
        }

        internal static string CallInstance(string value) => Invoke(value);

        internal static string Convert(string value) => Invoke(value);

        internal static string Normalize(string value) => Invoke(value);
    }


    internal sealed class RotateTransitionFactory
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }


    internal sealed class DelegateFactory
    {
        internal static Delegate Call(Type delegateType, object target, string handler)
        {
            // Binds an instance method by its exact, case-sensitive name; a missing or mismatched
            // method throws ArgumentException.
            return Delegate.CreateDelegate(delegateType, target, handler);
        }
    }

    internal sealed class FontFamilyFactory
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

    internal sealed class VisibilitySetter
    {
        internal static void Invoke(UIElement element, Visibility value)
        {
            element.Visibility = value;
        }

        internal static void SetVisibility(UIElement element, Visibility value) => Invoke(element, value);
    }



    internal sealed class FileStreamOpener
    {
        internal static FileStream Invoke(string path, FileMode mode, FileAccess access)
        {
            return new FileStream(path, mode, access);
        }
    }

    internal sealed class ManifestResourceStreamReader
    {
        /// <summary>
        /// Returns null when no resource has that name. Names are case-sensitive and include the
        /// default namespace prefix.
        /// </summary>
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


    internal sealed class WindowOwnerReader
    {
        internal static Window Call(Window window)
        {
            return window.Owner;
        }
    }

    internal sealed class DialogFileNameSetter
    {
        internal static void Call(System.Windows.Forms.FileDialog dialog, string fileName)
        {
            dialog.FileName = fileName;
        }
    }


    internal sealed class FontFamilyNameReader
    {
        internal static string Invoke(System.Drawing.FontFamily family)
        {
            return family.Name;
        }

        internal static string CallInstance(System.Drawing.FontFamily family) => Invoke(family);
    }

    internal sealed class FontDialogColorReader
    {
        internal static System.Drawing.Color Invoke(System.Windows.Forms.FontDialog dialog)
        {
            return dialog.Color;
        }
    }

    internal sealed class ImageSourceSetter
    {
        internal static void Invoke(Image image, ImageSource value)
        {
            image.Source = value;
        }
    }

    internal sealed class FileCopier
    {
        internal static void Invoke(string sourceFileName, string destFileName)
        {
            // Without an overwrite flag this throws IOException when the destination already
            // exists.
            File.Copy(sourceFileName, destFileName);
        }
    }

    internal sealed class StringLengthReader
    {
        internal static int Invoke(string value)
        {
            // A null string throws NullReferenceException, not 0.
            return value.Length;
        }

        internal static int Call(string value) => Invoke(value);

        internal static int CallInstance(string value) => Invoke(value);
    }

    internal sealed class FourStringConcatenator
    {
        internal static string Call(string str0, string str1, string str2, string str3)
        {
            // Null parts are treated as empty strings.
            return string.Concat(str0, str1, str2, str3);
        }
    }

    internal sealed class DrawingFontFactory
    {
        internal static System.Drawing.Font InvokeStatic(string familyName, float emSize, System.Drawing.FontStyle style)
        {
            // emSize is in points and must be greater than zero. An unknown family name falls back
            // to a default family instead of throwing.
            return new System.Drawing.Font(familyName, emSize, style);
        }
    }

    internal sealed class WorksheetNameSetter
    {
        /// <summary>
        /// Excel rejects names longer than 31 characters, names with : \ / ? * [ ], and duplicates
        /// within the workbook, each with a COMException.
        /// </summary>
        internal static void Call(Microsoft.Office.Interop.Excel.Worksheet worksheet, string name)
        {
            worksheet.Name = name;
        }
    }

    internal sealed class FileInfoDeleter
    {
        internal static void Invoke(FileInfo file)
        {
            // Deleting a file that does not exist does nothing.
            file.Delete();
        }
    }

    internal sealed class ExcelApplicationQuitter
    {
        internal static void Call(Microsoft.Office.Interop.Excel.Application application)
        {
            // Quit does not end the Excel process while COM references to its objects are still
            // held.
            application.Quit();
        }
    }

    internal sealed class WorkbookSaveAsCaller
    {
        /// <summary>
        /// Interop optional parameters have no default here; pass Type.Missing for each one to keep
        /// Excel's default.
        /// </summary>
        internal static void Call(Microsoft.Office.Interop.Excel.Workbook workbook, string fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            workbook.SaveAs(fileName, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }
    }

    internal sealed class ImageBrushSourceSetter
    {
        internal static void Invoke(System.Windows.Media.ImageBrush brush, System.Windows.Media.ImageSource source)
        {
            brush.ImageSource = source;
        }
    }

    internal sealed class LayoutUpdatedHandlerRemover
    {
        internal static void Call(UIElement element, EventHandler handler)
        {
            // Removing a handler that was never added does nothing. LayoutUpdated fires after
            // every layout pass, so handlers are removed once done.
            element.LayoutUpdated -= handler;
        }
    }

    internal sealed class ExceptionMessageReader
    {
        internal static string Call(Exception exception)
        {
            return exception.Message;
        }
    }

    internal sealed class GridRowsReader
    {
        internal static System.Windows.Forms.DataGridViewRowCollection Call(System.Windows.Forms.DataGridView grid)
        {
            return grid.Rows;
        }
    }

    internal sealed class Utf8EncodingReader
    {
        internal static Encoding Call()
        {
            return Encoding.UTF8;
        }
    }

    internal sealed class SolidColorBrushFactory
    {
        internal static System.Windows.Media.SolidColorBrush InvokeStatic(System.Windows.Media.Color color)
        {
            return new System.Windows.Media.SolidColorBrush(color);
        }

        internal static System.Windows.Media.SolidColorBrush Call(System.Windows.Media.Color color) => InvokeStatic(color);
    }

    internal sealed class GridColumnCountReader
    {
        internal static int Call(System.Windows.Forms.DataGridViewColumnCollection columns)
        {
            return columns.Count;
        }
    }

    internal sealed class DrawingColorBlueReader
    {
        /// <summary>
        /// ref avoids copying the struct. The color is not modified.
        /// </summary>
        internal static byte Invoke(ref System.Drawing.Color color)
        {
            return color.B;
        }
    }

    internal sealed class TileBrushStretchSetter
    {
        internal static void Invoke(System.Windows.Media.TileBrush brush, System.Windows.Media.Stretch stretch)
        {
            brush.Stretch = stretch;
        }
    }


    internal sealed class AnimationCanvasFileNameSetter
    {
        internal static void Invoke(AnimationCanvas canvas, string value)
        {
            canvas.FileName = value;
        }
    }

    internal sealed class GridCellValueReader
    {
        internal static object Call(System.Windows.Forms.DataGridViewCell cell)
        {
            // Null for cells that have never been set, such as those in the new row.
            return cell.Value;
        }
    }

    internal sealed class FontDialogShowEffectsSetter
    {
        internal static void Invoke(System.Windows.Forms.FontDialog dialog, bool value)
        {
            dialog.ShowEffects = value;
        }
    }

    internal sealed class AnimationCanvasStretchSetter
    {
        internal static void Invoke(AnimationCanvas canvas, Stretch value)
        {
            canvas.Stre = value;
        }
    }

    internal sealed class WindowHider
    {
        internal static void Call(Window window)
        {
            window.Hide();
        }
    }

    internal sealed class TypeEquality
    {
        internal static bool InvokeStatic(Type left, Type right)
        {
            return left == right;
        }
    }

    internal sealed class ScaleTransitionFactory
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
        }
    }


    internal sealed class LoadedHandlerAdder
    {
        internal static void Apply(FrameworkElement element, RoutedEventHandler handler)
        {
            // Adding the same handler twice makes it run twice.
            element.Loaded += handler;
        }
    }

    internal sealed class TypeFromHandleReader
    {
        internal static Type InvokeStatic(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static Type Invoke(RuntimeTypeHandle handle) => InvokeStatic(handle);
    }

    internal sealed class ActualHeightReader
    {
        internal static double Invoke(FrameworkElement element)
        {
            return element.ActualHeight;
        }

        internal static double Apply(FrameworkElement element) => Invoke(element);
    }


    internal sealed class UriFactory
    {
        internal static Uri Invoke(string uriString, UriKind uriKind)
        {
            // UriKind.Relative with an absolute string, or the reverse, throws UriFormatException.
            return new Uri(uriString, uriKind);
        }

        internal static Uri CallStatic(string uriString, UriKind uriKind) => Invoke(uriString, uriKind);
    }

    internal sealed class StartupPathReader
    {
        internal static string Invoke()
        {
            // The directory of the executable, with no trailing separator.
            return System.Windows.Forms.Application.StartupPath;
        }
    }

    internal sealed class RandomRangeReader
    {
        /// <summary>
        /// maxValue is exclusive, so Next(random, 1, 6) returns 1 to 5. Equal bounds return
        /// minValue, and minValue greater than maxValue throws.
        /// </summary>
        internal static int Invoke(Random random, int minValue, int maxValue)
        {
            return random.Next(minValue, maxValue);
        }

        internal static int Next(Random random, int minValue, int maxValue) => Invoke(random, minValue, maxValue);
    }

    internal sealed class RandomFactory
    {
        /// <summary>
        /// On .NET Framework the seed comes from the clock, so instances created in quick
        /// succession can yield the same sequence. Reuse one instance where distinct values matter.
        /// </summary>
        internal static Random InvokeStatic()
        {
            return new Random();
        }

        internal static Random Run() => InvokeStatic();
    }



    internal sealed class ToBooleanConverter
    {
        /// <summary>
        /// A null value gives false, and numbers are true when non-zero. Strings must read "True"
        /// or "False" in any case, or FormatException is thrown.
        /// </summary>
        internal static bool Call(object value)
        {
            return Convert.ToBoolean(value);
        }

        internal static bool Invoke(object value) => Call(value);

        internal static bool Run(object value) => Call(value);

        internal static bool ToBoolean(object value) => Call(value);
    }

    internal sealed class MouseDownSubscriber
    {
        internal static void Invoke(UIElement element, MouseButtonEventHandler handler)
        {
            element.MouseDown += handler;
        }
    }

    internal sealed class SubstringReader
    {
        internal static string Invoke(string value, int startIndex, int length)
        {
            // Throws ArgumentOutOfRangeException when startIndex + length exceeds the string
            // length.
            return value.Substring(startIndex, length);
        }

        internal static string CallInstance(string value, int startIndex, int length) => Invoke(value, startIndex, length);
    }


    internal sealed class ProcessByIdFinder
    {
        internal static Process Invoke(int processId)
        {
            // Throws ArgumentException when no process has that id.
            return Process.GetProcessById(processId);
        }
    }

    internal sealed class CurrentTimeReader
    {
        internal static DateTime Call()
        {
            // Local time, so a difference taken across a daylight-saving change is off by the
            // shift.
            return DateTime.Now;
        }

        internal static DateTime Now() => Call();
    }

    internal sealed class Base64Decoder
    {
        internal static byte[] Call(string s)
        {
            // Invalid Base64 throws FormatException and null throws ArgumentNullException.
            return Convert.FromBase64String(s);
        }
    }

    internal sealed class ColorDialogColorReader
    {
        internal static System.Drawing.Color Invoke(System.Windows.Forms.ColorDialog dialog)
        {
            return dialog.Color;
        }
    }

    internal sealed class ProcessKiller
    {
        internal static void Call(Process process)
        {
            // Throws if the process has already exited.
            process.Kill();
        }
    }

    internal sealed class WidthSetter
    {
        internal static void Invoke(FrameworkElement element, double value)
        {
            element.Width = value;
        }

        internal static void Apply(FrameworkElement element, double value) => Invoke(element, value);
    }

    internal sealed class ObjectTypeReader
    {
        internal static Type Invoke(object value)
        {
            return value.GetType();
        }
    }

    internal sealed class ShadowDepthSetter
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            // Distance of the shadow from the element, in device-independent pixels.
            effect.ShadowDepth = value;
        }
    }

    internal sealed class GridRowCellsReader
    {
        internal static System.Windows.Forms.DataGridViewCellCollection Call(System.Windows.Forms.DataGridViewRow row)
        {
            return row.Cells;
        }
    }

    internal sealed class GridRowCountReader
    {
        internal static int Call(System.Windows.Forms.DataGridViewRowCollection rows)
        {
            // When the grid lets users add rows, the count includes the empty new row.
            return rows.Count;
        }
    }

    internal sealed class TableRowsReader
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

    internal sealed class KeyEventKeyReader
    {
        internal static Key Invoke(KeyEventArgs e)
        {
            // With Alt held, this reports Key.System instead of the pressed key.
            return e.Key;
        }
    }

    internal sealed class ExcelWorkbooksReader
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

    internal sealed class GridCellByIndexReader
    {
        internal static System.Windows.Forms.DataGridViewCell Call(System.Windows.Forms.DataGridViewCellCollection cells, int index)
        {
            return cells[index];
        }
    }

    internal sealed class CommonDialogShower
    {
        internal static System.Windows.Forms.DialogResult Invoke(System.Windows.Forms.CommonDialog dialog)
        {
            // Blocks until the dialog closes. Read FileName or Color only after an OK result.
            return dialog.ShowDialog();
        }

        internal static System.Windows.Forms.DialogResult Call(System.Windows.Forms.CommonDialog dialog) => Invoke(dialog);
    }

    internal sealed class FileDeleter
    {
        internal static void Invoke(string path)
        {
            // A missing file is not an error, but a missing directory in the path throws.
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

    internal sealed class FileExistsCheck
    {
        internal static bool Invoke(string path)
        {
            return File.Exists(path);
        }

        internal static bool CallStatic(string path) => Invoke(path);
    }

    internal sealed class StreamWriterFactory
    {
        internal static StreamWriter Invoke(Stream stream, Encoding encoding)
        {
            // The writer takes ownership of the stream, and closing it also closes the stream.
            // With Encoding.UTF8 a byte order mark is written at the start of an empty stream.
            return new StreamWriter(stream, encoding);
        }
    }

    internal sealed class HeightSetter
    {
        internal static void Invoke(FrameworkElement element, double value)
        {
            element.Height = value;
        }

        internal static void Apply(FrameworkElement element, double value) => Invoke(element, value);
    }

    internal sealed class StreamWriterCloser
    {
        internal static void Call(StreamWriter writer)
        {
            writer.Close();
        }
    }

    internal sealed class StringToDoubleConverter
    {
        /// <summary>
        /// Parses with the current culture, so "1,5" reads as 1.5 under a comma-decimal culture. A
        /// null string gives 0 and text it cannot parse throws FormatException.
        /// </summary>
        internal static double Call(string value)
        {
            return Convert.ToDouble(value);
        }
    }

    internal sealed class ShadowDirectionSetter
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            // Angle in degrees, where 0 points right and values increase counterclockwise.
            effect.Direction = value;
        }
    }

    internal sealed class FloatToStringConverter
    {
        /// <summary>
        /// Formats with the current culture, so the text round-trips through StringToFloatConverter
        /// only under the same culture.
        /// </summary>
        internal static string InvokeStatic(ref float value)
        {
            return value.ToString();
        }
    }

    internal sealed class LayoutUpdatedSubscriber
    {
        internal static void Call(UIElement element, EventHandler handler)
        {
            element.LayoutUpdated += handler;
        }
    }

    internal sealed class ThreeArgStringFormatter
    {
        internal static string Invoke(string format, string arg0, string arg1, string arg2)
        {
            // Only placeholders {0} to {2} are valid; {3} throws FormatException. Null arguments
            // format as empty text.
            return string.Format(format, arg0, arg1, arg2);
        }
    }

    internal sealed class EffectSetter
    {
        internal static void Invoke(UIElement element, Effect value)
        {
            element.Effect = value;
        }
    }


    internal sealed class GridRowByIndexReader
    {
        internal static System.Windows.Forms.DataGridViewRow Call(System.Windows.Forms.DataGridViewRowCollection rows, int index)
        {
            return rows[index];
        }
    }

    internal sealed class ShadowBlurRadiusSetter
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.BlurRadius = value;
        }
    }

    internal sealed class ImageBrushFactory
    {
        internal static System.Windows.Media.ImageBrush InvokeStatic()
        {
            return new System.Windows.Media.ImageBrush();
        }
    }

    internal sealed class StringToFloatConverter
    {
        /// <summary>
        /// Uses the current culture, the same one FloatToStringConverter formats with. A null
        /// string gives 0.
        /// </summary>
        internal static float InvokeStatic(string value)
        {
            return Convert.ToSingle(value);
        }
    }

    internal sealed class ColorGreenReader
    {
        internal static byte Invoke(ref System.Drawing.Color color)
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

    internal sealed class ShadowOpacitySetter
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            // Ranges from 0, transparent, to 1, opaque.
            effect.Opacity = value;
        }
    }

    internal sealed class ColorToHtmlConverter
    {
        internal static string InvokeStatic(System.Drawing.Color color)
        {
            // Known colors come back by name, for example "Red"; others as "#RRGGBB", and alpha is
            // dropped.
            return System.Drawing.ColorTranslator.ToHtml(color);
        }
    }

    internal sealed class FileStreamCloser
    {
        internal static void Call(FileStream stream)
        {
            stream.Close();
        }
    }

    internal sealed class TableByIndexReader
    {
        internal static DataTable Invoke(DataTableCollection tables, int index)
        {
            return tables[index];
        }

        internal static DataTable CallInstance(DataTableCollection tables, int index) => Invoke(tables, index);

        internal static DataTable GetTable(DataTableCollection tables, int index) => Invoke(tables, index);

        internal static DataTable TableAt(DataTableCollection tables, int index) => Invoke(tables, index);
    }

    internal sealed class RowValueByIndexReader
    {
        internal static object Invoke(DataRow row, int columnIndex)
        {
            return row[columnIndex];
        }

        internal static object ItemAt(DataRow row, int columnIndex) => Invoke(row, columnIndex);
    }

    internal sealed class WorkbookCloser
    {
        /// <summary>
        /// With saveChanges false, unsaved edits are discarded without a prompt.
        /// </summary>
        internal static void Call(Microsoft.Office.Interop.Excel.Workbook workbook, bool saveChanges, object fileName, object routeWorkbook)
        {
            workbook.Close(saveChanges, fileName, routeWorkbook);
        }
    }

    internal sealed class DependencyValueSetter
    {
        internal static void Invoke(DependencyObject target, DependencyProperty property, object value)
        {
            // The value must match the property's type, or ArgumentException is thrown.
            target.SetValue(property, value);
        }
    }

    internal sealed class ColorRedReader
    {
        internal static byte Invoke(ref System.Drawing.Color color)
        {
            return color.R;
        }
    }

    internal sealed class StringInterner
    {
        internal static string Call(string str)
        {
            // Interned strings stay alive for the lifetime of the process.
            return string.Intern(str);
        }
    }

    internal sealed class FontBoldReader
    {
        internal static bool Invoke(System.Drawing.Font font)
        {
            return font.Bold;
        }
    }

    internal sealed class GarbageCollectionTrigger
    {
        internal static void Invoke(int generation)
        {
            // generation must be zero or greater; a negative value throws.
            GC.Collect(generation);
        }
    }

    internal sealed class GridColumnByIndexReader
    {
        internal static System.Windows.Forms.DataGridViewColumn Call(System.Windows.Forms.DataGridViewColumnCollection columns, int index)
        {
            return columns[index];
        }

        internal static System.Windows.Forms.DataGridViewColumn ItemAt(System.Windows.Forms.DataGridViewColumnCollection columns, int index) => Call(columns, index);
    }

    internal sealed class VisualInvalidator
    {
        internal static void Invoke(UIElement element)
        {
            element.InvalidateVisual();
        }
    }

    internal sealed class HtmlToColorConverter
    {
        internal static System.Drawing.Color InvokeStatic(string htmlColor)
        {
            // Accepts names and "#RRGGBB"; malformed text throws.
            return System.Drawing.ColorTranslator.FromHtml(htmlColor);
        }
    }

    internal sealed class DirectoryFilesReader
    {
        internal static FileInfo[] Invoke(DirectoryInfo directory)
        {
            // Only the top level of the directory is listed, and the order is not guaranteed.
            return directory.GetFiles();
        }
    }

    internal sealed class WorkbookOpener
    {
        /// <summary>
        /// As with SaveAs, pass Type.Missing for every argument that should take Excel's default.
        /// </summary>
        internal static Microsoft.Office.Interop.Excel.Workbook Call(Microsoft.Office.Interop.Excel.Workbooks workbooks, string fileName, object updateLinks, object readOnly, object format, object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            return workbooks.Open(fileName, updateLinks, readOnly, format, password, writeResPassword, ignoreReadOnlyRecommended, origin, delimiter, editable, notify, converter, addToMru, local, corruptLoad);
        }
    }

    internal sealed class StreamBytes
    {
        /// <summary>
        /// Copies from the stream's current position to its end without rewinding, so a stream that
        /// has already been read returns only the rest, and one at its end returns an empty array.
        /// The source stream is left open; closing it stays with the caller.
        /// </summary>
        internal static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // ToArray must run before the using block disposes the buffer, so these two steps
                // stay inside it in this order.
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }

    internal sealed class RowValueReader
    {
        /// <summary>
        /// Empty cells come back as DBNull.Value, not null. A column name that is not in the table
        /// throws ArgumentException.
        /// </summary>
        internal static object Invoke(DataRow row, string columnName)
        {
            return row[columnName];
        }

        internal static object CallInstance(DataRow row, string columnName) => Invoke(row, columnName);

        internal static object GetCell(DataRow row, string columnName) => Invoke(row, columnName);

        internal static object GetValue(DataRow row, string columnName) => Invoke(row, columnName);

        internal static object ValueOf(DataRow row, string columnName) => Invoke(row, columnName);
    }

    internal sealed class ObjectConcatenator
    {
        internal static string Invoke(object arg0, object arg1, object arg2)
        {
            // Each argument is converted with ToString, and a null one adds nothing.
            return string.Concat(arg0, arg1, arg2);
        }
    }


    internal sealed class StreamLineWriter
    {
        internal static void Call(StreamWriter writer, string value)
        {
            writer.WriteLine(value);
        }
    }


    internal sealed class TimeDifference
    {
        /// <summary>
        /// Negative when d1 is earlier than d2. DateTime.Kind is ignored, so mixing local and UTC
        /// values shifts the result by the UTC offset.
        /// </summary>
        internal static TimeSpan Call(DateTime d1, DateTime d2)
        {
            return d1 - d2;
        }

        internal static TimeSpan Subtract(DateTime d1, DateTime d2) => Call(d1, d2);
    }

    internal sealed class TimeSpanSeconds
    {
        /// <summary>
        /// Returns fractional seconds: 1500 ms gives 1.5. The ref parameter only avoids a copy and
        /// leaves the value unchanged.
        /// </summary>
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





    internal sealed class ValueConverter
    {
        /// <summary>
        /// A null value throws NullReferenceException. DBNull.Value becomes an empty string.
        /// </summary>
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

    internal sealed class ConvertFromStringCaller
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
            // This is Excel's top-level window handle as an int, not a process id.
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
