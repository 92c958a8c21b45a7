/*
 * Runs the action picked for the selected on-screen element, choosing it by the section chosen on
 * currentItem. The cases change fonts and backgrounds, copy in images, edit tip text, open
 * settings forms hosted in MainWindow7 that reload the matching panel on OK, and hide an element
 * along with its adorner. Stored settings are written as SQL text built from resource fragments
 * around the element's Name, so Name serves as the row key. selectedElement, activeThumb, entries
 * and adornerLayer are shared state, and the hide and ChildHost paths clear it so later calls see
 * no selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using MessageBox = System.Windows.Forms.MessageBox;

#pragma warning disable 1591

namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Does nothing until an element is selected; a section with no case here also leaves
        /// everything unchanged.
        /// </summary>
        private void HandleMode()
        {
            if (selectedElement == null)
            {
                return;
            }
            switch (currentItem.SelectedSection)
            {
                case MainWindow4.PageSection.Item1:
                    // After the font dialog, a panel whose Name matches the selection rebuilds its
                    // layout, so the new font takes effect in bound or measured content; the
                    // matches are checked one by one by name, not by type.
                    errorLogger.ShowFontDialog(selectedElement);
                    if (selectedElement.Name == FooterPanel.Name)
                    {
                        FooterPanel.BindElements();
                    }
                    if (selectedElement.Name == LoadingPanel.Name)
                    {
                        LoadingPanel.BindElements();
                    }
                    if (selectedElement.Name == ContentPanel.Name)
                    {
                        ContentPanel.RelayoutContent();
                    }
                    if (selectedElement.Name == ResultPanel.Name)
                    {
                        ResultPanel.LayoutWheel();
                        return;
                    }
                    break;

                case MainWindow4.PageSection.Item2:
                    {
                        // When the prompt returns true the background is cleared; otherwise the
                        // color dialog picks a new one, and both paths end the method.
                        if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8848))))
                        {
                            DependencyProperty dependencyProperty;
                            // TextBlock is not a Control, so it has its own BackgroundProperty;
                            // the check compares the exact runtime type, and every other element
                            // uses Control.BackgroundProperty.
                            if (selectedElement.GetType() == typeof(TextBlock))
                            {
                                dependencyProperty = TextBlock.BackgroundProperty;
                            }
                            else
                            {
                                dependencyProperty = System.Windows.Controls.Control.BackgroundProperty;
                            }
                            // Setting the local value to null leaves the element with no
                            // background brush.
                            selectedElement.SetValue(dependencyProperty, null);
                            return;
                        }
                        errorLogger.ShowBackgroundColorDialog(selectedElement);
                        return;
                    }

                case MainWindow4.PageSection.Item3:
                    {
                        // The image setting is stored per element name, so an existing row is
                        // updated and a missing row is inserted, which keeps one row per panel.
                        // The file name keeps the picked file's extension, so its quotes are doubled.
                        string str = EscapeSqlLiteral(PickImage(selectedElement));
                        // The lookup selects by element name, and the row count below decides
                        // between updating the existing row and inserting a new one.
                        string sql = string.Concat(ResourceStrings2.GetResourceString(23467), selectedElement.Name, ResourceStrings2.GetResourceString(3454));
                        DataSet set = dataLoader.QueryDataSet(sql);
                        // Only the first table of the result is read, so the query is expected to
                        // return at least one table.
                        if (set.Tables[0].Rows.Count > 0)
                        {
                            // Update path, used when a row for this element name already exists.
                            sql = string.Concat(ResourceStrings2.GetResourceString(23542), str, ResourceStrings2.GetResourceString(23597), selectedElement.Name, ResourceStrings2.GetResourceString(3454));
                            dataLoader.ExecuteStatementInTransaction(sql);
                            return;
                        }
                        // Insert path, run through UpdateRecord with the target given by a
                        // separate resource string.
                        sql = string.Concat(ResourceStrings2.GetResourceString(23650), str, ResourceStrings2.GetResourceString(23667), selectedElement.Name, ResourceStrings2.GetResourceString(23686));
                        dataLoader.UpdateRecord(ResourceStrings2.GetResourceString(23711), sql);
                        return;
                    }

                case MainWindow4.PageSection.Item4:
                    {
                        // The chosen file is copied into a folder under AppConfig.BasePath, and
                        // the image is then loaded from that copy rather than from the original
                        // location.
                        var dialog = new System.Windows.Forms.OpenFileDialog();
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var filePath = dialog.FileName;
                            DateTime now = DateTime.Now;
                            // The copy is named from the current time plus the original extension,
                            // so a second pick of a file with the same name does not collide. A
                            // file with no extension gets a copy named from the time alone.
                            var fileName = string.Concat(now.ToString(ResourceStrings2.GetResourceString(17217)), Path.GetExtension(filePath));
                            try
                            {
                                // Overwrite is true, so two picks that produce the same time-based
                                // name replace the earlier copy instead of throwing.
                                File.Copy(filePath, string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(23728), fileName), true);
                                // The cast and the copy share the try block, so a failed copy or
                                // an element that is not an Image ends the case silently through
                                // the empty catch, with nothing stored.
                                var image = (System.Windows.Controls.Image)selectedElement;
                                image.Source = errorLogger.LoadImageFromPathOrDefault(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(23728), fileName), null);
                                // Only the element whose name equals this resource string has its
                                // picture stored; other images change on screen only for now.
                                if (selectedElement.Name.Equals(ResourceStrings2.GetResourceString(23739)))
                                {
                                    // The old row is deleted before the new one is written, which
                                    // keeps at most one stored picture per element name.
                                    string sql = string.Concat(ResourceStrings2.GetResourceString(23752), selectedElement.Name, ResourceStrings2.GetResourceString(3454));
                                    dataLoader.ExecuteStatementInTransaction(sql);
                                    // The copied file name, not the original path, is stored, and
                                    // it is escaped because it goes straight into the SQL text.
                                    sql = string.Concat(ResourceStrings2.GetResourceString(23817), selectedElement.Name, ResourceStrings2.GetResourceString(14278), EscapeSqlLiteral(fileName), ResourceStrings2.GetResourceString(3454));
                                    dataLoader.UpdateRecord(ResourceStrings2.GetResourceString(23832), sql);
                                }
                            }
                            catch { }
                        }
                        break;
                    }

                case MainWindow4.PageSection.Item5:
                    {
                        var tipBox = selectedElement as TextBlock;
                        // The static ResultText carries the current tip text into the input dialog
                        // and the edited text back out, so it is set before the dialog is shown
                        // and read after OK.
                        InputDialog.ResultText = tipBox.Text;
                        var inputDialog = new InputDialog();
                        var win = new MainWindow7();
                        win.TopMost = true;
                        // MainWindow7 hosts the form and returns its result; TopMost keeps the
                        // input above the main window.
                        win.HostForm = inputDialog;
                        if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            tipBox.Text = InputDialog.ResultText;
                            // Delete-then-insert by element name keeps one stored text per tip;
                            // the text goes through EscapeTextValue before it is joined into the
                            // statement.
                            string sql = string.Concat(ResourceStrings2.GetResourceString(23845), tipBox.Name, ResourceStrings2.GetResourceString(3454));
                            dataLoader.ExecuteStatementInTransaction(sql);
                            sql = string.Concat(ResourceStrings2.GetResourceString(23914), tipBox.Name, ResourceStrings2.GetResourceString(14278), errorLogger.EscapeTextValue(tipBox.Text), ResourceStrings2.GetResourceString(3454));
                            dataLoader.UpdateRecord(ResourceStrings2.GetResourceString(23933), sql);
                            return;
                        }
                        break;
                    }

                case MainWindow4.PageSection.Settings:
                    {
                        // Each settings form is chosen by the selected element's exact type, and
                        // only an OK result refreshes the matching panel; Cancel leaves the panel
                        // as it was.
                        if (selectedElement.GetType() == typeof(SlideshowView))
                        {
                            var form = new MainForm3();
                            var win = new MainWindow7();
                            win.HostForm = form;
                            // ResultAccepted is set before the dialog is shown so the form starts
                            // in that state.
                            form.ResultAccepted = true;
                            if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                ContentPanel.SetupView();
                                ContentPanel.RelayoutContent();
                                ContentPanel.ShowContent();
                            }
                        }
                        if (selectedElement.GetType() == typeof(GameBoard))
                        {
                            var form = new RecordEditorForm();
                            form.IsNew = false;
                            form.IsReadOnly = true;
                            var win = new MainWindow7();
                            win.HostForm = form;
                            if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // The board gets the owning window before it reloads, then all
                                // tiles are hidden so the reloaded board starts covered.
                                FooterPanel2.OwnerWindow = Window.GetWindow(this);
                                FooterPanel2.LoadBoard();
                                FooterPanel2.HideAllTiles();
                            }
                        }
                        if (selectedElement.GetType() == typeof(PictureGrid))
                        {
                            var form = new RecordEditorForm();
                            form.IsNew = true;
                            form.IsReadOnly = true;
                            var win = new MainWindow7();
                            win.HostForm = form;
                            if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // After the editor closes with OK the grid reloads its data and
                                // drops any earlier highlights.
                                ErrorPanel.LoadData();
                                ErrorPanel.ClearHighlights();
                            }
                        }
                        if (selectedElement.GetType() == typeof(SpinWheelPanel))
                        {
                            var form = new MainForm();
                            var win = new MainWindow7();
                            win.HostForm = form;
                            form.IsModified = true;
                            if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                ResultPanel.SetUpWheel();
                                ResultPanel.ResetWheel();
                            }
                        }
                        if (selectedElement.GetType() == typeof(RotatingGalleryView))
                        {
                            var form = new FontSettingsForm();
                            var win = new MainWindow7();
                            win.HostForm = form;
                            form.HasUnsavedChanges = true;
                            if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                SettingsPanel.StartSequence();
                            }
                        }
                        // The animation host is only handled while isExpanded is true; otherwise
                        // the click does nothing.
                        if (selectedElement.Name == ChildHost.Name)
                        {
                            if (isExpanded == false)
                            {
                                return;
                            }
                            var gallery = new GalleryView();
                            var splash = new SplashWindow2();
                            splash.ContentPanel = gallery;
                            // Owner ties the gallery dialog to this window, and ShowDialog blocks
                            // until it closes, so SelectDHName and PlayBorder are read after the
                            // user is done.
                            splash.Owner = this;
                            splash.ShowDialog();
                            // An empty SelectDHName means nothing was chosen in the gallery, so the
                            // current animation is kept.
                            if (gallery.SelectDHName != "")
                            {
                                ChildHost.FileName = gallery.SelectDHName;
                                ChildHost.InitializeAnimation();
                                ChildHost.Restart();
                            }
                            // If the gallery leaves PlayBorder not visible, the animation is
                            // stopped, the host collapses and the selection is cleared.
                            if (gallery.PlayBorder.Visibility != Visibility.Visible)
                            {
                                ChildHost.Stop();
                                ChildHost.Visibility = Visibility.Collapsed;
                                selectedElement = null;
                                OnEntryClosed();

                                // The adorner wrapping ChildHost is found by its adorned element's
                                // Name; its handlers are detached before removal so it stops
                                // calling back into this window, and the method returns after the
                                // first match.
                                for (int i = 0; i < entries.Count; i++)
                                {
                                    var item = entries[i];
                                    if (((FrameworkElement)item.AdornedElement).Name == ChildHost.Name)
                                    {
                                        item.GotMouseCapture -= new System.Windows.Input.MouseEventHandler(my_GotMouseCapture);
                                        item.Changed -= new ResizeAdorner.ChangedHandler(OnEntryClosed);
                                        adornerLayer.Remove(entries[i]);
                                        return;
                                    }
                                }
                                return;
                            }
                        }
                        break;
                    }

                case MainWindow4.PageSection.Item6:
                    // Hiding collapses the element, so it no longer takes layout space, and takes
                    // its active adorner off the layer.
                    selectedElement.Visibility = Visibility.Collapsed;
                    adornerLayer.Remove(activeThumb);
                    // The thumb is matched by reference, not by value, when it is removed from
                    // entries.
                    for (int i = 0; i < entries.Count; i++)
                    {
                        if (ReferenceEquals(entries[i], activeThumb))
                        {
                            entries.RemoveAt(i);
                        }
                    }
                    // The border and the item menu are hidden, and both selection fields are
                    // nulled so the next call returns at once until something new is selected.
                    ContentBorder.Visibility = Visibility.Hidden;
                    currentItem.Hide();
                    selectedElement = null;
                    activeThumb = null;
                    break;
            }
        }
    }
}
