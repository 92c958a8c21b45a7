/*
 * Wraps single framework and project operations (property setters, property readers, object
 * factories, comparisons and event-handler forwarders) in small sealed classes whose static
 * methods take the target as their first argument and do one member access or one construction.
 * Every class also declares a static field typed as the class itself, named Default or Shared, and
 * the ItemHolder classes carry only that field. No method keeps state between calls: each result
 * comes from the arguments or the framework, and the factory methods return a new object on every
 * call. Where a class offers several entry points, all of them forward to one implementing method.
 * The RecordHeader struct fixes a packed 24-byte marshaled layout.
 */
namespace App
{
    internal sealed class WeltxtSetter
    {
        /// <summary>
        /// In a sealed class, protected internal grants no wider access than internal, because no
        /// derived type can exist. The static methods of WeltxtSetter do not read this field.
        /// </summary>
        protected internal static WeltxtSetter Shared;

        /// <summary>
        /// Assigns the value straight to the window's Weltxt member with no check. A null window
        /// throws NullReferenceException before anything is assigned.
        /// </summary>
        internal static void Invoke(SplashWindow window, string value)
        {
            window.Weltxt = value;
        }
    }
    internal sealed class TabIndexSetter
    {
        protected internal static TabIndexSetter Shared;

        /// <summary>
        /// WinForms rejects a negative TabIndex with ArgumentOutOfRangeException, so value must be
        /// zero or more.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control, int value)
        {
            control.TabIndex = value;
        }
    }
    internal sealed class ItemHolder003
    {
        /// <summary>
        /// Like the other ItemHolder classes, this one holds only a static reference of its own
        /// type, and that reference is null until some code assigns it.
        /// </summary>
        internal static ItemHolder003 Default;
    }
    internal sealed class ItemHolder004
    {
        internal static ItemHolder004 Default;
    }
    internal sealed class NormalFontWeightGetter
    {
        internal static NormalFontWeightGetter Default;

        internal static System.Windows.FontWeight InvokeStatic()
        {
            // FontWeights.Normal maps to OpenType weight 400, so comparing a FontWeight against
            // this result matches regular, non-bold text exactly.
            return System.Windows.FontWeights.Normal;
        }
    }
    internal sealed class ItemHolder006
    {
        protected internal static ItemHolder006 Shared;
    }
    internal sealed class ItemHolder007
    {
        protected internal static ItemHolder007 Shared;
    }
    internal sealed class ItemHolder008
    {
        protected internal static ItemHolder008 Shared;
    }
    internal sealed class ItemHolder009
    {
        internal static ItemHolder009 Default;
    }
    internal sealed class ItemHolder010
    {
        protected internal static ItemHolder010 Shared;
    }
    internal sealed class ItemHolder011
    {
        protected internal static ItemHolder011 Shared;
    }
    internal sealed class ItemHolder012
    {
        protected internal static ItemHolder012 Shared;
    }
    internal sealed class WinJpPicSetter
    {
        protected internal static WinJpPicSetter Shared;

        internal static void Invoke(PictureGrid grid, System.Windows.Media.ImageSource value)
        {
            // Passes the image source through unchanged, so null is forwarded to the grid's
            // WinJpPic without a check.
            grid.WinJpPic = value;
        }
    }
    internal sealed class TextBlockTextSetter
    {
        protected internal static TextBlockTextSetter Shared;

        /// <summary>
        /// Apply does the work and Invoke below forwards to it, so a change here affects both entry
        /// points.
        /// </summary>
        internal static void Apply(System.Windows.Controls.TextBlock block, string text)
        {
            block.Text = text;
        }

        internal static void Invoke(System.Windows.Controls.TextBlock block, string text) => Apply(block, text);
    }
    internal sealed class ItemHolder015
    {
        protected internal static ItemHolder015 Shared;
    }
    internal sealed class ItemHolder016
    {
        internal static ItemHolder016 Default;
    }
    internal sealed class FormattedTextWidthReader
    {
        protected internal static FormattedTextWidthReader Shared;

