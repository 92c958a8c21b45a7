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
    internal sealed class PanelCanClickReader
    {
        internal static bool Invoke(ClickablePanel panel)
        {
            return panel.CanClick;
        }
    }

    internal sealed class ControlForegroundReader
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

    internal sealed class DurationSetter
    {
        internal static void Apply(Timeline timeline, Duration duration)
        {
            timeline.Duration = duration;
        }
    }

    internal sealed class ClickablePanelInitializer
    {
        internal static void Invoke(ClickablePanel panel)
        {
            panel.InitializeComponent();
        }
    }

    internal sealed class CompletedHandlerInvoker
    {
        internal static void Call(ClickablePanel.CompletedHandler handler)
        {
            handler();
        }
    }


    internal sealed class ThicknessInitializer
    {
        internal static void Invoke(ref Thickness thickness, double left, double top, double right, double bottom)
        {
            thickness = new Thickness(left, top, right, bottom);
        }
    }

    internal sealed class FadeTextControlInitializer
    {
        internal static void Invoke(FadeTextControl control)
        {
            control.InitializeComponent();
        }
    }

    internal sealed class AnimationFromSetter
    {
        internal static void Apply(DoubleAnimation animation, double? from)
        {
            animation.From = from;
        }
    }

    internal sealed class TimerIntervalSetter
    {
        internal static void Apply(DispatcherTimer timer, TimeSpan interval)
        {
            timer.Interval = interval;
        }
    }

    internal sealed class DurationFactory
    {
        internal static Duration Invoke(TimeSpan timeSpan)
        {
            return new Duration(timeSpan);
        }
    }

    internal sealed class TimeSpanFromMilliseconds
    {
        internal static TimeSpan Invoke(int milliseconds)
        {
            return TimeSpan.FromMilliseconds(milliseconds);
        }
    }

    internal sealed class FontFamilyReader
    {
        internal static FontFamily Invoke(Control control)
        {
            return control.FontFamily;
        }
    }

    internal sealed class TagSetter
    {
        internal static void Invoke(FrameworkElement element, string title)
        {
            element.Tag = title;
        }

        internal static void Apply(FrameworkElement element, string title) => Invoke(element, title);
    }

    internal sealed class TimerStopper
    {
        internal static void Apply(DispatcherTimer timer)
        {
            timer.Stop();
        }
    }

    internal sealed class DoubleAnimationFactory
    {
        internal static DoubleAnimation Invoke()
        {
            return new DoubleAnimation();
        }
    }

    internal sealed class AnimationToSetter
    {
        internal static void Apply(DoubleAnimation animation, double? to)
        {
            animation.To = to;
        }
    }

    internal sealed class BlackBrushSource
    {
        internal static Brush Invoke()
        {
            return Brushes.Black;
        }
    }

    internal sealed class FormattedTextFactory
    {
        internal static FormattedText Invoke(string text, CultureInfo culture, FlowDirection flowDirection, Typeface typeface, double emSize, Brush foreground)
        {
            return new FormattedText(text, culture, flowDirection, typeface, emSize, foreground);
        }
    }

    internal sealed class TimerStarter
    {
        internal static void Apply(DispatcherTimer timer)
        {
            timer.Start();
        }
    }

    internal sealed class ForegroundSetter
    {
        internal static void Apply(TextBlock block, Brush foreground)
        {
            block.Foreground = foreground;
        }
    }

    internal sealed class PulseTextReader
    {
        internal static string Invoke(PulseTextControl control)
        {
            return control.Text;
        }
    }


    internal sealed class FontWeightSetter
    {
        internal static void Apply(TextBlock block, FontWeight fontWeight)
        {
            block.FontWeight = fontWeight;
        }
    }

    internal sealed class MarginSetter
    {
        internal static void Apply(FrameworkElement element, Thickness margin)
        {
            element.Margin = margin;
        }
    }

    internal sealed class FontSizeReader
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

    internal sealed class FormattedTextHeightReader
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

    internal sealed class SelectDHNameSetter
    {
        internal static void Invoke(GalleryView view, string fileName)
        {
            view.SelectDHName = fileName;
        }
    }

    internal sealed class DelegateRemover
    {
        internal static Delegate Invoke(Delegate source, Delegate value)
        {
            return Delegate.Remove(source, value);
        }
    }

    internal sealed class CurrentCultureReader
    {
        internal static CultureInfo Invoke()
        {
            return CultureInfo.CurrentCulture;
        }
    }

    internal sealed class FadeTextReader
    {
        internal static string Invoke(FadeTextControl control)
        {
            return control.Text;
        }
    }

    internal sealed class PulseTextControlInitializer
    {
        internal static void Invoke(PulseTextControl control)
        {
            control.InitializeComponent();
        }
    }

    internal sealed class SizeHeightReader
    {
        internal static double Invoke(ref Size size)
        {
            return size.Height;
        }
    }

    internal sealed class MouseDownRemover
    {
        internal static void Invoke(UIElement element, MouseButtonEventHandler handler)
        {
            element.MouseDown -= handler;
        }
    }

    internal sealed class AnimationStarter
    {
        internal static void Apply(UIElement element, DependencyProperty property, AnimationTimeline animation)
        {
            element.BeginAnimation(property, animation);
        }
    }

    internal sealed class SpinnerFinishedRemover
    {
        internal static void Call(LoadingSpinner spinner, LoadingSpinner.CompletedHandler handler)
        {
            spinner.Finished -= handler;
        }
    }

    internal sealed class SpinnerFinishedAdder
    {
        internal static void Call(LoadingSpinner spinner, LoadingSpinner.CompletedHandler handler)
        {
            spinner.Finished += handler;
        }
    }

    internal sealed class FontWeightReader
    {
        internal static FontWeight Invoke(Control control)
        {
            return control.FontWeight;
        }
    }

    internal sealed class TimerTickRemover
    {
        internal static void Apply(DispatcherTimer timer, EventHandler handler)
        {
            timer.Tick -= handler;
        }
    }

    internal sealed class TimerTickAdder
    {
        internal static void Apply(DispatcherTimer timer, EventHandler handler)
        {
            timer.Tick += handler;
        }
    }

    internal sealed class AutoReverseSetter
    {
        internal static void Apply(Timeline timeline, bool autoReverse)
        {
            timeline.AutoReverse = autoReverse;
        }
    }

}
