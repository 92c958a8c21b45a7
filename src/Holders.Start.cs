using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System;

namespace App
{
    internal sealed class OperationStatusReader
    {
        /// <summary>
        /// Status only reports progress. Pending means the callback has not started yet, and only a
        /// pending operation can still be aborted.
        /// </summary>
        internal static DispatcherOperationStatus CallInstance(DispatcherOperation operation)
        {
            return operation.Status;
        }
    }

    internal sealed class CollectionEnumeratorGetter
    {
        /// <summary>
        /// This enumerator holds native COM objects and should be disposed once the walk ends.
        /// </summary>
        internal static ManagementObjectCollection.ManagementObjectEnumerator CallInstance(ManagementObjectCollection collection)
        {
            return collection.GetEnumerator();
        }
    }

    internal sealed class ElementNameReader
    {
        internal static string Apply(FrameworkElement element)
        {
            return element.Name;
        }
    }

    internal sealed class WindowTitleSetter
    {
        internal static void Invoke(Window window, string title)
        {
            window.Title = title;
        }
    }

    internal sealed class StreamReaderFactory
    {
        /// <summary>
        /// By default the reader checks for a byte order mark. If the file starts with one, that
        /// encoding replaces the one passed in.
        /// </summary>
        internal static StreamReader CallStatic(string path, Encoding encoding)
        {
            return new StreamReader(path, encoding);
        }
    }


    internal sealed class LowerCaseConverter
    {
        internal static string Invoke(string value)
        {
            // This uses the current culture's casing rules, so the same text can lower-case
            // differently on machines with different cultures.
            return value.ToLower();
        }
    }

    internal sealed class WindowStateSetter
    {
        internal static void Invoke(Window window, WindowState state)
        {
            window.WindowState = state;
        }
    }

    internal sealed class EnumeratorCurrent
    {
        internal static object CallInstance(IEnumerator enumerator)
        {
            return enumerator.Current;
        }

        internal static object Current(IEnumerator enumerator) => CallInstance(enumerator);
    }

    internal sealed class EnumeratorFactory
    {
        internal static IEnumerator CallInstance(InternalDataCollectionBase collection)
        {
            return collection.GetEnumerator();
        }

        internal static IEnumerator GetEnumerator(InternalDataCollectionBase collection) => CallInstance(collection);
    }

    internal sealed class EnumeratorMover
    {
        /// <summary>
        /// The first call to MoveNext on a collection from GetInstances runs the WMI query. Query
        /// errors surface here, not when the collection is made.
        /// </summary>
        internal static bool CallInstance(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }
    }

    internal sealed class ExitHelper
    {
        internal static void CallStatic(int exitCode)
        {
            // This never returns. The process ends with exitCode, so no code after the call runs.
            Environment.Exit(exitCode);
        }
    }

    internal sealed class SplashContentPanelReader
    {
        internal static UserControl Invoke(SplashWindow2 window)
        {
            return window.ContentPanel;
        }
    }

    internal sealed class EnumeratorAdvancer
    {
        internal static bool CallInstance(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        internal static bool MoveNext(IEnumerator enumerator) => CallInstance(enumerator);
    }

    internal sealed class WorkAreaReader
    {
        internal static Rect Invoke()
        {
            // The area is in device-independent units and covers only the primary monitor, without
            // the taskbar.
            return SystemParameters.WorkArea;
        }
    }

    internal sealed class BaseDirectoryReader
    {
        internal static string CallInstance(AppDomain domain)
        {
            return domain.BaseDirectory;
        }
    }

    internal sealed class MergedDictionaryRemover
    {
        internal static void CallInstance(System.Collections.ObjectModel.Collection<ResourceDictionary> dictionaries, int index)
        {
            // This throws ArgumentOutOfRangeException unless index is from 0 to Count - 1.
            dictionaries.RemoveAt(index);
        }
    }