        internal static double Apply(System.Windows.Media.FormattedText text)
        {
            // FormattedText.Width is in device-independent units of 1/96 inch. A width of 120
            // covers 120 screen pixels at 96 DPI and 180 pixels at 144 DPI.
            return text.Width;
        }
    }
    internal sealed class ItemHolder018
    {
        internal static ItemHolder018 Default;
    }
    internal sealed class ItemHolder019
    {
        internal static ItemHolder019 Default;
    }
    internal sealed class ItemHolder020
    {
        internal static ItemHolder020 Default;
    }
    internal sealed class FadeTransitionFactory
    {
        internal static FadeTransitionFactory Default;

        internal static Transitionals.Transition Create()
        {
            // Each call builds a new FadeTransition, so callers never share one transition object.
            // Returning the Transition base type lets the result stand in wherever
            // TranslateTransitionFactory's result is used.
            return new Transitionals.Transitions.FadeTransition();
        }
    }
    internal sealed class InstalledFontFamiliesReader
    {
        internal static InstalledFontFamiliesReader Default;

        internal static System.Drawing.FontFamily[] CallStatic()
        {
            // FontFamily.Families lists the font families installed on the running machine, so the
            // result depends on where the program runs and is not fixed at build time.
            return System.Drawing.FontFamily.Families;
        }
    }
    internal sealed class ItemHolder023
    {
        protected internal static ItemHolder023 Shared;
    }
    internal sealed class TypefaceFactory
    {
        internal static TypefaceFactory Default;

        internal static System.Windows.Media.Typeface Invoke(string familyName)
        {
            // The single-string Typeface constructor uses normal style, weight and stretch, so
            // bold or italic faces need one of the other constructors.
            return new System.Windows.Media.Typeface(familyName);
        }
    }
    internal sealed class NameKanaTextReader
    {
        internal static NameKanaTextReader Default;

        internal static string Call(SplashWindow window)
        {
            // Reads NameKanaText directly on each call with no caching, so every read sees the
            // window's current value.
            return window.NameKanaText;
        }
    }
    internal sealed class ItemHolder026
    {
        internal static ItemHolder026 Default;
    }
    internal sealed class ItemHolder027
    {
        protected internal static ItemHolder027 Shared;
    }
    internal sealed class WhiteColorGetter
    {
        internal static WhiteColorGetter Default;

        internal static System.Drawing.Color Get()
        {
            // Color is a value type, so the caller gets its own copy of White, which is ARGB 255,
            // 255, 255, 255.
            return System.Drawing.Color.White;
        }
    }
    internal sealed class EncodingBytesDecoder
    {
        protected internal static EncodingBytesDecoder Shared;

        internal static string Invoke(System.Text.Encoding encoding, byte[] bytes, int index, int count)
        {
            // Decodes count bytes starting at index. For a 10-byte array, index 2 and count 5
            // decode bytes 2 through 6, and count 0 gives an empty string. A null array throws
            // ArgumentNullException, and a range that runs past the end throws
            // ArgumentOutOfRangeException.
            return encoding.GetString(bytes, index, count);
        }
    }
    internal sealed class ItemHolder030
    {
        internal static ItemHolder030 Default;
    }
    internal sealed class ItemHolder031
    {
        internal static ItemHolder031 Default;
        /// <summary>
        /// Default and Shared are two separate static slots, so assigning one leaves the other
        /// unchanged.
        /// </summary>
        protected internal static ItemHolder031 Shared;
    }
    internal sealed class DataRowAdder
    {
        protected internal static DataRowAdder Shared;

        internal static void AddRow(System.Data.DataRowCollection rows, System.Data.DataRow row)
        {
            // DataRowCollection.Add accepts only a row made by this table's NewRow that is not
            // already in a collection, and throws ArgumentException otherwise. A constraint
            // breach, such as a duplicate primary key, throws ConstraintException.
            rows.Add(row);
        }
    }
    internal sealed class SystemDefaultEncoding
    {
        internal static SystemDefaultEncoding Default;

        internal static System.Text.Encoding CallStatic()
        {
            // Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on .NET
            // Core and later, so bytes decoded with it can give different text across runtimes and
            // machines.
            return System.Text.Encoding.Default;
        }
    }
    internal sealed class ItemHolder034
    {
        internal static ItemHolder034 Default;
    }
    internal sealed class DrawingFontSizeReader
    {
        protected internal static DrawingFontSizeReader Shared;

