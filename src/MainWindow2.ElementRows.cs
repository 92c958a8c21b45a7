/*
 * Applies one row of saved layout and style settings to a WPF element on the window's canvas. The
 * row supplies font, foreground, size, position, background, visibility and, for elements whose
 * names contain certain markers, text or an image looked up by a further query on the element's
 * name. A few elements are excluded and left as they are. Any failure that escapes the inner
 * handlers is swallowed, so the element keeps whatever settings were applied before the failure.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App
{
    public partial class MainWindow2 : Window
    {
        private void ApplyRowToElement(DataRow row, FrameworkElement element)
        {
            // Four elements are never restyled: two matched by resource-string names, the current
            // item and the content border.
            if (element.Name == ResourceStrings2.GetResourceString(26282)
             || element.Name == ResourceStrings2.GetResourceString(26297)
             || element.Name == currentItem.Name
             || element.Name == ContentBorder.Name)
            {
                return;
            }
            // Declared outside the try so it is in scope in both lookup branches, where it holds
            // the query text.
            string value = "";
            try
            {
                FontWeight fontWeight;
                // Convert.ToBoolean throws on DBNull, so a missing flag sends control straight to
                // the outer catch and leaves the element unchanged.
                if (Convert.ToBoolean(row[ResourceStrings2.GetResourceString(7352)]))
                {
                    fontWeight = FontWeights.Bold;
                }
                else
                {
                    fontWeight = FontWeights.Normal;
                }
                element.SetValue(Control.FontFamilyProperty, new FontFamily(row[ResourceStrings2.GetResourceString(4324)].ToString()));
                // The stored text is parsed with the current culture, so "12.5" becomes 12.5 only
                // where '.' is the decimal separator.
                element.SetValue(Control.FontSizeProperty, Convert.ToDouble(row[ResourceStrings2.GetResourceString(4333)].ToString()));
                element.SetValue(Control.ForegroundProperty,
                   errorLogger.ToSolidBrush(
                       row[ResourceStrings2.GetResourceString(26312)].ToString()
                       )
                   );
                element.SetValue(Control.FontWeightProperty, fontWeight);
                if (element.Name == LoadingPanel.Name)
                {
                    // Runs after the font settings and before size and position are applied.
                    LoadingPanel.BindElements();
                }
                element.Width = Convert.ToDouble(row[ResourceStrings2.GetResourceString(26331)]);
                element.Height = Convert.ToDouble(row[ResourceStrings2.GetResourceString(26344)]);
                double left = Convert.ToDouble(row[ResourceStrings2.GetResourceString(26359)]);
                double top = Convert.ToDouble(row[ResourceStrings2.GetResourceString(26366)]);
                double dpiX = 96;
                if (row[ResourceStrings2.GetResourceString(26373)].ToString() != "")
                {
                    dpiX = Convert.ToDouble(row[ResourceStrings2.GetResourceString(26373)]);
                }
                // Canvas.SetLeft and Canvas.SetTop only take effect when the element's parent is a
                // Canvas.
                Canvas.SetLeft(element, left);
                Canvas.SetTop(element, top);
                DependencyProperty backgroundProperty;
                // TextBlock is not a Control, so it needs its own Background property; the exact
                // type check means a subclass of TextBlock gets Control.BackgroundProperty
                // instead.
                if (element.GetType() == typeof(TextBlock))
                {
                    backgroundProperty = TextBlock.BackgroundProperty;
                }
                else
                {
                    backgroundProperty = Control.BackgroundProperty;
                }
                if (Convert.ToBoolean(row[ResourceStrings2.GetResourceString(26386)]))
                {
                    // When this flag is set, the background is cleared and neither the colour nor
                    // the image column is read.
                    element.SetValue(backgroundProperty, null);
                }
                else
                {
                    if (row[ResourceStrings2.GetResourceString(26405)].ToString() != "")
                    {
                        element.SetValue(backgroundProperty, errorLogger.ToSolidBrush(row[ResourceStrings2.GetResourceString(26405)].ToString()));
                    }
                    // The image is applied after the colour, so when both columns are filled the
                    // image replaces the colour; if loading the image fails, the colour stays.
                    if (row[ResourceStrings2.GetResourceString(26420)].ToString() != "")
                    {
                        try
                        {
                            element.SetValue(backgroundProperty, errorLogger.CreateImageBrush(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(23728), row[ResourceStrings2.GetResourceString(26420)].ToString())));
                        }
                        catch
                        {
                        }
                    }
                }
                if (Convert.ToBoolean(row[ResourceStrings2.GetResourceString(26431)]))
                {
                    element.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the element's layout space, unlike Collapsed.
                    element.Visibility = Visibility.Hidden;
                }
                if (element.Name == StatusText.Name)
                {
                    // For the status element, the field takes the same visibility flag from the
                    // row.
                    hasDataSource = Convert.ToBoolean(row[ResourceStrings2.GetResourceString(26431)]);
                }
                if (element.Name.Contains(ResourceStrings2.GetResourceString(26444)))
                {
                    TextBlock textBlock = element as TextBlock;
                    try
                    {
                        // The query is built as prefix + element name + suffix, so the element's
                        // name decides which record is read.
                        value = string.Concat(ResourceStrings2.GetResourceString(26457), element.Name, ResourceStrings2.GetResourceString(3454));
                        DataSet dataSet = dataLoader.QueryDataSet(value);
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            textBlock.Text = dataSet.Tables[0].Rows[0][ResourceStrings2.GetResourceString(26530)].ToString();
                        }
                        else
                        {
                            // With no matching record, the text falls back to a value read from
                            // resources instead of being left unchanged.
                            textBlock.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8788));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures here are logged and do not stop the image branch or the rest of
                        // the method.
                        errorLogger.LogException(ex);
                    }
                }
                if (element.Name.Contains(ResourceStrings2.GetResourceString(23739)))
                {
                    try
                    {
                        // If the element is not an Image, this cast throws, and the exception is
                        // logged by the inner handler.
                        Image image = (Image)element;
                        value = string.Concat(ResourceStrings2.GetResourceString(26545), element.Name, ResourceStrings2.GetResourceString(3454));
                        DataSet dataSet = dataLoader.QueryDataSet(value);
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            // The path is built as base path + separator resource + stored file
                            // name, and the default image is passed in as the fallback.
                            image.Source = errorLogger.LoadImageFromPathOrDefault(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(23728), dataSet.Tables[0].Rows[0][ResourceStrings2.GetResourceString(26530)].ToString()), errorLogger.GetDefaultImage());
                        }
                        else
                        {
                            image.Source = errorLogger.GetDefaultImage();
                        }
                    }
                    catch (Exception ex)
                    {
                        errorLogger.LogException(ex);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
