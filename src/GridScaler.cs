/*
 * Multiplies a WPF layout by the factor AppConfig.PageWidthDpi: host size, element sizes, margins,
 * Canvas positions, font sizes and carousel item sizes. ApplyScale calls ScaleChildren on the root
 * Grid, which sends each direct child to a recursive helper chosen by its exact runtime type and
 * then scales the child itself. Every size is computed from the current ActualWidth and
 * ActualHeight, so it has to run after layout has measured the elements, since before that those
 * values are zero. Calling it twice multiplies values by the factor twice.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Controls;

namespace App
{
    internal class GridScaler
    {
        /// <summary>
        /// Returns early only when the factor is exactly 1.0. Otherwise the children are scaled
        /// before the window, and the window's new size comes from its measured size, e.g. a factor
        /// of 1.25 turns an 800 by 600 window into 1000 by 750.
        /// </summary>
        public static void ApplyScale(Grid rootGrid, Window window)
        {
            if (AppConfig.PageWidthDpi == 1.0)
            {
                return;
            }
            ScaleChildren(rootGrid);
            window.Width = window.ActualWidth * AppConfig.PageWidthDpi;
            window.Height = window.ActualHeight * AppConfig.PageWidthDpi;
        }

        /// <summary>
        /// Same steps as the Window overload for a UserControl host. The exact equality test means
        /// a factor such as 1.0000001 still runs the full pass.
        /// </summary>
        public static void ApplyScale(Grid rootGrid, UserControl window)
        {
            if (AppConfig.PageWidthDpi == 1.0)
            {
                return;
            }
            ScaleChildren(rootGrid);
            window.Width = window.ActualWidth * AppConfig.PageWidthDpi;
            window.Height = window.ActualHeight * AppConfig.PageWidthDpi;
        }

        /// <summary>
        /// Visits only the grid's direct children; deeper elements are reached only through the
        /// type-specific helpers. The == type tests skip subclasses of Canvas and StackPanel. A
        /// StackPanel goes to Panle_Scal_ForDic, which scales its descendants' sizes but not their
        /// fonts.
        /// </summary>
        public static void ScaleChildren(Grid rootGrid)
        {
            IEnumerator enumerator = rootGrid.Children.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    FrameworkElement current = (FrameworkElement)enumerator.Current;
                    try
                    {
                        Trace.WriteLine(current.Name, ResourceStrings2.GetResourceString(37790));
                        Type type = current.GetType();
                        if (type == typeof(Canvas))
                        {
                            Canvas_Scal_ForDic(current as Canvas);
                        }
                        if (type == typeof(StackPanel))
                        {
                            Panle_Scal_ForDic(current as Panel);
                        }
                        if (type == typeof(XamCarouselPanel))
                        {
                            XamCarouselPanel_Scal(current as XamCarouselPanel);
                        }
                        // The child's own size, margin and font are scaled after its contents have
                        // been walked.
                        FrameworkElement_Scal_ForDic(current);
                        FontSize_Scal(current);
                    }
                    catch (Exception innerException)
                    {
                        // A failure is logged and the loop moves on, so that child may stay partly
                        // scaled while its siblings are still processed.
                        new ActivationChecker().LogException(innerException);
                    }
                }
            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
        }

        /// <summary>
        /// Replaces Auto or star sizing with fixed values taken from the measured size. Each margin
        /// side is multiplied separately, e.g. a margin of 10,5,10,5 at 1.5 becomes 15,7.5,15,7.5.
        /// The Thickness starts from default, and all four sides are then assigned.
        /// </summary>
        private static void FrameworkElement_Scal_ForDic(FrameworkElement FrameworkElement_MayBeMulatiThread)
        {
            FrameworkElement_MayBeMulatiThread.Width = FrameworkElement_MayBeMulatiThread.ActualWidth * AppConfig.PageWidthDpi;
            FrameworkElement_MayBeMulatiThread.Height = FrameworkElement_MayBeMulatiThread.ActualHeight * AppConfig.PageWidthDpi;
            Thickness thickness = default(Thickness);
            Thickness margin = FrameworkElement_MayBeMulatiThread.Margin;
            thickness.Bottom = margin.Bottom * AppConfig.PageWidthDpi;
            Thickness margin2 = FrameworkElement_MayBeMulatiThread.Margin;
            thickness.Left = margin2.Left * AppConfig.PageWidthDpi;
            Thickness margin3 = FrameworkElement_MayBeMulatiThread.Margin;
            thickness.Right = margin3.Right * AppConfig.PageWidthDpi;
            Thickness margin4 = FrameworkElement_MayBeMulatiThread.Margin;
            thickness.Top = margin4.Top * AppConfig.PageWidthDpi;
            FrameworkElement_MayBeMulatiThread.Margin = thickness;
        }

        /// <summary>
        /// Reads FontSize through Control.FontSizeProperty even on elements that are not Controls.
        /// A zero size is left unchanged, and any exception is swallowed, so a failed font scale
        /// gives no sign. Setting the value locally also changes the size that descendants inherit,
        /// which is why callers scale children first.
        /// </summary>
        private static void FontSize_Scal(FrameworkElement uteTe)
        {
            try
            {
                double num = 0.0;
                num = (double)uteTe.GetValue(Control.FontSizeProperty);
                if (num != 0.0)
                {
                    uteTe.SetValue(Control.FontSizeProperty, num * AppConfig.PageWidthDpi);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An unset Canvas.Left or Canvas.Top is NaN, and NaN times the factor stays NaN, so unset
        /// positions stay unset. A Left of 40 at 1.5 becomes 60.
        /// </summary>
        private static void Position_Scal(FrameworkElement uteTe)
        {
            Canvas.SetLeft(uteTe, Canvas.GetLeft(uteTe) * AppConfig.PageWidthDpi);
            Canvas.SetTop(uteTe, Canvas.GetTop(uteTe) * AppConfig.PageWidthDpi);
        }

        /// <summary>
        /// Each child gets size and margin, then its Canvas position, then nested Canvas recursion,
        /// then its font.
        /// </summary>
        private static void Canvas_Scal_ForDic(Canvas canvas)
        {
            IEnumerator enumerator = canvas.Children.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    FrameworkElement current = (FrameworkElement)enumerator.Current;
                    FrameworkElement_Scal_ForDic(current);
                    Position_Scal(current);
                    Type type = current.GetType();
                    // Only nested Canvases are walked, before their own font is scaled. Children
                    // of other panels inside a Canvas are not scaled.
                    if (type == typeof(Canvas))
                    {
                        Canvas_Scal_ForDic(current as Canvas);
                    }
                    FontSize_Scal(current);
                }
            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses an is test, so every Panel subclass at any depth is walked. Fonts and Canvas
        /// positions are never touched here.
        /// </summary>
        private static void Panle_Scal_ForDic(Panel panel)
        {
            IEnumerator enumerator = panel.Children.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    FrameworkElement current = (FrameworkElement)enumerator.Current;
                    FrameworkElement_Scal_ForDic(current);
                    if (current is Panel)
                    {
                        Panle_Scal_ForDic(current as Panel);
                    }
                }
            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
        }

        /// <summary>
        /// Called only from XamCarouselPanel_Scal for item content that is a StackPanel.
        /// </summary>
        private static void StackPanel_Scal_ForDic(Panel panel)
        {
            IEnumerator enumerator = panel.Children.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    FrameworkElement current = (FrameworkElement)enumerator.Current;
                    FrameworkElement_Scal_ForDic(current);
                    // Unlike Panle_Scal_ForDic, this also scales fonts. A nested panel's children
                    // are scaled before the panel, while they still inherit its unscaled size.
                    if (current is Panel)
                    {
                        StackPanel_Scal_ForDic(current as Panel);
                    }
                    FontSize_Scal(current);
                }
            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
        }

        /// <summary>
        /// Size is a struct, so a new Size is assigned back to ItemSize rather than editing the one
        /// that was read. An item size of 200 by 150 at 1.2 becomes 240 by 180.
        /// </summary>
        private static void XamCarouselPanel_Scal(XamCarouselPanel panel)
        {
            CarouselViewSettings viewSettings = panel.ViewSettings;
            Size itemSize = panel.ViewSettings.ItemSize;
            double width = itemSize.Width * AppConfig.PageWidthDpi;
            Size itemSize2 = panel.ViewSettings.ItemSize;
            viewSettings.ItemSize = new Size(width, itemSize2.Height * AppConfig.PageWidthDpi);
            IEnumerator enumerator = panel.Items.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    CarouselPanelItem current = (CarouselPanelItem)enumerator.Current;
                    // The CarouselPanelItem wrapper itself has its size and margin scaled, apart
                    // from whatever content it holds.
                    FrameworkElement_Scal_ForDic(current);
                    Type type = current.Item.GetType();
                    // The content is walked only when it is exactly a StackPanel, and before the
                    // item's own font is scaled, so its text does not inherit a scaled size.
                    if (type == typeof(StackPanel))
                    {
                        StackPanel_Scal_ForDic(current.Item as Panel);
                    }
                    FontSize_Scal(current);
                }
            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
        }
    }
}
