using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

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

    internal sealed class AssemblyProvider
    {
        internal static Assembly Call()
        {
            return typeof(ResourceStrings2).Assembly;
        }
    }

    internal sealed class CanvasLeftSetter
    {
        internal static void Call(UIElement element, double length)
        {
            Canvas.SetLeft(element, length);
        }

        internal static void Invoke(UIElement element, double length) => Call(element, length);
    }

    internal sealed class ColumnOffsetSetter
    {
        internal static void Call(UIElement element, double length)
        {
            Canvas.SetTop(element, length);
        }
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

    internal sealed class CurrentHolder45
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.TranslateTransition();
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

    internal sealed class EventQueue
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.RotateTransition();
        }
    }

    internal sealed class FilterChain
    {
        internal static Stream Invoke(Assembly assembly, string name)
        {
            return assembly.GetManifestResourceStream(name);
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

    internal sealed class InstanceHolder0012
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.FadeTransition();
        }
    }

    internal sealed class InstanceHolder0112
    {
        internal static void Invoke(Image image, ImageSource value)
        {
            image.Source = value;
        }
    }

    internal sealed class InstanceHolder0184
    {
        internal static string Call(string str0, string str1, string str2, string str3)
        {
            return string.Concat(str0, str1, str2, str3);
        }
    }

    internal sealed class InstanceHolder0373
    {
        internal static void Call(UIElement element, EventHandler handler)
        {
            element.LayoutUpdated -= handler;
        }
    }

    internal sealed class InstanceHolder0394
    {
        internal static Encoding Call()
        {
            return Encoding.UTF8;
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

    internal sealed class InstanceHolder129
    {
        internal static Transitionals.Transition Create()
        {
            return new Transitionals.Transitions.ScaleTransition();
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

    internal sealed class InstanceHolder141
    {
        internal static void Invoke(FrameworkElement element, double value)
        {
            element.Width = value;
        }

        internal static void Apply(FrameworkElement element, double value) => Invoke(element, value);
    }

    internal sealed class InstanceHolder143
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.ShadowDepth = value;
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

    internal sealed class ResourceLoader
    {
        internal static void Invoke(object component, Uri resourceLocator)
        {
            Application.LoadComponent(component, resourceLocator);
        }

        internal static void CallStatic(object component, Uri resourceLocator) => Invoke(component, resourceLocator);
    }

    internal sealed class SelfHolder033
    {
        internal static void Invoke(FrameworkElement element, double value)
        {
            element.Height = value;
        }

        internal static void Apply(FrameworkElement element, double value) => Invoke(element, value);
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

    internal sealed class SelfHolder059
    {
        internal static void Call(UIElement element, EventHandler handler)
        {
            element.LayoutUpdated += handler;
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

    internal sealed class SelfHolder096
    {
        internal static void Invoke(DropShadowEffect effect, double value)
        {
            effect.BlurRadius = value;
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

    internal sealed class SlotHolder070
    {
        internal static string Call(string str)
        {
            return string.Intern(str);
        }
    }

    internal sealed class SlotHolder123
    {
        internal static void Invoke(UIElement element)
        {
            element.InvalidateVisual();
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
}