    internal sealed class CompatibleTextRenderingDefaultSetter
    {
        internal static void CallStatic(bool defaultValue)
        {
            // This must run before the first Windows Forms window is created, or it throws
            // InvalidOperationException.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(defaultValue);
        }
    }

    internal sealed class SplashTitleMessageReader
    {
        internal static string Invoke(SplashWindow2 window)
        {
            return window.TitleMsg;
        }
    }

    internal sealed class FrameContinueSetter
    {
        internal static void CallInstance(DispatcherFrame frame, bool value)
        {
            // Setting false makes the matching PushFrame return once the dispatcher finishes its
            // current work item. This is the only way such a frame ends.
            frame.Continue = value;
        }
    }

    internal sealed class StringSplitter
    {
        internal static string[] CallInstance(string value, char[] separators)
        {
            // An empty or null separator array splits on white space. Adjacent separators produce
            // empty entries, which are kept.
            return value.Split(separators);
        }

        internal static string[] Split(string value, char[] separators) => CallInstance(value, separators);
    }

    internal sealed class ProcessListReader
    {
        internal static Process[] CallStatic()
        {
            // Every Process here holds a handle until it is disposed.
            return Process.GetProcesses();
        }
    }

    internal sealed class PropertyValueReader
    {
        internal static object CallInstance(PropertyData property)
        {
            // Value may be null when the instance has no value for the property.
            return property.Value;
        }
    }

    internal sealed class StringReplacer
    {
        internal static string CallInstance(string value, string oldValue, string newValue)
        {
            // oldValue must not be empty, or this throws ArgumentException. A null newValue
            // removes every match.
            return value.Replace(oldValue, newValue);
        }

        internal static string Apply(string value, string oldValue, string newValue) => CallInstance(value, oldValue, newValue);

        internal static string Invoke(string value, string oldValue, string newValue) => CallInstance(value, oldValue, newValue);
    }

    internal sealed class ColumnNameReader
    {
        internal static string CallInstance(DataColumn column)
        {
            return column.ColumnName;
        }
    }

    internal sealed class ManagementEnumeratorCurrent
    {
        internal static ManagementBaseObject CallInstance(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
        {
            return enumerator.Current;
        }
    }

    internal sealed class OperationAborter
    {
        internal static bool CallInstance(DispatcherOperation operation)
        {
            // This returns false if the callback has already started or finished. A true result
            // means it will never run.
            return operation.Abort();
        }
    }

    internal sealed class StringInequality
    {
        internal static bool CallStatic(string left, string right)
        {
            // The comparison is ordinal and case-sensitive, and two null strings count as equal.
            return left != right;
        }

        internal static bool Call(string left, string right) => CallStatic(left, right);

        internal static bool Invoke(string left, string right) => CallStatic(left, right);

        internal static bool NotEqual(string left, string right) => CallStatic(left, right);

        internal static bool AreEqual(string left, string right)
        {
            return left == right;
        }
    }

    internal sealed class MergedDictionaryInserter
    {
        internal static void CallInstance(System.Collections.ObjectModel.Collection<ResourceDictionary> dictionaries, int index, ResourceDictionary dictionary)
        {
            // index may equal Count, which appends. Later dictionaries win on key lookups, so the
            // position decides which resources take effect.
            dictionaries.Insert(index, dictionary);
        }
    }

    internal sealed class ManagementPropertiesReader
    {
        internal static PropertyDataCollection CallInstance(ManagementObject managementObject)
        {
            return managementObject.Properties;
        }
    }

    internal sealed class WindowTopSetter
    {
        internal static void Invoke(Window window, double top)
        {
            window.Top = top;
        }
    }

    internal sealed class ObjectDisposer
    {
        internal static void CallInstance(IDisposable disposable)
        {
            disposable.Dispose();
        }

        internal static void Dispose(IDisposable disposable) => CallInstance(disposable);

        internal static void Invoke(IDisposable disposable) => CallInstance(disposable);
    }

