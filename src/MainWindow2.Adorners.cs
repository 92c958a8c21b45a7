/*
 * Lays resize adorners over the children of MainPanel and keeps a floating item and a flashing
 * border beside whichever element is selected. RefreshEntries wraps eligible visible children in
 * ResizeAdorner objects and adds them to the adorner layer. ShowMessage adds one new animation
 * canvas with its own adorner and writes a record for it through dataLoader. ResetEntries detaches
 * every adorner and reloads page data. Each adorner's Changed event runs OnEntryClosed, which uses
 * AlignToTarget and FlashBorder, and RefreshEntries must assign adornerLayer before ShowMessage or
 * ResetEntries can use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Timers;

namespace App
{
    public partial class MainWindow2 : Window
    {
        /// <summary>
        /// Rebuilds the entries list from scratch, wrapping each visible MainPanel child whose name
        /// lacks a resource prefix and differs from currentItem's name. The adorners reach the
        /// layer only in the final loop, after the list is complete.
        /// </summary>
        private void RefreshEntries()
        {
            this.Topmost = true;
            bool stateApplied = ApplyState2();
            // LoadingPanel is hidden in one particular mode or while saving, and shown in every
            // other case.
            if (string.Equals(currentMode, ResourceStrings2.GetResourceString(12335)) || currentState == ViewState.Saving)
            {
                LoadingPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                LoadingPanel.Visibility = Visibility.Visible;
            }
            // The layer is fetched again on each call, and GetAdornerLayer returns null when
            // MainPanel has no adorner decorator above it.
            adornerLayer = AdornerLayer.GetAdornerLayer(MainPanel);
            entries.Clear();
            if (isExpanded)
            {
                ChildHost.Visibility = Visibility.Visible;
                // A z-index of 1 keeps ChildHost just above siblings at the default of zero, and
                // ResetEntries later raises it to 650.
                Panel.SetZIndex(ChildHost, 1);
                ChildHost.Restart();
            }
            else
            {
                ChildHost.Visibility = Visibility.Collapsed;
            }
            StatusText.Visibility = Visibility.Visible;
            StatusText.Text = statusText;
            foreach (FrameworkElement element in MainPanel.Children)
            {
                if (!element.Name.StartsWith(ResourceStrings2.GetResourceString(1909)))
                {
                    if (!string.Equals(element.Name, currentItem.Name))
                    {
                        if (element.Visibility == Visibility.Visible)
                        {
                            ResizeAdorner adorner = new ResizeAdorner(element);
                            adorner.Name = element.Name;
                            entries.Add(adorner);
                            // Removing a handler before adding it leaves at most one subscription
                            // of each handler on the adorner.
                            adorner.GotMouseCapture -= new MouseEventHandler(my_GotMouseCapture);
                            adorner.GotMouseCapture += new MouseEventHandler(my_GotMouseCapture);
                            adorner.Changed -= new ResizeAdorner.ChangedHandler(OnEntryClosed);
                            adorner.Changed += new ResizeAdorner.ChangedHandler(OnEntryClosed);
                        }
                    }
                }
            }
            for (int i = 0; i < entries.Count; i++)
            {
                adornerLayer.Add(entries[i]);
            }
        }

        /// <summary>
        /// Puts a 160 by 300 AnimationCanvas at MainPanel's top-left, named from a format string
        /// and the current time, and gives it an adorner. It then starts an animation loaded from a
        /// path built from text and stores a record for it. Any exception is caught and discarded,
        /// so a failure can leave the canvas half set up.
        /// </summary>
        private void ShowMessage(string text)
        {
            try
            {
                AnimationCanvas canvas = new AnimationCanvas();
                string nameFormat = ResourceStrings2.GetResourceString(23329);
                ResizeAdorner adorner;
                DateTime now = DateTime.Now;
                canvas.Name = string.Format(nameFormat, now.ToString(ResourceStrings2.GetResourceString(9728)));
                MainPanel.Children.Add(canvas);
                // A z-index of 100 keeps the new canvas above ordinary panels.
                Panel.SetZIndex(canvas, 100);
                Canvas.SetLeft(canvas, 0d);
                Canvas.SetTop(canvas, 0d);
                // RegisterName throws on a name that is already registered, so two calls that
                // format the same time end in the catch before the adorner exists.
                this.RegisterName(canvas.Name, canvas);
                canvas.Width = 160d;
                canvas.Height = 300d;
                adorner = new ResizeAdorner(canvas);
                adorner.Name = canvas.Name;
                entries.Add(adorner);
                adorner.GotMouseCapture -= new MouseEventHandler(my_GotMouseCapture);
                adorner.GotMouseCapture += new MouseEventHandler(my_GotMouseCapture);
                adorner.Changed -= new ResizeAdorner.ChangedHandler(OnEntryClosed);
                adorner.Changed += new ResizeAdorner.ChangedHandler(OnEntryClosed);
                // The last entry is the adorner created just above.
                adornerLayer.Add(entries[entries.Count - 1]);
                canvas.FileName = string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(23346), text, ResourceStrings2.GetResourceString(23357));
                canvas.InitializeAnimation();
                canvas.Restart();
                SqliteHelper helper = dataLoader;
                string table = ResourceStrings2.GetResourceString(23366);
                string[] parts = new string[5];
                parts[0] = ResourceStrings2.GetResourceString(23381);
                // Quotes are doubled and null becomes empty, so O'Neil is stored as O''Neil and
                // stays inside its quoted SQL literal.
                parts[1] = (text ?? string.Empty).Replace("'", "''");
                parts[2] = ResourceStrings2.GetResourceString(23426);
                parts[3] = canvas.Name;
                parts[4] = ResourceStrings2.GetResourceString(3454);
                // The canvas name goes into the statement, which ties the stored record to this
                // element.
                helper.UpdateRecord(table, string.Concat(parts));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tears down editing: pages are exported and state restored first, then every adorner is
        /// unsubscribed and removed from the layer. The list itself is only cleared by the next
        /// RefreshEntries. Afterwards the border, the floating item, the selection and keyboard
        /// focus are cleared before page data is reloaded.
        /// </summary>
        private void ResetEntries()
        {
            ExportPages();
            isLoaded = false;
            RestoreState();
            for (int i = 0; i < entries.Count; i++)
            {
                ResizeAdorner adorner = entries[i];
                adorner.GotMouseCapture -= new MouseEventHandler(my_GotMouseCapture);
                adorner.Changed -= new ResizeAdorner.ChangedHandler(OnEntryClosed);
                adornerLayer.Remove(entries[i]);
            }
            ChildHost.Stop();
            if (isExpanded)
            {
                Panel.SetZIndex(ChildHost, 650);
            }
            ContentBorder.Visibility = Visibility.Hidden;
            currentItem.Hide();
            selectedElement = null;
            Keyboard.ClearFocus();
            bool activated = this.Activate();
            LoadPageData();
        }

        /// <summary>
        /// Runs on every adorner's Changed event. With no selection it hides the border and
        /// currentItem. Otherwise, three specific panels first refresh their own layout, then the
        /// item and border move to the selected element.
        /// </summary>
        private void OnEntryClosed()
        {
            if (selectedElement == null)
            {
                ContentBorder.Visibility = Visibility.Hidden;
                currentItem.Hide();
                return;
            }
            if (string.Equals(selectedElement.Name, ErrorPanel.Name))
            {
                ErrorPanel.RecalculateGrid();
            }
            if (string.Equals(selectedElement.Name, FooterPanel2.Name))
            {
                FooterPanel2.ResizeGrid();
            }
            if (string.Equals(selectedElement.Name, ResultPanel.Name))
            {
                ResultPanel.TryInitialize();
            }
            AlignToTarget(selectedElement);
            FlashBorder(selectedElement);
        }

        /// <summary>
        /// Each call makes a new brush that cycles from red to yellow and back, taking 800 ms each
        /// way, forever. The border takes the target's size and canvas position.
        /// </summary>
        private void FlashBorder(FrameworkElement target)
        {
            ContentBorder.Visibility = Visibility.Visible;
            SolidColorBrush brush = new SolidColorBrush();
            ColorAnimation animation = new ColorAnimation();
            animation.From = new Nullable<Color>(Colors.Red);
            animation.To = new Nullable<Color>(Colors.Yellow);
            animation.RepeatBehavior = RepeatBehavior.Forever;
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(800d));
            animation.AutoReverse = true;
            brush.BeginAnimation(SolidColorBrush.ColorProperty, animation);
            ContentBorder.SetValue(Control.BorderBrushProperty, brush);
            ContentBorder.Width = target.ActualWidth;
            ContentBorder.Height = target.ActualHeight;
            // Canvas.GetTop yields NaN for an element with no Top set, and the border then takes
            // that NaN.
            Canvas.SetTop(ContentBorder, Canvas.GetTop(target));
            Canvas.SetLeft(ContentBorder, Canvas.GetLeft(target));
        }

        /// <summary>
        /// Places currentItem above the target's top-left corner, or below it when there is no room
        /// above. For example, a target 100 high on a 1080-high screen moves the item down by
        /// 100*1080/768 = 140.625.
        /// </summary>
        private void AlignToTarget(FrameworkElement target)
        {
            // TransformToAncestor throws if target is not inside this window.
            Point point = target.TransformToAncestor(this).Transform(new Point(0d, 0d));
            if (point.X < 0d)
            {
                point.X = 0d;
            }
            if (point.Y - currentItem.ActualHeight < 0d)
            {
                point.Y = point.Y + target.ActualHeight * SystemParameters.PrimaryScreenHeight / 768d;
            }
            else
            {
                point.Y = point.Y - currentItem.ActualHeight;
            }
            currentItem.Left = point.X;
            currentItem.Top = point.Y;
        }
    }
}