        internal static float Invoke(System.Drawing.Font font)
        {
            // Font.Size is given in the font's own Unit, which is points by default, not pixels. A
            // 12-point font reports 12 whatever the screen DPI.
            return font.Size;
        }
    }
    internal sealed class ItemHolder036
    {
        internal static ItemHolder036 Default;
    }
    internal sealed class ItemHolder037
    {
        internal static ItemHolder037 Default;
    }
    internal sealed class ItemHolder038
    {
        internal static ItemHolder038 Default;
    }
    internal sealed class ExcelApplicationFactory
    {
        internal static ExcelApplicationFactory Default;

        internal static Microsoft.Office.Interop.Excel.Application Invoke()
        {
            // Each call starts a separate Excel instance through COM interop. The constructor
            // throws COMException when Excel is not installed and registered.
            return new Microsoft.Office.Interop.Excel.Application();
        }
    }
    internal sealed class DispatcherFrameFactory
    {
        internal static DispatcherFrameFactory Default;

        internal static System.Windows.Threading.DispatcherFrame CallStatic()
        {
            // A new DispatcherFrame starts with Continue set to true. When pushed with
            // Dispatcher.PushFrame, it keeps pumping messages until Continue is set to false.
            return new System.Windows.Threading.DispatcherFrame();
        }
    }
    internal sealed class DataSetTablesReader
    {
        protected internal static DataSetTablesReader Shared;

        internal static System.Data.DataTableCollection CallInstance(System.Data.DataSet dataSet)
        {
            // Tables is the data set's live collection, not a copy, so adding or removing tables
            // through it changes the DataSet itself. GetTables, Invoke and TablesOf below all
            // forward here.
            return dataSet.Tables;
        }

        internal static System.Data.DataTableCollection GetTables(System.Data.DataSet dataSet) => CallInstance(dataSet);

        internal static System.Data.DataTableCollection Invoke(System.Data.DataSet dataSet) => CallInstance(dataSet);

        internal static System.Data.DataTableCollection TablesOf(System.Data.DataSet dataSet) => CallInstance(dataSet);
    }
    internal sealed class ItemHolder042
    {
        internal static ItemHolder042 Default;
    }
    internal sealed class ItemHolder043
    {
        protected internal static ItemHolder043 Shared;
    }
    internal sealed class ItemHolder044
    {
        internal static ItemHolder044 Default;
    }
    internal sealed class SplashWindow2Initializer
    {
        internal static SplashWindow2Initializer Default;

        internal static void Invoke(SplashWindow2 window)
        {
            // Lets code outside SplashWindow2 run its InitializeComponent. Nothing here guards
            // against calling it more than once.
            window.InitializeComponent();
        }
    }
    internal sealed class ItemHolder046
    {
        protected internal static ItemHolder046 Shared;
    }
    internal sealed class ItemHolder047
    {
        protected internal static ItemHolder047 Shared;
    }
    internal sealed class ItemHolder048
    {
        internal static ItemHolder048 Default;
    }
    internal sealed class ItemHolder049
    {
        internal static ItemHolder049 Default;
    }
    internal sealed class ItemHolder050
    {
        protected internal static ItemHolder050 Shared;
    }
    internal sealed class ItemHolder051
    {
        protected internal static ItemHolder051 Shared;
    }
    internal sealed class ItemHolder052
    {
        protected internal static ItemHolder052 Shared;
    }
    internal sealed class ItemHolder053
    {
        internal static ItemHolder053 Default;
    }
    internal sealed class ItemHolder054
    {
        internal static ItemHolder054 Default;
    }
    internal sealed class ItemHolder055
    {
        protected internal static ItemHolder055 Shared;
    }
    internal sealed class BrushOpacitySetter
    {
        protected internal static BrushOpacitySetter Shared;

