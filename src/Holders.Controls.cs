using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows;
using System;

namespace App
{
    internal sealed class ClickCheckHolder
    {
        internal static bool Invoke(ClickablePanel panel)
        {
            return panel.CanClick;
        }
    }

    internal sealed class ControlStyleReader
    {
        internal static Brush Invoke(Control control)
        {
            return control.Foreground;
        }
    }

    internal sealed class DelegateCombiner
    {
        internal static Delegate Invoke(Delegate a, Delegate b)
        {
            return Delegate.Combine(a, b);
        }
    }

    internal sealed class FontFamilySetter
    {
        internal static void Apply(TextBlock block, FontFamily fontFamily)
        {
            block.FontFamily = fontFamily;
        }
    }

    internal sealed class FontSizeSetter
    {
        internal static void Apply(TextBlock block, double fontSize)
        {
            block.FontSize = fontSize;
        }
    }

    internal sealed class HashBank
    {
        internal static void Apply(Timeline timeline, Duration duration)
        {
            timeline.Duration = duration;
        }
    }

    internal sealed class InitHolder
    {
        internal static void Invoke(ClickablePanel panel)
        {
            panel.InitializeComponent();
        }
    }

    internal sealed class InstanceHolder0054
    {
        internal static void Call(ClickablePanel.CompletedHandler handler)
        {
            handler();
        }
    }

    internal sealed class InstanceHolder0113
    {
        internal static Brush Invoke(Control control)
        {
            return control.Foreground;
        }
    }

    internal sealed class InstanceHolder0244
    {
        internal static void Invoke(ref Thickness thickness, double left, double top, double right, double bottom)
        {
            thickness = new Thickness(left, top, right, bottom);
        }
    }

    internal sealed class InstanceHolder0252
    {
        internal static void Invoke(FadeTextControl control)
        {
            control.InitializeComponent();
        }
    }

    internal sealed class InstanceHolder0263
    {
        internal static void Apply(DoubleAnimation animation, double? from)
        {
            animation.From = from;
        }
    }

    internal sealed class InstanceHolder0272
    {
        internal static void Apply(DispatcherTimer timer, TimeSpan interval)
        {
            timer.Interval = interval;
        }
    }

    internal sealed class InstanceHolder0344
    {
        internal static Duration Invoke(TimeSpan timeSpan)
        {
            return new Duration(timeSpan);
        }
    }

    internal sealed class InstanceHolder0424
    {
        internal static TimeSpan Invoke(int milliseconds)
        {
            return TimeSpan.FromMilliseconds(milliseconds);
        }
    }

    internal sealed class InstanceHolder0664
    {
        internal static FontFamily Invoke(Control control)
        {
            return control.FontFamily;
        }
    }

    internal sealed class InstanceHolder0752
    {
        internal static void Invoke(FrameworkElement element, string title)
        {
            element.Tag = title;
        }

        internal static void Apply(FrameworkElement element, string title) => Invoke(element, title);
    }

    internal sealed class InstanceHolder094
    {
        internal static void Apply(DispatcherTimer timer)
        {
            timer.Stop();
        }
    }

    internal sealed class InstanceHolder099
    {
        internal static DoubleAnimation Invoke()
        {
            return new DoubleAnimation();
        }
    }

    internal sealed class InstanceHolder102
    {
        internal static void Apply(DoubleAnimation animation, double? to)
        {
            animation.To = to;
        }
    }

    internal sealed class InstanceHolder1054
    {
        internal static Brush Invoke()
        {
            return Brushes.Black;
        }
    }

    internal sealed class InstanceHolder1063
    {
        internal static FormattedText Invoke(string text, CultureInfo culture, FlowDirection flowDirection, Typeface typeface, double emSize, Brush foreground)
        {
            return new FormattedText(text, culture, flowDirection, typeface, emSize, foreground);
        }
    }

    internal sealed class InstanceHolder1132
    {
        internal static void Apply(DispatcherTimer timer)
        {
            timer.Start();
        }
    }

