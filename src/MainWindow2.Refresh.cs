/*
 * Runs a two-phase start/stop cycle for the window: each successful TryRefresh call flips the
 * initialized flag, so calls alternate between a start phase and a stop phase. The start phase
 * runs the save prompt, the optional login, record processing and state checks, then hides the
 * playback host and sets the footer and loading text. The stop phase restores state, then
 * RefreshView shows the result from the first row of Records and restarts or switches media.
 * isBusy2 guards against re-entry, and the finally block clears it together with lastInput on
 * every exit.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Timers;
using System.Web;
using System.Windows.Controls;

namespace App
{
    public partial class MainWindow2 : Window
    {
        private bool TryRefresh()
        {
            // A re-entrant call does no work but still returns true, so callers cannot tell a
            // skipped call from a completed one.
            if (isBusy2) return true;
            // The depth counter is never decremented. Every start, the first included, sets and plays
            // the pending selection (the start music).
            reentrancyDepth++;
            try
            {
                isBusy2 = true;
                if (!initialized)
                {
                    if (shouldSaveData)
                    {
                        dataSource.Text = pendingSelection;
                        dataSource.PlayOnceAndWatch();
                    }
                    // This check comes after the pending selection has already started playing, so
                    // a disabled start still leaves that media running.
                    if (isDisabled) return false;

                    #region 窗口最大化&& 全屏
                    try
                    {
                        // The save prompt only appears when there are unsaved changes and the
                        // login path is not active; if PromptSave returns false, start is
                        // abandoned.
                        if (isDirty && !isBusy)
                        {
                            if (!errorLogger.PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9078)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9083))))
                                return false;
                        }
                        bool isFullScreen = false;
                        if (isBusy)//是否设置全屏
                        {
                            // The login form is hosted in a topmost window and shown modally; a
                            // cancelled dialog or an unauthenticated login returns false.
                            LoginForm loginForm = new LoginForm();
                            MainWindow7 hostWindow = new MainWindow7();
                            hostWindow.HostForm = loginForm;
                            TopMostSetter.Invoke(hostWindow, true);
                            if (DialogShower.Invoke(hostWindow) == System.Windows.Forms.DialogResult.OK)
                            {
                                if (loginForm.Authenticated)
                                    isFullScreen = true;//全屏
                                else
                                    isFullScreen = false;
                            }
                            else
                                return false;
                            if (!isFullScreen)
                                return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the prompt or the login are logged and swallowed, so
                        // start goes on to ProcessRecords as if that block had passed.
                        errorLogger.LogException(ex);
                    }
                    #endregion

                    // Both steps must succeed in order; a false from either ends start while
                    // initialized is still false.
                    if (!ProcessRecords()) return false;
                    if (!ApplyState2()) return false;

                    PulseTextSetter.Invoke(LoadingPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9088)));
                    // Stops the child host and hides it along with StatusText; RefreshView makes
                    // them visible again in the stop phase.
                    ChildHost.Stop();
                    VisibilitySetter.Invoke(ChildHost, Visibility.Hidden);
                    VisibilitySetter.Invoke(StatusText, Visibility.Hidden);

                    // The footer setter can be called several times in one pass: first the base
                    // text, then the mode text, then the text for the current state.
                    FadeTextSetter.Invoke(FooterPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9093)));

                    //如果背景视频地址不等于空，则设置背景视频
                    if (StringEquality.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
                    {
                        FadeTextSetter.Invoke(FooterPanel, StringConcatenator.Call(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9098)), displayName));//背景视频
                    }

                    if (currentState == ViewState.Loading)
                    {
                        FadeTextSetter.Invoke(FooterPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9108)));
                    }
                    if (currentState == ViewState.Ready)
                    {
                        FadeTextSetter.Invoke(FooterPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9113)));
                    }
                    if (currentState == ViewState.Saving || currentState == ViewState.Failed)
                    {
                        FadeTextSetter.Invoke(FooterPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9118)));
                    }

                    //检查web服务器地址是否合法
                    if (StringEquality.Call(searchText, ""))
                    {
                        // An empty searchText shows a message and the load error and returns
                        // false, leaving initialized false, so the next call runs start again.
                        errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(9123)));
                        ShowLoadError();
                        return false;
                    }

                    // Set only after every check has passed; the next call then takes the stop
                    // branch.
                    initialized = true;
                    TextBlockTextSetter.Invoke(StatusText, "");
                    // lastSyncTime marks when this start completed.
                    lastSyncTime = CurrentTimeReader.Call();
                    DisplayGrid.ResetScreen();
                    if (currentState != default(ViewState))
                    {
                        VisibilitySetter.Invoke(LoadingPanel, Visibility.Hidden);
                    }
                }
                else
                {
                    // The stop phase restores state and builds the result before clearing
                    // initialized, so the following call begins a new start phase.
                    RestoreState();
                    RefreshView();//获取结果
                    initialized = false;
                    if (currentState != default(ViewState))
                        WireMouseHandlers();
                }
                bool panelState = PulseTextFocuser.Invoke(LoadingPanel);
            }
            finally
            {
                // Runs on every exit, including the early false returns and exceptions, so the
                // re-entry guard is always released.
                lastInput = "";
                isBusy2 = false;
            }
            return true;
        }
        /// <summary>
        /// 获取结果
        /// </summary>
        private void RefreshView()
        {
            DateTime now = CurrentTimeReader.Call();
            // The current time is formatted with a resource format string and passed to
            // ProcessSubmission before any display work happens.
            string submission = DateTimeFormatter.Call(ref now, ResourceStrings2.GetResourceString(14197));
            ProcessSubmission(submission);

            refreshCount++;
            // Every value shown below comes from row 0 of Records, so the table is expected to
            // hold at least one row by this point.
            var firstRow = DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0);
            // A boolean field of the first row chooses between availableText and statusText for
            // the status line.
            if (ToBooleanConverter.Call(RowValueReader.Invoke(firstRow, ResourceStrings2.GetResourceString(15465))))
            {
                TextBlockTextSetter.Invoke(StatusText, availableText);
            }
            else
            {
                TextBlockTextSetter.Invoke(StatusText, statusText);
            }
            if (showCaption)
            {
                WeltxtSetter.Invoke(DisplayGrid, ValueConverter.Invoke(RowValueReader.Invoke(firstRow, ResourceStrings2.GetResourceString(28221))));
                SplashJxNameTextSetter.Invoke(DisplayGrid, ValueConverter.Invoke(RowValueReader.Invoke(firstRow, ResourceStrings2.GetResourceString(7432))));
                string imageName = ValueConverter.Invoke(RowValueReader.Invoke(firstRow, ResourceStrings2.GetResourceString(7384)));
                // Removes two substrings from the image name; if nothing is left, the placeholder
                // is set first.
                if (StringEquality.Call(StringReplacer.Invoke(StringReplacer.Invoke(imageName, ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                {
                    SplashJppicSetter.Invoke(DisplayGrid, placeholderImage);//背景图片
                }
                // The image is then loaded from base path + separator + name, with the placeholder
                // as the fallback if loading fails.
                SplashJppicSetter.Invoke(DisplayGrid, errorLogger.LoadImageFromPathOrDefault(ThreeStringConcatenator.Call(AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), imageName), placeholderImage));//背景图片
                // This copies the StatusText value set a few lines above, so that assignment has
                // to run first.
                SplashNameKanaTextSetter.Invoke(DisplayGrid, TextBlockTextReader.Invoke(StatusText));//当前中奖人
                WindowShower.Invoke(DisplayGrid);
                DisplayGrid.BeginPlayback();
            }

            //摇奖结束后，如果是幻灯片，则重新开始播放
            if (isExpanded)
            {
                // Restarts the child host that was stopped and hidden in the start phase.
                ChildHost.Restart();//开始播放
                VisibilitySetter.Invoke(ChildHost, Visibility.Visible);
            }
            if (shouldSaveData)
            {
                // Pauses the media that the start phase began when shouldSaveData is set.
                dataSource.Pause();
            }
            if (shouldRestoreData)
            {
                dataSource.Text = savedSelection;
                dataSource.Play();
            }

            FadeTextSetter.Invoke(FooterPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8888)));

            if (StringEquality.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                FadeTextSetter.Invoke(FooterPanel, StringConcatenator.Call(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8918)), activeCursorName));//背景视频
            }
            //展示摇奖排列
            if (hasDataSource)
            {
                VisibilitySetter.Invoke(StatusText, Visibility.Visible);
            }
            PulseTextSetter.Invoke(LoadingPanel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8928)));

            // refreshCount is not reset here, so once the threshold is reached every later refresh
            // clears currentUser; with a threshold of 3, the third refresh and every one after it
            // clear it.
            if (refreshCount >= refreshThreshold)
            {
                currentUser = "";
            }

            // Set at the end of every refresh, not only the first.
            firstSessionStart = CurrentTimeReader.Call();
        }
    }
}