        internal static void Apply(System.Windows.Media.Brush brush, double opacity)
        {
            // Opacity runs from 0.0 (transparent) to 1.0 (opaque). A frozen brush, such as one
            // taken from the Brushes class, throws InvalidOperationException, so the brush passed
            // in must be unfrozen, for example a clone.
            brush.Opacity = opacity;
        }
    }
    internal sealed class ItemHolder057
    {
        protected internal static ItemHolder057 Shared;
    }
    internal sealed class ItemHolder058
    {
        protected internal static ItemHolder058 Shared;
    }
    internal sealed class ItemHolder059
    {
        protected internal static ItemHolder059 Shared;
    }
    internal sealed class ItemHolder060
    {
        protected internal static ItemHolder060 Shared;
    }
    internal sealed class ItemHolder061
    {
        internal static ItemHolder061 Default;
    }
    internal sealed class ItemHolder062
    {
        internal static ItemHolder062 Default;
    }
    internal sealed class ItemHolder063
    {
        internal static ItemHolder063 Default;
    }
    /// <summary>
    /// With sequential layout and Pack = 1, the marshaled offsets are: tag bytes at 0 to 3, Length
    /// at 4, and Values at 8 to 23, for 24 bytes in all. Every field already falls on its natural
    /// alignment, so packing adds no padding.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct RecordHeader
    {
        public byte Tag0;
        public byte Tag1;
        public byte Tag2;
        public byte Tag3;
        public uint Length;
        /// <summary>
        /// In managed memory Values is a reference to a separate array. Only when the struct is
        /// marshaled is it laid out inline, as SizeConst = 4 uints (16 bytes).
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Values;
    }
    internal sealed class ItemHolder065
    {
        internal static ItemHolder065 Default;
    }
    internal sealed class ItemHolder066
    {
        protected internal static ItemHolder066 Shared;
    }
    internal sealed class ItemHolder067
    {
        internal static ItemHolder067 Default;
    }
    internal sealed class ItemHolder068
    {
        internal static ItemHolder068 Default;
    }
    internal sealed class DataRowRemover
    {
        protected internal static DataRowRemover Shared;

        internal static void RemoveRowAt(System.Data.DataRowCollection rows, int index)
        {
            // RemoveAt takes the row out of the collection outright rather than marking it
            // Deleted, so a later AcceptChanges or adapter update sees no pending deletion. An
            // index outside 0 to Count - 1 throws IndexOutOfRangeException.
            rows.RemoveAt(index);
        }
    }
    internal sealed class ItemHolder070
    {
        protected internal static ItemHolder070 Shared;
    }
    internal sealed class ItemHolder071
    {
        internal static ItemHolder071 Default;
    }
    internal sealed class ItemHolder072
    {
        internal static ItemHolder072 Default;
    }
    internal sealed class ItemHolder073
    {
        internal static ItemHolder073 Default;
    }
    internal sealed class ItemHolder074
    {
        internal static ItemHolder074 Default;
    }
    internal sealed class ItemHolder075
    {
        protected internal static ItemHolder075 Shared;
    }
    internal sealed class DecimalLessOrEqual
    {
        internal static DecimalLessOrEqual Default;

        internal static bool Compare(decimal left, decimal right)
        {
            // Decimal comparison ignores scale, so 1.0m <= 1.00m is true and 2.5m <= 2.49m is
            // false. No rounding or tolerance is applied.
            return left <= right;
        }
    }
    internal sealed class AutoScaleDimensionsSetter
    {
        internal static AutoScaleDimensionsSetter Default;

