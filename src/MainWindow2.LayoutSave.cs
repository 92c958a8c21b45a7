namespace App
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Copies the chosen file into the image folder under BasePath and sets it as target's
        /// background. Returns the new bare file name, or an empty string on cancel or on any copy
        /// or load failure.
        /// </summary>
        private string PickImage(System.Windows.FrameworkElement target)
        {
            System.Windows.Forms.OpenFileDialog opfd = new System.Windows.Forms.OpenFileDialog();
            if (opfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string FileName = opfd.FileName;
                System.DateTime Now = System.DateTime.Now;
                // Two picks within the same timestamp get the same name, and the overwrite flag on
                // Copy replaces the earlier file.
                string NewFullName = Now.ToString(ResourceStrings2.GetResourceString(17217)) + Path.GetExtension(FileName);
                try
                {
                    File.Copy(FileName, AppConfig.BasePath + ResourceStrings2.GetResourceString(23728) + NewFullName, true);
                    target.SetValue(System.Windows.Controls.Control.BackgroundProperty, this.errorLogger.CreateImageBrush(AppConfig.BasePath + ResourceStrings2.GetResourceString(23728) + NewFullName));
                    return NewFullName;
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        private void LoadSettings()
        {
            try
            {
                // The background is set before the database write, so a failed write still leaves
                // it shown. Either failure is only logged.
                base.Background = this.errorLogger.CreateImageBrush(AppConfig.BasePath + ResourceStrings2.GetResourceString(18428) + PhotoBrowser.selectedPath);
                string value = ResourceStrings2.GetResourceString(23946) + PhotoBrowser.selectedPath + ResourceStrings2.GetResourceString(3454);
                this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(23955), value, ResourceStrings2.GetResourceString(3711));
            }
            catch (System.Exception ex)
            {
                this.errorLogger.LogException(ex);
            }
        }


        /// <summary>
        /// Saves every canvas child's font, colours, position, size, background and visibility to
        /// the layout table. A row that already exists for the name is updated; otherwise a new one
        /// is inserted. Does nothing until isLoaded is set.
        /// </summary>
        private void ExportPages()
        {
            if (!this.isLoaded)
            {
                return;
            }
            try
            {
                // The per-element writes run between BeginTransaction and Commit. A failing
                // element is logged and skipped, so Commit still saves the others.
                System.Data.Common.DbTransaction Transaction = SqliteHelper.Connection.BeginTransaction();
                for (int i = 0; i < this.MainPanel.Children.Count; i++)
                {
                    // as yields null for a child that is not a FrameworkElement. The exception
                    // that follows is caught for that element alone.
                    System.Windows.FrameworkElement fe = this.MainPanel.Children[i] as FrameworkElement;
                    string SQL = "";
                    try
                    {
                        if (fe.Name == ResourceStrings2.GetResourceString(23329))
                        {
                            if (fe.Visibility != System.Windows.Visibility.Visible)
                            {
                                string Content = ResourceStrings2.GetResourceString(23970) + fe.Name + ResourceStrings2.GetResourceString(3454);
                                this.dataLoader.ExecuteStatementInTransaction(Content);
                                this.dataLoader.ExecuteStatementInTransaction(ResourceStrings2.GetResourceString(24039) + fe.Name + ResourceStrings2.GetResourceString(3454));
                                this.MainPanel.Children.Remove(fe);
                                // The removed child's slot is taken by the next one, so i-- stops
                                // the loop from skipping it.
                                i--;
                            }
                        }
                        // Names with the 1909 prefix, the current item and ContentBorder are never
                        // saved.
                        if (fe.Name.StartsWith(ResourceStrings2.GetResourceString(1909)))
                        {
                            continue;
                        }
                        else if (fe.Name == this.currentItem.Name)
                        {
                            continue;
                        }
                        else if (fe.Name == this.ContentBorder.Name)
                        {
                            continue;
                        }

                        SQL = ResourceStrings2.GetResourceString(24110) + fe.Name + ResourceStrings2.GetResourceString(24183);
                        System.Data.DataSet ds = this.dataLoader.QueryDataSet(SQL);
                        System.Windows.FontWeight FontWeight = (System.Windows.FontWeight)fe.GetValue(System.Windows.Controls.Control.FontWeightProperty);
                        // Stored as the text True or False.
                        string gradient = (FontWeight == System.Windows.FontWeights.Bold).ToString();
                        // TextBlock is not a Control, so its background has to be read through
                        // TextBlock.BackgroundProperty.
                        object background = ((fe.GetType() == typeof(System.Windows.Controls.TextBlock)) ? fe.GetValue(System.Windows.Controls.TextBlock.BackgroundProperty) : fe.GetValue(System.Windows.Controls.Control.BackgroundProperty));
                        string bgname = "";
                        string bgFileName = "";
                        // An image brush stores only its file name in bgFileName, and any other
                        // brush stores its ToString text in bgname. A null background leaves both
                        // empty.
                        if (background != null)
                        {
                            if (this.errorLogger.IsImageBrush(background))
                            {
                                ImageBrush ib = (ImageBrush)background;
                                BitmapImage bi = (BitmapImage)ib.ImageSource;

                                if (bi != null)
                                {
                                    bgFileName = bi.UriSource.ToString();
                                }
                                else
                                {
                                    bgname = "";
                                }
                            }
                            else
                            {
                                bgname = background.ToString();
                            }
                        }
                        else
                        {
                            bgname = "";
                        }

                        // Keeps the last path segment: a source ending in images/a.png becomes
                        // a.png. An empty name stays empty.
                        string[] BGList = bgFileName.Split('\\', '/');
                        bgFileName = BGList[BGList.Length - 1];
                        // The window size and AppConfig.PageHeightDpi at save time are written
                        // with every element.
                        SQL = ResourceStrings2.GetResourceString(24188) + fe.Name + ResourceStrings2.GetResourceString(24203) + fe.GetValue(System.Windows.Controls.Control.FontFamilyProperty).ToString() + ResourceStrings2.GetResourceString(24220) + fe.GetValue(System.Windows.Controls.Control.ForegroundProperty).ToString() + ResourceStrings2.GetResourceString(4857) + fe.GetValue(System.Windows.Controls.Control.FontSizeProperty).ToString() + ResourceStrings2.GetResourceString(24247) + gradient + ResourceStrings2.GetResourceString(24266) + System.Windows.Controls.Canvas.GetLeft(fe) + ResourceStrings2.GetResourceString(24279) + System.Windows.Controls.Canvas.GetTop(fe) + ResourceStrings2.GetResourceString(24290) + fe.ActualWidth + ResourceStrings2.GetResourceString(24307) + fe.ActualHeight + ResourceStrings2.GetResourceString(24326) + bgname + ResourceStrings2.GetResourceString(24347) + (background == null).ToString() + ResourceStrings2.GetResourceString(24376) + this.ActualWidth + ResourceStrings2.GetResourceString(24405) + this.ActualHeight + ResourceStrings2.GetResourceString(24434) + AppConfig.PageHeightDpi + ResourceStrings2.GetResourceString(24451) + bgFileName + ResourceStrings2.GetResourceString(24468) + (fe.Visibility == System.Windows.Visibility.Visible).ToString() + ResourceStrings2.GetResourceString(3454);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(23711), SQL, ResourceStrings2.GetResourceString(24491) + fe.Name + ResourceStrings2.GetResourceString(3454));
                        }
                        else
                        {
                            this.dataLoader.UpdateRecord(ResourceStrings2.GetResourceString(23711), SQL);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        this.errorLogger.LogException(ex);
                    }
                }
                Transaction.Commit();
                // Everything from here on is written after Commit, outside the transaction.
                if (this.currentState == ViewState.Loading)
                {
                    string SQL = ResourceStrings2.GetResourceString(4844) + this.FooterPanel2.FontFamily.ToString() + ResourceStrings2.GetResourceString(4857) + this.FooterPanel2.FontSize + ResourceStrings2.GetResourceString(24247) + (this.FooterPanel2.FontWeight == System.Windows.FontWeights.Bold).ToString() + ResourceStrings2.GetResourceString(24220) + this.FooterPanel2.Foreground.ToString() + ResourceStrings2.GetResourceString(3454);
                    this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(17422), SQL, ResourceStrings2.GetResourceString(24518));
                }
                if (this.currentState == default(ViewState))
                {
                    // Assumes the second child of ContentCanvas is a TextBlock. Anything else
                    // leaves TB null, and the outer catch logs the error.
                    System.Windows.Controls.TextBlock TB = this.ContentPanel.ContentCanvas.Children[1] as TextBlock;
                    System.Windows.FontWeight TitleWeight = (System.Windows.FontWeight)TB.GetValue(System.Windows.Controls.Control.FontWeightProperty);
                    string SQL = ResourceStrings2.GetResourceString(24551) + TB.GetValue(System.Windows.Controls.Control.FontFamilyProperty).ToString() + ResourceStrings2.GetResourceString(24564) + TB.GetValue(System.Windows.Controls.Control.FontSizeProperty).ToString() + ResourceStrings2.GetResourceString(24247) + (TitleWeight == System.Windows.FontWeights.Bold).ToString() + ResourceStrings2.GetResourceString(24587) + TB.GetValue(System.Windows.Controls.Control.ForegroundProperty).ToString() + ResourceStrings2.GetResourceString(3454);
                    this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3696), SQL, ResourceStrings2.GetResourceString(3711));
                }
                // Only hidden panels are written, as False. A visible panel leaves its stored flag
                // unchanged.
                if (this.ChildHost.Visibility != System.Windows.Visibility.Visible)
                {
                    this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(24614) + false.ToString() + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3711));
                }
                if (this.DetailText.Visibility != System.Windows.Visibility.Visible)
                {
                    this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(24643) + false.ToString() + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3711));
                }

                if (this.FooterPanel.Visibility != System.Windows.Visibility.Visible)
                {
                    this.dataLoader.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ResourceStrings2.GetResourceString(24674) + false.ToString() + ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(3711));
                }
            }
            catch (System.Exception ex)
            {
                this.errorLogger.LogException(ex);
            }

        }
    }
}
