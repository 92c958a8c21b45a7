/*
 * Handles the main window's shutdown and its keyboard shortcuts. On closing, an optional
 * authentication dialog can block the close. If it does not, CleanUpSession stops the data source,
 * detaches event handlers, stops panels and timers, drops references and deletes the files in a
 * folder under the base path. Teardown errors go to a timestamped log file through LogException.
 * The key handler debounces Return, maps keys through a lookup table, forwards keys to the panel
 * for the current ViewState and runs the shortcut commands.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace App
{
    public partial class MainWindow2 : Window
    {
        #region 窗体事件

        private void Chou2Window_Closing(object sender, CancelEventArgs e)
        {
            Boolean canCLose = true;
            // When requiresConfirm is set, a LoginForm is shown modally inside a topmost
            // MainWindow7. The close goes ahead only if the dialog returns OK and the form reports
            // Authenticated; a cancelled dialog or a failed login keeps the window open.
            if (requiresConfirm)
            {
                LoginForm w = new LoginForm();
                MainWindow7 w1 = new MainWindow7();
                w1.TopMost = true;
                w1.HostForm = w;
                if (w1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (w.Authenticated)
                    {
                        canCLose = true;
                    }
                    else
                    {
                        canCLose = false;
                    }
                }
                else
                {
                    canCLose = false;
                }
            }
            // Returning here skips CleanUpSession, so a refused close leaves the session running
            // untouched.
            if (!canCLose)
            {
                e.Cancel = true;
                return;
            }
            // Teardown exceptions are logged rather than rethrown, so a failing cleanup step does
            // not stop the window from closing.
            try
            {
                CleanUpSession();
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            // A window without an owner ends the whole process with exit code 0 instead of waiting
            // for other windows; an owned window simply closes.
            if (this.Owner == null)
            {
                Environment.Exit(0);
                return;
            }
            e.Cancel = false;
        }

        private void ClearItems()
        {
            dataSource.Pause();
        }

        /// <summary>
        /// Pauses and then stops the data source before clearing data contexts, so no further data
        /// is pushed into elements being torn down.
        /// </summary>
        private void CleanUpSession()
        {
            ClearItems();
            dataSource.Stop();
            foreach (FrameworkElement frame in MainPanel.Children)
            {
                frame.DataContext = null;
                // This is an exact type comparison, so a class derived from AnimationCanvas does
                // not match and is not resumed.
                if (frame.GetType() == typeof(AnimationCanvas))
                {
                    AnimationCanvas canvas = frame as AnimationCanvas;
                    canvas.Resume();
                }
            }
            this.DataContext = null;
            // Each removal builds a new delegate for the same method on this instance; delegate
            // equality lets it remove the earlier subscription and releases these objects'
            // references to the window.
            inputHandlers.dosmth -= new MainWindow8.SimpleHandler(HandleModeChange);
            inputHandlers.keyup2 -= new MainWindow8.KeyUpHandler(ctool_keyup2);
            currentItem.dosmth -= new MainWindow4.SectionChangedHandler(HandleMode);
            ContentPanel.StopRefresh();
            // Each panel's stop or reset call must come before its field is set to null, because
            // the call goes through that field.
            ContentPanel = null;
            FooterPanel2 = null;
            ErrorPanel.RestartTimer();
            ErrorPanel = null;
            ResultPanel.ResetWheel();
            ResultPanel.RebindHandlers();
            ResultPanel = null;
            inputHandlers.Close();
            currentItem.Close();
            currentContext.StopDrawing();
            LoadingPanel.HookTimer();
            MainPanel.StopTimer();
            ChildHost.Stop();
            ChildHost.Resume();
            DisplayGrid.PhotoHost.Stop();
            DisplayGrid.PhotoHost.Resume();
            DisplayGrid.Close();
            errorLogger = null;
            dataLoader = null;
            adornerLayer = null;
            // CreateDirectory returns the folder whether or not it already exists, so GetFiles
            // below does not fail on a missing folder. Only top-level files are removed and
            // subfolders are left.
            DirectoryInfo folder = Directory.CreateDirectory(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203));
            FileInfo[] fis = folder.GetFiles();
            foreach (FileInfo fi in fis)
            {
                try
                {
                    // A file that cannot be deleted, for example because it is locked, is skipped
                    // so the remaining files are still removed.
                    fi.Delete();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes one exception to a log file whose name ends in a timestamp with millisecond
        /// precision plus ".log". The writer appends, so a second exception in the same millisecond
        /// adds to the same file. Message, source and stack trace each have one resource substring
        /// replaced before writing.
        /// </summary>
        public void LogException(Exception e)
        {
            string str = AppConfig.BasePath + ResourceStrings2.GetResourceString(1090);
            string ss = str + ResourceStrings2.GetResourceString(1101) + DateTime.Now.ToString("_yyyyMMdd_HHmmss_fff") + ".log";
            StreamWriter sw = new StreamWriter(ss, true);
            try
            {
                sw.WriteLine(ResourceStrings2.GetResourceString(1146));
                sw.WriteLine(DateTime.Now.ToString());
                sw.WriteLine("----------------------------");
                sw.WriteLine(ResourceStrings2.GetResourceString(1332) + e.Message.Replace(ResourceStrings2.GetResourceString(1349), ResourceStrings2.GetResourceString(1362)));
                sw.WriteLine(ResourceStrings2.GetResourceString(1373) + e.Source.Replace(ResourceStrings2.GetResourceString(1349), ResourceStrings2.GetResourceString(1362)));
                sw.WriteLine(ResourceStrings2.GetResourceString(1388) + e.StackTrace.Replace(ResourceStrings2.GetResourceString(1349), ResourceStrings2.GetResourceString(1362)));
                sw.WriteLine("----------------------------");
                sw.WriteLine("system error!");
                sw.Flush();
            }
            finally
            {
                // The constructor either returned a writer or threw, so sw is set here; Dispose
                // closes the file even if a write fails.
                if (sw != null)
                    sw.Dispose();
            }
        }

        /// <summary>
        /// True while the participant window opened by selman_Click is showing.
        /// </summary>
        private bool IsDrawRunning()
        {
            // The null check makes this return false before selman_Click has created the context.
            return currentContext != null && currentContext.IsVisible;
        }

        //快捷键实现
        private void Chou2Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return presses less than 300 ms apart are dropped; for example, a second Enter 250
            // ms after an accepted one is ignored. lastKeyTime is updated only for accepted
            // presses, and Return is ignored while the context window is visible.
            if (e.Key == Key.Return)
            {
                TimeSpan span = DateTime.Now - lastKeyTime;
                if (span.TotalMilliseconds < 300d)
                    return;
                if (currentContext.IsVisible)
                    return;
                lastKeyTime = DateTime.Now;
            }
            // The key name is compared to searchText2 without regard to case; a match clears
            // lastInput and ends handling.
            if (e.Key.ToString().ToUpper() == searchText2.ToUpper())
            {
                if (searchText2 != "")
                {
                    lastInput = "";
                    return;
                }
            }
            // Looks up the key name in sourceTable's FromDataValue column without regard to case.
            // The first matching row with a non-empty value stores its other column in lastInput
            // and ends handling, so no panel or shortcut sees that key.
            int i = 0;
            while (i < sourceTable.Rows.Count)
            {
                if (sourceTable.Rows[i]["FromDataValue"].ToString().ToUpper() == e.Key.ToString().ToUpper())
                {
                    if (sourceTable.Rows[i]["FromDataValue"].ToString() != "")
                    {
                        lastInput = sourceTable.Rows[i][ResourceStrings2.GetResourceString(23322)].ToString();
                        return;
                    }
                }

                i++;
            }
            // The key is forwarded to the panel for the current state; in Saving it goes to
            // ResultPanel only while not initialized.
            if (currentState == ViewState.Loading)
            {
                FooterPanel2.UserControl_KeyUp(null, e);
            }
            if (currentState == ViewState.Ready)
            {
                ErrorPanel.UserControl_KeyUp(null, e);
            }
            if (currentState == ViewState.Saving && !initialized)
            {
                ResultPanel.UserControl_KeyUp(null, e);
            }
            // The activeCursorName key and the displayName key both trigger the center button, but
            // under opposite initialized conditions. Both are ignored while isDisabled is set.
            if (e.Key.ToString() == activeCursorName)
            {
                if (isDisabled)
                {
                    return;
                }
                if (!initialized && currentState != ViewState.Saving)
                {
                    gcenterbtn_MouseLeftButtonDown(null, null);
                    return;
                }
            }
            if (e.Key.ToString() == displayName)
            {
                if (isDisabled)
                {
                    return;
                }
                if (initialized && currentState == ViewState.Idle)
                {
                    gcenterbtn_MouseLeftButtonDown(null, null);
                    return;
                }
            }
            // Close raises Chou2Window_Closing, so the authentication check and cleanup there
            // still apply after PromptSave agrees.
            if (e.Key == Key.Escape)
            {
                AppConfig.KeepOpen = keepOpen;
                if (errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29484))))
                {
                    this.Close();
                }
            }
            // Uses the same authentication dialog as closing. On success the input handler is
            // unlocked, marked done, made visible and sent a simulated click.
            if (e.Key.ToString() == confirmKey && !isCommandBlocked)
            {
                LoginForm w = new LoginForm();
                MainWindow7 ff = new MainWindow7();
                bool ok = false;
                ff.HostForm = w;
                ff.TopMost = true;
                if (ff.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (w.Authenticated)
                    {
                        ok = true;
                    }
                    else
                    {
                        ok = false;
                    }
                }
                else
                {
                    ok = false;
                }
                if (ok)
                {
                    inputHandlers.IsLock = false;
                    inputHandlers.Isdone = true;
                    inputHandlers.Visibility = Visibility.Visible;
                    inputHandlers.border1_MouseLeftButtonDown(null, null);
                }
            }
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.I && !initialized && isEditing)
            {
                if (!IsDrawRunning())
                {
                    isBusy3 = true;
                    selman_Click(null, null);
                    if (currentUser != "")
                    {
                        if (currentState == ViewState.Saving)
                        {
                            ResultPanel.zhizhengcenterbg_MouseLeftButtonDown(null, null);
                        }
                        else
                        {
                            gcenterbtn_MouseLeftButtonDown(null, null);
                        }
                    }
                }
            }
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                // Ctrl+F8 shows MainForm4 read-only in a modal topmost host; the dialog result is
                // not used.
                if (e.Key == Key.F8)
                {
                    MainForm4 w1 = new MainForm4();
                    MainWindow7 w2 = new MainWindow7();
                    w2.HostForm = w1;
                    w2.TopMost = true;
                    w1.ReadOnlyMode = true;
                    w2.ShowDialog();
                }
            }
        }

        #endregion
    }
}