        internal static void Run(System.Windows.Forms.Form form, System.Drawing.SizeF size)
        {
            // When AutoScaleMode uses DPI, WinForms scales the form by the ratio of the current
            // dimensions to these. A form designed at 96 and shown at 120 grows by 1.25.
            form.AutoScaleDimensions = size;
        }
    }
    internal sealed class ItemHolder078
    {
        protected internal static ItemHolder078 Shared;
    }
    internal sealed class GunAllCompletedSubscriber
    {
        protected internal static GunAllCompletedSubscriber Shared;

        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.CompletedHandler handler)
        {
            // Each call adds one more subscription, so subscribing the same delegate twice makes
            // it run twice. This class offers no way to remove a subscription.
            view.gunAllCompleted += handler;
        }
    }
    internal sealed class ItemHolder080
    {
        protected internal static ItemHolder080 Shared;
    }
    internal sealed class ResourceDictionarySourceSetter
    {
        protected internal static ResourceDictionarySourceSetter Shared;

        internal static void CallInstance(System.Windows.ResourceDictionary dictionary, System.Uri source)
        {
            // Assigning Source loads the XAML at that URI into the dictionary in place of its
            // previous contents. A URI that cannot be loaded throws at this assignment.
            dictionary.Source = source;
        }
    }
    internal sealed class ItemHolder082
    {
        internal static ItemHolder082 Default;
    }
    internal sealed class TranslateTransitionFactory
    {
        internal static TranslateTransitionFactory Default;

        internal static Transitionals.Transition Create()
        {
            // Like FadeTransitionFactory, this returns a new transition on every call, typed as
            // the shared Transition base.
            return new Transitionals.Transitions.TranslateTransition();
        }
    }
    internal sealed class DependencyValueReader
    {
        protected internal static DependencyValueReader Shared;

        internal static object Invoke(System.Windows.DependencyObject target, System.Windows.DependencyProperty property)
        {
            // GetValue returns the effective value after precedence rules such as local value,
            // style and inheritance, boxed as object. An unset property yields its metadata
            // default, so callers cast the result to the property's type.
            return target.GetValue(property);
        }
    }
    internal sealed class CharFromCodeConverter
    {
        internal static CharFromCodeConverter Default;

        internal static char Invoke(int code)
        {
            // Convert.ToChar treats code as a UTF-16 code unit, so 0x41 gives 'A'. Values below 0
            // or above 0xFFFF throw OverflowException.
            return System.Convert.ToChar(code);
        }
    }
    internal sealed class GalleryThreeSetter
    {
        protected internal static GalleryThreeSetter Shared;

        internal static void Invoke(RotatingGalleryView view, string value)
        {
            // Assigns the string to the view's Three member as given, with no null or empty check.
            view.Three = value;
        }
    }
    internal sealed class ItemHolder087
    {
        internal static ItemHolder087 Default;
    }
    internal sealed class ClientSizeSetter
    {
        internal static ClientSizeSetter Default;

        internal static void Run(System.Windows.Forms.Form form, System.Drawing.Size size)
        {
            // ClientSize covers only the area inside the borders and title bar, so the form's
            // outer Size ends up larger by the frame thickness.
            form.ClientSize = size;
        }
    }
    internal sealed class ItemHolder089
    {
        internal static ItemHolder089 Default;
    }
    internal sealed class ItemHolder090
    {
        protected internal static ItemHolder090 Shared;
    }
    internal sealed class ItemHolder091
    {
        internal static ItemHolder091 Default;
    }
    internal sealed class ItemHolder092
    {
        protected internal static ItemHolder092 Shared;
    }
    internal sealed class ItemHolder093
    {
        protected internal static ItemHolder093 Shared;
    }
    internal sealed class ItemHolder094
    {
        protected internal static ItemHolder094 Shared;
    }
    internal sealed class StringEquality
    {
        internal static StringEquality Default;

        internal static bool CallStatic(string left, string right)
        {
            // The == operator on strings is ordinal and case-sensitive: "a" and "A" differ, two
            // nulls are equal, and null differs from an empty string.
            return left == right;
        }

        /// <summary>
        /// This and the six other entry points below all forward to CallStatic, so they return
        /// identical results.
        /// </summary>
        internal static bool AreEqual(string left, string right) => CallStatic(left, right);

        internal static bool Call(string left, string right) => CallStatic(left, right);

        internal static bool Equal(string left, string right) => CallStatic(left, right);

        internal static bool Invoke(string left, string right) => CallStatic(left, right);

        internal static bool InvokeStatic(string left, string right) => CallStatic(left, right);

        internal static bool Matches(string left, string right) => CallStatic(left, right);

        internal static bool Run(string left, string right) => CallStatic(left, right);
    }
    internal sealed class WinjxNameSetter
    {
        protected internal static WinjxNameSetter Shared;

        internal static void Invoke(GameBoard board, string value)
        {
            // Assigns the value to the board's WinjxName member directly, with no validation.
            board.WinjxName = value;
        }
    }
    internal sealed class ItemHolder097
    {
        protected internal static ItemHolder097 Shared;
    }
    internal sealed class ItemHolder098
    {
        protected internal static ItemHolder098 Shared;
    }
    internal sealed class ItemHolder099
    {
        internal static ItemHolder099 Default;
    }
    internal sealed class WindowInteropHelperFactory
    {
        internal static WindowInteropHelperFactory Default;

        internal static System.Windows.Interop.WindowInteropHelper Invoke(System.Windows.Window window)
        {
            // The helper's Handle is zero until the window's native handle exists, which happens
            // after Show or EnsureHandle. Reading it earlier gives IntPtr.Zero.
            return new System.Windows.Interop.WindowInteropHelper(window);
        }

        internal static System.Windows.Interop.WindowInteropHelper CreateInteropHelper(System.Windows.Window window) => Invoke(window);
    }
    internal sealed class ItemHolder101
    {
        protected internal static ItemHolder101 Shared;
    }
    internal sealed class PulseSizeChangedCaller
    {
        internal static PulseSizeChangedCaller Default;

        internal static void Invoke(PulseTextControl control, object sender, System.Windows.SizeChangedEventArgs e)
        {
            // Runs the control's size-changed handler synchronously with the caller's sender and
            // arguments, so that handler sees whatever arguments are supplied here rather than a
            // real layout event.
            control.UserControl_SizeChanged(sender, e);
        }
    }
    internal sealed class ItemHolder103
    {
        protected internal static ItemHolder103 Shared;
    }
    internal sealed class ItemHolder104
    {
        protected internal static ItemHolder104 Shared;
    }
    internal sealed class ItemHolder105
    {
        protected internal static ItemHolder105 Shared;
    }
    internal sealed class ItemHolder106
    {
        internal static ItemHolder106 Default;
    }
    internal sealed class ItemHolder107
    {
        protected internal static ItemHolder107 Shared;
    }
    internal sealed class ItemHolder108
    {
        protected internal static ItemHolder108 Shared;
    }
    internal sealed class ItemHolder109
    {
        internal static ItemHolder109 Default;
    }
    internal sealed class ControlTextSetter
    {
        protected internal static ControlTextSetter Shared;

        internal static void Invoke(System.Windows.Forms.Control control, string text)
        {
            // SetText below forwards here, so both names set the Text property the same way.
            control.Text = text;
        }

        internal static void SetText(System.Windows.Forms.Control control, string text) => Invoke(control, text);
    }
    internal sealed class ItemHolder111
    {
        internal static ItemHolder111 Default;
    }
    internal sealed class ChildrenClearer
    {
        protected internal static ChildrenClearer Shared;

        internal static void Apply(System.Windows.Controls.UIElementCollection children)
        {
            // Clear detaches every child from the panel, so those elements can then be added to
            // another parent.
            children.Clear();
        }
    }
    internal sealed class ItemHolder113
    {
        internal static ItemHolder113 Default;
    }
    internal sealed class ItemHolder114
    {
        protected internal static ItemHolder114 Shared;
    }
    internal sealed class ItemHolder115
    {
        internal static ItemHolder115 Default;
    }
    internal sealed class ItemHolder116
    {
        protected internal static ItemHolder116 Shared;
    }
    internal sealed class ItemHolder117
    {
        internal static ItemHolder117 Default;
    }
    internal sealed class ItemHolder118
    {
        protected internal static ItemHolder118 Shared;
    }
    internal sealed class DataTableClearer
    {
        protected internal static DataTableClearer Shared;

        internal static void Clear(System.Data.DataTable table)
        {
            table.Clear();
        }
    }
    internal sealed class ColumnHeaderTextReader
    {
        protected internal static ColumnHeaderTextReader Shared;

        internal static string Call(System.Windows.Forms.DataGridViewColumn column)
        {
            return column.HeaderText;
        }
    }
    internal sealed class GroupBoxFactory
    {
        internal static GroupBoxFactory Default;

        internal static System.Windows.Forms.GroupBox Run()
        {
            // The new GroupBox has no parent and shows only after it is added to some Controls
            // collection.
            return new System.Windows.Forms.GroupBox();
        }
    }
    internal sealed class ItemHolder122
    {
        internal static ItemHolder122 Default;
    }
    internal sealed class ItemHolder123
    {
        protected internal static ItemHolder123 Shared;
    }
    internal sealed class ItemHolder124
    {
        internal static ItemHolder124 Default;
    }
    internal sealed class ItemHolder125
    {
        internal static ItemHolder125 Default;
    }
    internal sealed class FontSizeConverterFactory
    {
        internal static FontSizeConverterFactory Default;

        internal static System.Windows.FontSizeConverter InvokeStatic()
        {
            // FontSizeConverter turns strings such as "12pt" into device-independent pixels: 12 ×
            // 96 / 72 = 16. A bare "12" is taken as pixels.
            return new System.Windows.FontSizeConverter();
        }
    }
    internal sealed class ItemHolder127
    {
        protected internal static ItemHolder127 Shared;
    }
    internal sealed class ItemHolder128
    {
        internal static ItemHolder128 Default;
    }
    internal sealed class FadeTransitionCreator
    {
        /// <summary>
        /// This class has no creation method of its own. Fade instances come from
        /// FadeTransitionFactory.Create.
        /// </summary>
        internal static FadeTransitionCreator Default;
    }
    internal sealed class CenterButtonMouseDownCaller
    {
        internal static CenterButtonMouseDownCaller Default;

        internal static void Invoke(MainWindow2 window, object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Runs the window's mouse-down handler directly with the caller's sender and
            // arguments. Call below forwards here.
            window.gcenterbtn_MouseLeftButtonDown(sender, e);
        }

        internal static void Call(MainWindow2 window, object sender, System.Windows.Input.MouseButtonEventArgs e) => Invoke(window, sender, e);
    }
    internal sealed class ItemHolder131
    {
        internal static ItemHolder131 Default;
    }
    internal sealed class MergedDictionariesReader
    {
        protected internal static MergedDictionariesReader Shared;

        internal static System.Collections.ObjectModel.Collection<System.Windows.ResourceDictionary> CallInstance(System.Windows.ResourceDictionary dictionary)
        {
            // The returned collection is live: adding a dictionary to it changes resource lookup
            // at once, and later entries win over earlier ones when keys collide.
            return dictionary.MergedDictionaries;
        }
    }
    internal sealed class ItemHolder133
    {
        protected internal static ItemHolder133 Shared;
    }
    internal sealed class ObjectArrayConcatenator
    {
        internal static ObjectArrayConcatenator Default;

        internal static string BuildQuery(object[] values)
        {
            // string.Concat calls ToString on each element and treats null elements as empty, so
            // {"id=", 5, null} gives "id=5". A null array throws ArgumentNullException.
            return string.Concat(values);
        }
    }
    internal sealed class ItemHolder135
    {
        protected internal static ItemHolder135 Shared;
    }
    internal sealed class ItemHolder136
    {
        internal static ItemHolder136 Default;
    }
    internal sealed class RadioButtonCheckedSetter
    {
        protected internal static RadioButtonCheckedSetter Shared;

        internal static void Invoke(System.Windows.Forms.RadioButton button, bool value)
        {
            // Setting true unchecks the other radio buttons in the same container that have
            // AutoCheck on. Setting false does not check any other button.
            button.Checked = value;
        }
    }
    internal sealed class ItemHolder138
    {
        protected internal static ItemHolder138 Shared;
    }
    internal sealed class ItemHolder139
    {
        protected internal static ItemHolder139 Shared;
    }
    internal sealed class ItemHolder140
    {
        protected internal static ItemHolder140 Shared;
    }
    internal sealed class FontDialogShowColorSetter
    {
        protected internal static FontDialogShowColorSetter Shared;

        internal static void Invoke(System.Windows.Forms.FontDialog dialog, bool value)
        {
            // With ShowColor on, the dialog shows a color list, and the chosen color is read
            // afterwards from the dialog's Color property.
            dialog.ShowColor = value;
        }
    }
    internal sealed class ItemHolder142
    {
        protected internal static ItemHolder142 Shared;
    }
    internal sealed class ItemHolder143
    {
        protected internal static ItemHolder143 Shared;
    }
    internal sealed class ItemHolder144
    {
        protected internal static ItemHolder144 Shared;
    }
    internal sealed class ItemHolder145
    {
        internal static ItemHolder145 Default;
    }
    internal sealed class ItemHolder146
    {
        /// <summary>
        /// As with ItemHolder031, Default and Shared here are independent static slots of the same
        /// type.
        /// </summary>
        internal static ItemHolder146 Default;
        protected internal static ItemHolder146 Shared;
    }
    internal sealed class ItemHolder147
    {
        protected internal static ItemHolder147 Shared;
    }
    internal sealed class ItemHolder148
    {
        protected internal static ItemHolder148 Shared;
    }
}