    internal sealed class DispatcherBeginInvoker
    {
        internal static DispatcherOperation CallInstance(Dispatcher dispatcher, DispatcherPriority priority, DispatcherOperationCallback method, object arg)
        {
            return dispatcher.BeginInvoke(priority, method, arg);
        }
    }

    internal sealed class TagReader
    {
        internal static object Apply(FrameworkElement element)
        {
            return element.Tag;
        }
    }

    internal sealed class WindowLeftSetter
    {
        internal static void Invoke(Window window, double left)
        {
            window.Left = left;
        }
    }

    internal sealed class StringBytesEncoder
    {
        internal static byte[] Invoke(Encoding encoding, string text)
        {
            return encoding.GetBytes(text);
        }
    }

    internal sealed class RowCountReader
    {
        internal static int CountOf(DataRowCollection rows)
        {
            return rows.Count;
        }

        internal static int Invoke(DataRowCollection rows) => CountOf(rows);
    }

    internal sealed class PropertyDataLookup
    {
        internal static PropertyData CallInstance(PropertyDataCollection properties, string propertyName)
        {
            // An unknown property name throws ManagementException; the indexer never returns null.
            return properties[propertyName];
        }
    }

    internal sealed class DispatcherFramePusher
    {
        internal static void CallStatic(DispatcherFrame frame)
        {
            // This blocks and runs a nested message loop on the calling thread until the frame's
            // Continue is set to false.
            Dispatcher.PushFrame(frame);
        }
    }

    internal sealed class StringEndTrimmer
    {
        internal static string CallInstance(string value, char[] trimChars)
        {
            // An empty or null trimChars array trims white space instead of nothing.
            return value.TrimEnd(trimChars);
        }

        internal static string TrimEnd(string value, char[] trimChars) => CallInstance(value, trimChars);
    }

    internal sealed class ApplicationResourcesReader
    {
        internal static ResourceDictionary CallInstance(Application application)
        {
            return application.Resources;
        }
    }

    internal sealed class ChildAdder
    {
        internal static int Apply(UIElementCollection children, UIElement element)
        {
            // The return value is the index the element was added at.
            return children.Add(element);
        }
    }

    internal sealed class ManagementClassFactory
    {
        internal static ManagementClass CallStatic(string path)
        {
            // The path names a WMI class. Nothing connects until GetInstances is enumerated.
            return new ManagementClass(path);
        }
    }

    internal sealed class ManagementInstancesReader
    {
        internal static ManagementObjectCollection CallInstance(ManagementClass managementClass)
        {
            return managementClass.GetInstances();
        }
    }

    internal sealed class ThreeStringConcatenator
    {
        internal static string CallStatic(string str0, string str1, string str2)
        {
            // A null argument counts as an empty string, so the result is never null.
            return string.Concat(str0, str1, str2);
        }

