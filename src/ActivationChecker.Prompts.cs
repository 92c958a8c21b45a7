using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Shell;
using System.IO;
using Path = System.IO.Path;
namespace App
{
    internal partial class ActivationChecker
    {
        /// <summary>
        /// 闪光
        /// </summary>
        /// <param name="message"></param>
        /// <param name="element"></param>

        public void PlayHighlight(string message, FrameworkElement element)
        {
            // The message is shown before the flash starts, so the animation only begins once that
            // call returns.
            ShowMessageBox(message);
            SolidColorBrush brush = new SolidColorBrush();
            ColorAnimation animation = new ColorAnimation();
            animation.From = Colors.Red;
            animation.To = Colors.Yellow;
            // Each repeat runs 200 ms red to yellow and, with AutoReverse, 200 ms back, so three
            // repeats flash for about 1.2 s and end on red.
            animation.RepeatBehavior = new RepeatBehavior(3);
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(200));
            animation.AutoReverse = true;
            brush.BeginAnimation(SolidColorBrush.ColorProperty, animation);
            // The brush is already animating when it is assigned, so the element picks up the
            // running colour straight away.
            element.SetValue(Control.BackgroundProperty, brush);

        }

        public bool PromptSave(string message, Window owner)
        {
            if (AppConfig.HideDialog)
            {
                // This box is always owned by the main window, not by any window passed in, and
                // Yes is the default button.
                if (MessageBox.Show(Application.Current.MainWindow, message, "", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                ConfirmDialog dialog = new ConfirmDialog();
                dialog.Msg = message;
 
                // Any exception while sizing or owning the dialog is swallowed, and the dialog is
                // still shown with whatever was set before the failure.
                try
                {

                    // Windows whose title contains one of these resource strings are covered
                    // exactly by the dialog at their current rendered size.
                    if (owner.Title.Contains(ResourceStrings2.GetResourceString(10290)) || owner.Title.Contains(ResourceStrings2.GetResourceString(10313)) || owner.Title.Contains(ResourceStrings2.GetResourceString(10336)))
                    {
                        dialog.Width = owner.ActualWidth;
                        dialog.Height = owner.ActualHeight;
                    }
                    else
                    {
                        // Both dimensions are scaled by PageWidthDpi; for example, a page width of
                        // 1024 with a factor of 1.25 gives a dialog width of 1280.
                        dialog.Width = AppConfig.PageWidth * AppConfig.PageWidthDpi;
                        dialog.Height = AppConfig.PageHeight * AppConfig.PageWidthDpi;
                    }
                    dialog.Left = owner.Left;
                    dialog.Top = owner.Top;
                    // Copying WindowState and Topmost keeps the dialog in the same maximised or
                    // topmost state as its owner.
                    dialog.WindowState = owner.WindowState;
                    dialog.Topmost = owner.Topmost;
                    dialog.Owner = owner;
                }
                catch
                {
                }
                dialog.ShowDialog();
                // Closing the dialog without confirming counts as No.
                if (dialog.IsConfired)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }


        }

        public bool PromptSave(string message)
        {
            // Defaults to the most recently opened window. This throws when no window is open,
            // because the index becomes -1.
            Window owner = Application.Current.Windows[Application.Current.Windows.Count - 1];
            if (owner.Title.Contains(ResourceStrings2.GetResourceString(10384)) || owner.Title.Contains(ResourceStrings2.GetResourceString(10409)) || owner.Title.Contains(ResourceStrings2.GetResourceString(10432)) || owner.Title.Contains(ResourceStrings2.GetResourceString(10290)))
            {
                // The whole list is scanned without breaking, so the last window whose title
                // matches wins.
                for (int num = 0; num < Application.Current.Windows.Count; num++)
                {
                    if (Application.Current.Windows[num].Title.Contains(ResourceStrings2.GetResourceString(10290))) 
                    {
                        owner = Application.Current.Windows[num];
                    }
                }
            }
            return PromptSave(message, owner);
        }
        /// <summary>
        /// obj is ignored; this overload exists only to match the shape of its callers.
        /// </summary>
        public bool PromptSave(string message, string obj)
        {
            return PromptSave(message);
        }
        

        public int ResolveBaseStatus()
        {
            string xx = GetSegmentA();
            string file = string.Concat(GetSegmentB(), GetSegmentC());
            string val = string.Concat(GetSegmentE(), GetSegmentB(), AppConfig.ProductCode);

            // Path.Combine drops every earlier part once a later part is rooted, so the compared
            // string depends on the segment contents as well as their order. Each Resolve method
            // uses its own order and its own stored value.
            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10501))
            {
                return int.Parse(ResourceStrings2.GetResourceString(8453));
            }
            // Every Resolve method falls back to the same shared status code when the strings
            // differ.
            return int.Parse(ResourceStrings2.GetResourceString(8370));
        }
        public int ResolveProgramStatus()
        {
            string xx = GetSegmentC();
            string file = string.Concat(GetSegmentB(), GetSegmentD());
            string val = string.Concat(GetSegmentE(), GetSegmentA(), AppConfig.ProductCode);

            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10570))
            {
                return int.Parse(ResourceStrings2.GetResourceString(8533));
            }
            return int.Parse(ResourceStrings2.GetResourceString(8370));
        }
        public int ResolveDataStatus()
        {
            string xx = GetSegmentD();
            string file = string.Concat(GetSegmentB(), GetSegmentA());
            string val = string.Concat(GetSegmentE(), GetSegmentC(), AppConfig.DataCode);

            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10641))
            {
                return int.Parse(ResourceStrings2.GetResourceString(10710));
            }
            return int.Parse(ResourceStrings2.GetResourceString(8370));
        }
        public int ResolveLogStatus()
        {
            string xx = GetSegmentD();
            string file = string.Concat(GetSegmentA(), GetSegmentC());
            string val = string.Concat(GetSegmentB(), GetSegmentE(), AppConfig.DataCode);

            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10719))
            {
                return int.Parse(ResourceStrings2.GetResourceString(10790));
            }
            return int.Parse(ResourceStrings2.GetResourceString(8370));
        }
        public int ResolveConfigStatus()
        {

            string xx = GetSegmentB();
            string file = string.Concat(GetSegmentA(), GetSegmentC());
            string val = string.Concat(GetSegmentE(), GetSegmentB(), AppConfig.DataCode);

            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10797))
            {
                return int.Parse(ResourceStrings2.GetResourceString(10868));
            }
            return int.Parse(ResourceStrings2.GetResourceString(8370));
        }
        public int ResolveCacheStatus()
        {

            string xx = GetSegmentC();
            string file = string.Concat(GetSegmentC(), GetSegmentA());
            // Here val is itself a combined path, so it carries separators of its own before the
            // outer combine.
            string val = Path.Combine(GetSegmentC(), GetSegmentD(), AppConfig.CacheCode);

            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10879))
            {
                return int.Parse(ResourceStrings2.GetResourceString(10948));
            }
            return int.Parse(ResourceStrings2.GetResourceString(8370));
        }

        public bool NeedsUpdate()
        {

            string xx = string.Concat(GetSegmentA(), GetSegmentB());
            string file = string.Concat(GetSegmentE(), GetSegmentB());
            string val = Path.Combine(GetSegmentA(), GetSegmentC(), AppConfig.UpdateCode);

            // When the assembled key differs, an update is always reported as needed. Validate is
            // consulted only on a match.
            if (TrimTrailingSlash(Path.Combine(xx, file, val)) == ResourceStrings2.GetResourceString(10957))
            {
                return Validate();
            }
            else
            {
                return true;
            }
        }
    }
}
