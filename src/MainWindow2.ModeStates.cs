namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Shows and fills the panel for the current view state. Returns false only when the game
        /// board or picture grid rejects its item; true otherwise, including for states with no
        /// branch here.
        /// </summary>
        private bool ApplyState2()
        {
            // The default enum value is the slideshow state; it needs no image or name lookups,
            // only the two tables and the flags.
            if (currentState == default(MainWindow2.ViewState))
            {
                DualHolder15.Invoke(ContentPanel, System.Windows.Visibility.Visible);
                ContentPanel.PrimaryTable = Records;
                ContentPanel.SecondaryTable = targetTable;
                // Logger.Call(this) is the same flag that later picks the short "already loaded"
                // branch in the other states, so this panel gets that flag as its secondary-data
                // flag.
                ContentPanel.HasSecondaryData = Logger.Call(this);
                ContentPanel.HasPrimaryData = true;
                ContentPanel.ShowContent();
            }
            if (currentState == MainWindow2.ViewState.Loading)
            {
                DualHolder15.Invoke(FooterPanel2, System.Windows.Visibility.Visible);
                // First-time path: the full board setup runs only while the flag is false;
                // otherwise the board is reloaded and its tiles hidden.
                if (!Logger.Call(this))
                {
                    ProgressIndicator.Invoke(FooterPanel2, true);
                    ItemHolder096.Invoke(FooterPanel2, ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7432))));
                    // The image field is tested after stripping two resource-string fragments; if
                    // nothing is left, the placeholder is used instead of building a path that has
                    // no file name.
                    if (ItemHolder095.Call(InstanceHolder0844.Invoke(InstanceHolder0844.Invoke(ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384))), ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                    {
                        ImageAssigner.Invoke(FooterPanel2, placeholderImage);
                    }
                    else
                    {
                        // Relative image paths are joined onto AppConfig.DataFolder;
                        // LoadImageFromPathOrDefault falls back to the same placeholder.
                        ImageAssigner.Invoke(FooterPanel2, errorLogger.LoadImageFromPathOrDefault(PageUrlBuilder.Call(AppConfig.DataFolder, ResourceStrings2.GetResourceString(1906), ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384)))), placeholderImage));
                    }
                    SlotHolder069.Invoke(FooterPanel2, InstanceHolder1332.Call());
                    PageNumberAssigner.Invoke(FooterPanel2, pageIndex);
                    InstanceHolder0582.Invoke(FooterPanel2, Logger.Call(this));
                    InstanceHolder0953.Invoke(FooterPanel2, activeCursorName);
                    // All properties must be assigned before LoadBoard, which reads them.
                    FooterPanel2.LoadBoard();
                    // The name check runs after LoadBoard; if it fails the method returns before
                    // hooking callbacks, so contentReady stays unset for this call.
                    if (!FooterPanel2.CheckName(InstanceHolder0083.Invoke(FooterPanel2)))
                    {
                        return false;
                    }
                    // Both callbacks go to OnPageRefreshed, which, unlike OnPageLoaded, does not
                    // set contentReady; contentReady is set right here instead.
                    LoadedHandlerBinder.Invoke(FooterPanel2, new GameBoard.CompletedHandler(OnPageRefreshed));
                    SelfHolder107.Invoke(FooterPanel2, new GameBoard.CompletedHandler(OnPageRefreshed));
                    contentReady = true;
                }
                else
                {
                    InstanceHolder0582.Invoke(FooterPanel2, Logger.Call(this));
                    FooterPanel2.LoadBoard();
                    ProgressIndicator.Invoke(FooterPanel2, false);
                    FooterPanel2.HideAllTiles();
                }
            }
            if (currentState == MainWindow2.ViewState.Ready)
            {
                DualHolder15.Invoke(ErrorPanel, System.Windows.Visibility.Visible);
                if (!Logger.Call(this))
                {
                    SlotHolder031.Invoke(ErrorPanel, true);
                    CaptionSetter.Invoke(ErrorPanel, ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7432))));
                    if (ItemHolder095.Call(InstanceHolder0844.Invoke(InstanceHolder0844.Invoke(ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384))), ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                    {
                        ItemHolder013.Invoke(ErrorPanel, placeholderImage);
                    }
                    else
                    {
                        ItemHolder013.Invoke(ErrorPanel, errorLogger.LoadImageFromPathOrDefault(PageUrlBuilder.Call(AppConfig.DataFolder, ResourceStrings2.GetResourceString(1906), ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384)))), placeholderImage));
                    }
                    InstanceHolder0722.Invoke(ErrorPanel, activeCursorName);
                    SlotHolder112.Invoke(ErrorPanel, InstanceHolder1332.Call());
                    InstanceHolder0174.Invoke(ErrorPanel, pageIndex);
                    ErrorPanel.LoadData();
                    // As with the board, a failed reveal returns before the completion callbacks
                    // are attached.
                    if (!ErrorPanel.TryRevealItem(InstanceHolder145.Invoke(ErrorPanel)))
                    {
                        return false;
                    }
                    // OnPageLoaded sets contentReady when the grid finishes, so this branch does
                    // not set it directly.
                    SelfHolder015.Invoke(ErrorPanel, new PictureGrid.CompleteHandler(OnPageLoaded));
                    SelfHolder128.Invoke(ErrorPanel, new PictureGrid.CompleteHandler(OnPageLoaded));
                }
                else
                {
                    ErrorPanel.LoadData();
                    SlotHolder031.Invoke(ErrorPanel, false);
                    ErrorPanel.ClearHighlights();
                }
            }
            if (currentState == MainWindow2.ViewState.Saving)
            {
                // The wheel is set up and reset only on the flagged path; when the flag is false
                // this state does nothing and makes no panel visible.
                if (Logger.Call(this))
                {
                    ResultPanel.SetUpWheel();
                    ResultPanel.ResetWheel();
                }
            }
            if (currentState == MainWindow2.ViewState.Failed)
            {
                DualHolder15.Invoke(SettingsPanel, System.Windows.Visibility.Visible);
                if (!Logger.Call(this))
                {
                    string firstName = "";
                    string secondName = "";
                    string thirdName = "";
                    string title = ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7432)));
                    // Single quotes in the title are doubled so it can be put inside a quoted SQL
                    // string literal; a null title becomes an empty string.
                    string query = PageUrlBuilder.Call(ResourceStrings2.GetResourceString(28101), (title ?? "").Replace("'", "''"), ResourceStrings2.GetResourceString(3454));
                    System.Data.DataTable table = SlotHolder023.Invoke(ItemHolder041.Invoke(dataLoader.QueryDataSet(query)), 0);
                    // A result with no rows gets random names; a row whose marker field matches
                    // the resource value also gets random names, replacing what was just read.
                    if (InstanceHolder1415.Invoke(InstanceHolder94.Invoke(table)) > 0)
                    {
                        System.Data.DataRow row = CatalogIndex.Invoke(InstanceHolder94.Invoke(table), 0);
                        firstName = ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(12002)));
                        secondName = ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28184)));
                        thirdName = ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28191)));
                        if (ItemHolder095.Call(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28202))), ResourceStrings2.GetResourceString(3352)))
                        {
                            // The three names are passed by ref and overwritten in place.
                            errorLogger.GenerateRandomNames(ref firstName, ref secondName, ref thirdName);
                        }
                    }
                    else
                    {
                        errorLogger.GenerateRandomNames(ref firstName, ref secondName, ref thirdName);
                    }
                    if (ItemHolder095.Call(InstanceHolder0844.Invoke(InstanceHolder0844.Invoke(ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384))), ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                    {
                        InstanceHolder097.Invoke(SettingsPanel, placeholderImage);
                    }
                    else
                    {
                        InstanceHolder097.Invoke(SettingsPanel, errorLogger.LoadImageFromPathOrDefault(PageUrlBuilder.Call(AppConfig.DataFolder, ResourceStrings2.GetResourceString(1906), ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384)))), placeholderImage));
                    }
                    SlotHolder022.Invoke(SettingsPanel, ValueConverter.Invoke(StreamReader2.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(Records), 0), ResourceStrings2.GetResourceString(28221))));
                    SelfHolder143.Invoke(SettingsPanel, firstName);
                    InstanceHolder0553.Invoke(SettingsPanel, secondName);
                    ItemHolder086.Invoke(SettingsPanel, thirdName);
                    InstanceHolder1203.Invoke(SettingsPanel, title);
                    // StartSequence runs before ResetAll on the first-time path; on the other path
                    // only StartSequence runs.
                    SettingsPanel.StartSequence();
                    SettingsPanel.ResetAll();
                }
                else
                {
                    SettingsPanel.StartSequence();
                }
            }
            return true;
        }
        /// <summary>
        /// Completion callback for the picture grid. It shows the loading panel only in the mode
        /// that matches the resource string, and marks content ready.
        /// </summary>
        private void OnPageLoaded()
        {
            ItemHolder130.Call(this, null, null);
            if (InstanceHolder115.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                DualHolder15.Invoke(LoadingPanel, System.Windows.Visibility.Visible);
            }
            contentReady = true;
        }
        /// <summary>
        /// Same as OnPageLoaded, but it leaves contentReady alone.
        /// </summary>
        private void OnPageRefreshed()
        {
            ItemHolder130.Call(this, null, null);
            if (InstanceHolder115.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                DualHolder15.Invoke(LoadingPanel, System.Windows.Visibility.Visible);
            }
        }
        private void EnsureVisible()
        {
            // Does nothing unless the window check passes.
            if (!InstanceHolder0322.Call(this))
            {
                return;
            }
            ItemHolder130.Call(this, null, null);
        }
        private void OnContentLoaded()
        {
            ItemHolder130.Call(this, null, null);
            if (InstanceHolder115.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                DualHolder15.Invoke(LoadingPanel, System.Windows.Visibility.Visible);
            }
        }
        /// <summary>
        /// Undoes display-only changes for the slideshow, board and grid states; the wheel and
        /// gallery states have nothing to restore here.
        /// </summary>
        private void RestoreState()
        {
            if (currentState == default(MainWindow2.ViewState))
            {
                // The primary-data flag goes back to the initialized flag, rather than the fixed
                // true that ApplyState2 sets.
                ContentPanel.HasPrimaryData = initialized;
                ContentPanel.ResetDisplay();
            }
            if (currentState == MainWindow2.ViewState.Loading)
            {
                FooterPanel2.HideAllTiles();
            }
            if (currentState == MainWindow2.ViewState.Ready)
            {
                ErrorPanel.ClearHighlights();
            }
        }
    }
}