        internal static string Build(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Call(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Combine(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Join(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Run(string str0, string str1, string str2) => CallStatic(str0, str1, str2);
    }

    internal sealed class PanelChildrenReader
    {
        internal static UIElementCollection Apply(Panel panel)
        {
            return panel.Children;
        }
    }

    internal sealed class CurrentDomainReader
    {
        internal static AppDomain CallStatic()
        {
            // This always returns the current domain. BaseDirectory on it is the application
            // folder, not the working directory.
            return AppDomain.CurrentDomain;
        }
    }

    internal sealed class ReaderCloser
    {
        internal static void CallInstance(StreamReader reader)
        {
            reader.Close();
        }
    }

    internal sealed class RectHeightReader
    {
        /// <summary>
        /// The rect is passed by ref so the struct is read in place rather than copied.
        /// </summary>
        internal static double Invoke(ref Rect rect)
        {
            return rect.Height;
        }
    }

    internal sealed class RuntimeInitializer
    {
        internal static void Initialize()
        {
            // Nothing has to be prepared before the application object is made: the string table
            // loads itself in the static constructor of ResourceStrings2, and the settings and the
            // database open on first use.
        }
    }

    internal sealed class CurrentDispatcherReader
    {
        internal static Dispatcher CallStatic()
        {
            // This creates a dispatcher for the calling thread if that thread has none yet.
            return Dispatcher.CurrentDispatcher;
        }
    }

    internal sealed class TableColumnsReader
    {
        internal static DataColumnCollection CallInstance(DataTable table)
        {
            return table.Columns;
        }

        internal static DataColumnCollection GetColumns(DataTable table) => CallInstance(table);
    }

    internal sealed class ApplicationRunner
    {
        internal static int CallInstance(Application application)
        {
            // This blocks until the application shuts down and returns its exit code. It can be
            // called only once per application.
            return application.Run();
        }
    }

    internal sealed class TextBlockTextReader
    {
        internal static string Apply(TextBlock block)
        {
            return block.Text;
        }

        internal static string Invoke(TextBlock block) => Apply(block);
    }

    internal sealed class StreamContentReader
    {
        internal static string CallInstance(StreamReader reader)
        {
            return reader.ReadToEnd();
        }
    }

    internal sealed class ProcessNameReader
    {
        internal static string CallInstance(Process process)
        {
            // This throws InvalidOperationException if the process has exited since it was listed.
            return process.ProcessName;
        }
    }

    internal sealed class ResourceDictionaryFactory
    {
        internal static ResourceDictionary CallStatic()
        {
            return new ResourceDictionary();
        }
    }

    internal sealed class StringContainsCheck
    {
        internal static bool CallInstance(string value, string part)
        {
            // The match is ordinal and case-sensitive. An empty part always matches, and a null
            // part throws.
            return value.Contains(part);
        }
    }

    internal sealed class RectWidthReader
    {
        internal static double Invoke(ref Rect rect)
        {
            return rect.Width;
        }
    }

    internal sealed class WindowShower
    {
        internal static void CallInstance(Window window)
        {
            window.Show();
        }

        internal static void Invoke(Window window) => CallInstance(window);
    }

    internal sealed class MessageBoxShower
    {
        internal static MessageBoxResult CallStatic(string text)
        {
            // This blocks the caller until the box is closed. A box shown before any window exists
            // has no owner.
            return MessageBox.Show(text);
        }
    }

    internal sealed class ControlBackgroundSetter
    {
        internal static void Apply(Control control, System.Windows.Media.Brush background)
        {
            control.Background = background;
        }
    }

    internal sealed class WindowCloser
    {
        internal static void Invoke(Window window)
        {
            window.Close();
        }
    }

    internal sealed class CurrentApplicationReader
    {
        internal static Application CallStatic()
        {
            // This is null until an Application object has been created in this domain.
            return Application.Current;
        }
    }

    internal sealed class StringTrimmer
    {
        internal static string Invoke(string value)
        {
            // Only leading and trailing white space is removed; inner spaces stay.
            return value.Trim();
        }
    }

    internal sealed class StartupArgsGetter
    {
        internal static string[] CallInstance(StartupEventArgs e)
        {
            // Args holds only the command-line arguments, without the program path, and is empty
            // when there are none.
            return e.Args;
        }
    }

    internal sealed class VisualStylesEnabler
    {
        internal static void CallStatic()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
        }
    }

    internal sealed class RenderTierReader
    {
        internal static int CallStatic()
        {
            // The tier number is in the high word, so 0x00020000 reads as tier 2 after shifting
            // right by 16.
            return System.Windows.Media.RenderCapability.Tier;
        }
    }

    internal sealed class WindowHandleGetter
    {
        internal static IntPtr Invoke(System.Windows.Interop.WindowInteropHelper helper)
        {
            // The handle is IntPtr.Zero until the window's native window exists, which in the
            // usual case means after Show.
            return helper.Handle;
        }

        internal static IntPtr GetHandle(System.Windows.Interop.WindowInteropHelper helper) => Invoke(helper);
    }
}
