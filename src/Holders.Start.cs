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
    internal sealed class ChannelMux
    {
        internal static DispatcherOperationStatus CallInstance(DispatcherOperation operation)
        {
            return operation.Status;
        }
    }

    internal sealed class CollectionEnumeratorGetter
    {
        internal static ManagementObjectCollection.ManagementObjectEnumerator CallInstance(ManagementObjectCollection collection)
        {
            return collection.GetEnumerator();
        }
    }

    internal sealed class ContentAccessor
    {
        internal static string Apply(FrameworkElement element)
        {
            return element.Name;
        }
    }

    internal sealed class CurrentHolder05
    {
        internal static void Invoke(Window window, string title)
        {
            window.Title = title;
        }
    }

    internal sealed class CurrentHolder126
    {
        internal static StreamReader CallStatic(string path, Encoding encoding)
        {
            return new StreamReader(path, encoding);
        }
    }

    internal sealed class CurrentHolder83
    {
        internal static int CallStatic(string value)
        {
            return Convert.ToInt32(value);
        }
    }

    internal sealed class DbNullChecker
    {
        internal static string c7b682c1c07f94d7663db73b9ff1d8429(string value)
        {
            return value.ToLower();
        }
    }

    internal sealed class DualHolder113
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
        internal static bool CallInstance(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }
    }

    internal sealed class ExitHelper
    {
        internal static void CallStatic(int exitCode)
        {
            Environment.Exit(exitCode);
        }
    }

    internal sealed class HeapStore
    {
        internal static UserControl Invoke(SplashWindow2 window)
        {
            return window.ContentPanel;
        }
    }

    internal sealed class InstanceHolder0073
    {
        internal static bool CallInstance(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        internal static bool MoveNext(IEnumerator enumerator) => CallInstance(enumerator);
    }

    internal sealed class InstanceHolder0152
    {
        internal static Rect Invoke()
        {
            return SystemParameters.WorkArea;
        }
    }

    internal sealed class InstanceHolder019
    {
        internal static string CallInstance(AppDomain domain)
        {
            return domain.BaseDirectory;
        }
    }

    internal sealed class InstanceHolder044
    {
        internal static void CallInstance(System.Collections.ObjectModel.Collection<ResourceDictionary> dictionaries, int index)
        {
            dictionaries.RemoveAt(index);
        }
    }

    internal sealed class InstanceHolder0532
    {
        internal static void CallStatic(bool defaultValue)
        {
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(defaultValue);
        }
    }

    internal sealed class InstanceHolder0733
    {
        internal static string Invoke(SplashWindow2 window)
        {
            return window.TitleMsg;
        }
    }

    internal sealed class InstanceHolder0754
    {
        internal static void CallInstance(DispatcherFrame frame, bool value)
        {
            frame.Continue = value;
        }
    }

    internal sealed class InstanceHolder0764
    {
        internal static string[] CallInstance(string value, char[] separators)
        {
            return value.Split(separators);
        }

        internal static string[] Split(string value, char[] separators) => CallInstance(value, separators);
    }

    internal sealed class InstanceHolder078
    {
        internal static Process[] CallStatic()
        {
            return Process.GetProcesses();
        }
    }

    internal sealed class InstanceHolder0803
    {
        internal static object CallInstance(PropertyData property)
        {
            return property.Value;
        }
    }

    internal sealed class InstanceHolder0844
    {
        internal static string CallInstance(string value, string oldValue, string newValue)
        {
            return value.Replace(oldValue, newValue);
        }

        internal static string Apply(string value, string oldValue, string newValue) => CallInstance(value, oldValue, newValue);

        internal static string Invoke(string value, string oldValue, string newValue) => CallInstance(value, oldValue, newValue);
    }

    internal sealed class InstanceHolder1022
    {
        internal static string CallInstance(DataColumn column)
        {
            return column.ColumnName;
        }
    }

    internal sealed class InstanceHolder108
    {
        internal static ManagementBaseObject CallInstance(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
        {
            return enumerator.Current;
        }
    }

    internal sealed class InstanceHolder1142
    {
        internal static bool CallInstance(DispatcherOperation operation)
        {
            return operation.Abort();
        }
    }

    internal sealed class InstanceHolder115
    {
        internal static bool CallStatic(string left, string right)
        {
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

    internal sealed class InstanceHolder117
    {
        internal static void CallInstance(System.Collections.ObjectModel.Collection<ResourceDictionary> dictionaries, int index, ResourceDictionary dictionary)
        {
            dictionaries.Insert(index, dictionary);
        }
    }

    internal sealed class InstanceHolder1192
    {
        internal static PropertyDataCollection CallInstance(ManagementObject managementObject)
        {
            return managementObject.Properties;
        }
    }

    internal sealed class InstanceHolder1252
    {
        internal static void Invoke(Window window, double top)
        {
            window.Top = top;
        }
    }

    internal sealed class InstanceHolder1282
    {
        internal static void CallInstance(IDisposable disposable)
        {
            disposable.Dispose();
        }

        internal static void Dispose(IDisposable disposable) => CallInstance(disposable);

        internal static void Invoke(IDisposable disposable) => CallInstance(disposable);
    }

    internal sealed class InstanceHolder1284
    {
        internal static DispatcherOperation CallInstance(Dispatcher dispatcher, DispatcherPriority priority, DispatcherOperationCallback method, object arg)
        {
            return dispatcher.BeginInvoke(priority, method, arg);
        }
    }

    internal sealed class InstanceHolder1354
    {
        internal static object Apply(FrameworkElement element)
        {
            return element.Tag;
        }
    }

    internal sealed class InstanceHolder139
    {
        internal static void Invoke(Window window, double left)
        {
            window.Left = left;
        }
    }

    internal sealed class InstanceHolder1404
    {
        internal static byte[] c7b682c1c07f94d7663db73b9ff1d8429(Encoding encoding, string text)
        {
            return encoding.GetBytes(text);
        }
    }

    internal sealed class InstanceHolder1415
    {
        internal static int CountOf(DataRowCollection rows)
        {
            return rows.Count;
        }

        internal static int Invoke(DataRowCollection rows) => CountOf(rows);
    }

    internal sealed class InstanceHolder1424
    {
        internal static PropertyData CallInstance(PropertyDataCollection properties, string propertyName)
        {
            return properties[propertyName];
        }
    }

    internal sealed class InstanceHolder148
    {
        internal static void CallStatic(DispatcherFrame frame)
        {
            Dispatcher.PushFrame(frame);
        }
    }

    internal sealed class InstanceHolder33
    {
        internal static string CallInstance(string value, char[] trimChars)
        {
            return value.TrimEnd(trimChars);
        }

        internal static string TrimEnd(string value, char[] trimChars) => CallInstance(value, trimChars);
    }

    internal sealed class InstanceHolder39
    {
        internal static ResourceDictionary CallInstance(Application application)
        {
            return application.Resources;
        }
    }

    internal sealed class ItemsSourceSetter
    {
        internal static int Apply(UIElementCollection children, UIElement element)
        {
            return children.Add(element);
        }
    }

    internal sealed class ManagementClassFactory
    {
        internal static ManagementClass CallStatic(string path)
        {
            return new ManagementClass(path);
        }
    }

    internal sealed class OrderQueue
    {
        internal static ManagementObjectCollection CallInstance(ManagementClass managementClass)
        {
            return managementClass.GetInstances();
        }
    }

    internal sealed class PageUrlBuilder
    {
        internal static string CallStatic(string str0, string str1, string str2)
        {
            return string.Concat(str0, str1, str2);
        }

        internal static string Build(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Call(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Combine(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Join(string str0, string str1, string str2) => CallStatic(str0, str1, str2);

        internal static string Run(string str0, string str1, string str2) => CallStatic(str0, str1, str2);
    }

    internal sealed class ParserTable
    {
        internal static UIElementCollection Apply(Panel panel)
        {
            return panel.Children;
        }
    }

    internal sealed class PivotTable
    {
        internal static AppDomain CallStatic()
        {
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

    internal sealed class SelfHolder010
    {
        internal static Dispatcher CallStatic()
        {
            return Dispatcher.CurrentDispatcher;
        }
    }

    internal sealed class SelfHolder034
    {
        internal static DataColumnCollection CallInstance(DataTable table)
        {
            return table.Columns;
        }

        internal static DataColumnCollection GetColumns(DataTable table) => CallInstance(table);
    }

    internal sealed class SelfHolder074
    {
        internal static int CallInstance(Application application)
        {
            return application.Run();
        }
    }

    internal sealed class SelfHolder080
    {
        internal static string Apply(TextBlock block)
        {
            return block.Text;
        }

        internal static string Invoke(TextBlock block) => Apply(block);
    }

    internal sealed class SelfHolder081
    {
        internal static string CallInstance(StreamReader reader)
        {
            return reader.ReadToEnd();
        }
    }

    internal sealed class SelfHolder083
    {
        internal static string CallInstance(Process process)
        {
            return process.ProcessName;
        }
    }

    internal sealed class SelfHolder098
    {
        internal static ResourceDictionary CallStatic()
        {
            return new ResourceDictionary();
        }
    }

    internal sealed class SlotHolder035
    {
        internal static bool CallInstance(string value, string part)
        {
            return value.Contains(part);
        }
    }

    internal sealed class SlotHolder059
    {
        internal static double Invoke(ref Rect rect)
        {
            return rect.Width;
        }
    }

    internal sealed class SlotHolder066
    {
        internal static void CallInstance(Window window)
        {
            window.Show();
        }

        internal static void Invoke(Window window) => CallInstance(window);
    }

    internal sealed class SlotHolder068
    {
        internal static MessageBoxResult CallStatic(string text)
        {
            return MessageBox.Show(text);
        }
    }

    internal sealed class SlotHolder071
    {
        internal static void Apply(Control control, System.Windows.Media.Brush background)
        {
            control.Background = background;
        }
    }

    internal sealed class SlotHolder080
    {
        internal static void Invoke(Window window)
        {
            window.Close();
        }
    }

    internal sealed class SlotHolder101
    {
        internal static Application CallStatic()
        {
            return Application.Current;
        }
    }

    internal sealed class SlotHolder124
    {
        internal static string Invoke(string value)
        {
            return value.Trim();
        }
    }

    internal sealed class StartupArgsGetter
    {
        internal static string[] CallInstance(StartupEventArgs e)
        {
            return e.Args;
        }
    }

    internal sealed class StartupInitializer
    {
        internal static void CallStatic()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
        }
    }

    internal sealed class SystemInfoReader
    {
        internal static int CallStatic()
        {
            return System.Windows.Media.RenderCapability.Tier;
        }
    }

    internal sealed class WindowHandleGetter
    {
        internal static IntPtr Invoke(System.Windows.Interop.WindowInteropHelper helper)
        {
            return helper.Handle;
        }

        internal static IntPtr GetHandle(System.Windows.Interop.WindowInteropHelper helper) => Invoke(helper);
    }
}