    internal sealed class InstanceHolder12
    {
        internal static void Apply(TextBlock block, Brush foreground)
        {
            block.Foreground = foreground;
        }
    }

    internal sealed class InstanceHolder1243
    {
        internal static string Invoke(PulseTextControl control)
        {
            return control.Text;
        }
    }

    internal sealed class InstanceHolder142
    {
        internal static double Invoke(FrameworkElement element)
        {
            return element.ActualWidth;
        }
    }

    internal sealed class LabelStyleSetter
    {
        internal static void Apply(TextBlock block, FontWeight fontWeight)
        {
            block.FontWeight = fontWeight;
        }
    }

    internal sealed class MarginHelper
    {
        internal static void Apply(FrameworkElement element, Thickness margin)
        {
            element.Margin = margin;
        }
    }

    internal sealed class ObserverList
    {
        internal static double Invoke(Control control)
        {
            return control.FontSize;
        }
    }

    internal sealed class OpacityReader
    {
        internal static double Apply(Brush brush)
        {
            return brush.Opacity;
        }
    }

    internal sealed class Provider
    {
        internal static double Apply(FormattedText text)
        {
            return text.Height;
        }
    }

    internal sealed class RepeatForeverSource
    {
        internal static RepeatBehavior Invoke()
        {
            return RepeatBehavior.Forever;
        }
    }

    internal sealed class RepeatSetter
    {
        internal static void Apply(Timeline timeline, RepeatBehavior repeatBehavior)
        {
            timeline.RepeatBehavior = repeatBehavior;
        }
    }

    internal sealed class SelfHolder025
    {
        internal static void Invoke(GalleryView view, string fileName)
        {
            view.SelectDHName = fileName;
        }
    }

    internal sealed class SelfHolder032
    {
        internal static Delegate Invoke(Delegate source, Delegate value)
        {
            return Delegate.Remove(source, value);
        }
    }

    internal sealed class SelfHolder042
    {
        internal static CultureInfo Invoke()
        {
            return CultureInfo.CurrentCulture;
        }
    }

    internal sealed class SelfHolder068
    {
        internal static string Invoke(FadeTextControl control)
        {
            return control.Text;
        }
    }

    internal sealed class SelfHolder079
    {
        internal static void Invoke(PulseTextControl control)
        {
            control.InitializeComponent();
        }
    }

    internal sealed class SizeWidthGetter
    {
        internal static double Invoke(ref Size size)
        {
            return size.Height;
        }
    }

    internal sealed class SlotHolder015
    {
        internal static void Invoke(UIElement element, MouseButtonEventHandler handler)
        {
            element.MouseDown -= handler;
        }
    }

    internal sealed class SlotHolder074
    {
        internal static void Apply(UIElement element, DependencyProperty property, AnimationTimeline animation)
        {
            element.BeginAnimation(property, animation);
        }
    }

    internal sealed class SpinnerHolder1
    {
        internal static void Call(LoadingSpinner spinner, LoadingSpinner.CompletedHandler handler)
        {
            spinner.Finished -= handler;
        }
    }

    internal sealed class SpinnerHolder2
    {
        internal static void Call(LoadingSpinner spinner, LoadingSpinner.CompletedHandler handler)
        {
            spinner.Finished += handler;
        }
    }

    internal sealed class TickerFeed
    {
        internal static FontWeight Invoke(Control control)
        {
            return control.FontWeight;
        }
    }

    internal sealed class TimerTickHook
    {
        internal static void Apply(DispatcherTimer timer, EventHandler handler)
        {
            timer.Tick -= handler;
        }
    }

    internal sealed class TimerTickHook2
    {
        internal static void Apply(DispatcherTimer timer, EventHandler handler)
        {
            timer.Tick += handler;
        }
    }

    internal sealed class TreeNodeSet
    {
        internal static void Apply(Timeline timeline, bool autoReverse)
        {
            timeline.AutoReverse = autoReverse;
        }
    }

    internal sealed class WindowHeightReader
    {
        internal static double Invoke(FrameworkElement element)
        {
            return element.ActualHeight;
        }
    }
}
