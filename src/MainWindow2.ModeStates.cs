/*
 * Shows and fills the panel that matches currentState, resets it again in RestoreState, and reacts
 * through completion callbacks once a panel finishes. The Loading, Ready and Failed full setups
 * read their title and image from the first row of Records, so that table must hold at least one
 * row before they run. SetModeReader picks between a full setup and a short path. The full setup
 * uses fresh data, enables clicking and attaches a completion handler where there is one. The
 * short path only reloads or restarts the panel. The fields contentReady, pageIndex,
 * activeCursorName and placeholderImage link these methods to the rest of the partial class.
 */
namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Returns false only when CheckName or TryRevealItem rejects the name just set on its
        /// panel. That panel is then already visible, but it has no completion handler. Every other
        /// path reaches the final return true.
        /// </summary>
        private bool ApplyState2()
        {
            // Each state is tested in its own if, not in an else chain. The default state needs no
            // row from Records because it hands both whole tables to ContentPanel.
            if (currentState == default(MainWindow2.ViewState))
            {
                VisibilitySetter.Invoke(ContentPanel, System.Windows.Visibility.Visible);
                ContentPanel.PrimaryTable = Records;
                ContentPanel.SecondaryTable = targetTable;
                // SetModeReader.Call(this) is the same flag that later picks the short "already loaded"
                // branch in the other states, so this panel gets that flag as its secondary-data
                // flag.
                ContentPanel.HasSecondaryData = SetModeReader.Call(this);
                ContentPanel.HasPrimaryData = true;
                ContentPanel.ShowContent();
            }
            if (currentState == MainWindow2.ViewState.Loading)
            {
                VisibilitySetter.Invoke(FooterPanel2, System.Windows.Visibility.Visible);
                if (!SetModeReader.Call(this))
                {
                    GameBoardCanClickSetter.Invoke(FooterPanel2, true);
                    // The name comes from a column of the first row of Records. The same row also
                    // supplies the image value checked below.
                    WinjxNameSetter.Invoke(FooterPanel2, ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7432))));
                    // Two resource substrings are stripped from the stored image value. If nothing
                    // remains, the placeholder is used and no path is built, for example when the
                    // value held only those substrings.
                    if (StringEquality.Call(StringReplacer.Invoke(StringReplacer.Invoke(ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384))), ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                    {
                        GameBoardWinJpPicSetter.Invoke(FooterPanel2, placeholderImage);
                    }
                    else
                    {
                        // Otherwise the path joins DataFolder, a resource piece and the stored
                        // value in that order. LoadImageFromPathOrDefault is passed
                        // placeholderImage as its default.
                        GameBoardWinJpPicSetter.Invoke(FooterPanel2, errorLogger.LoadImageFromPathOrDefault(ThreeStringConcatenator.Call(AppConfig.DataFolder, ResourceStrings2.GetResourceString(1906), ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384)))), placeholderImage));
                    }
                    GameBoardStartTimeSetter.Invoke(FooterPanel2, CurrentTimeReader.Call());
                    PageNumberAssigner.Invoke(FooterPanel2, pageIndex);
                    GameBoardSetModeSetter.Invoke(FooterPanel2, SetModeReader.Call(this));
                    GameBoardStartButtonSetter.Invoke(FooterPanel2, activeCursorName);
                    FooterPanel2.LoadBoard();
                    // CheckName gets the name read back from the panel. A false result returns
                    // before the handler is attached and before contentReady is set.
                    if (!FooterPanel2.CheckName(GameBoardWinjxNameReader.Invoke(FooterPanel2)))
                    {
                        return false;
                    }
                    // Detaching OnPageRefreshed before attaching it keeps the handler from
                    // stacking when this state is applied more than once, as long as removal
                    // matches delegates by target and method as standard events do.
                    GameBoardCompleteRemover.Invoke(FooterPanel2, new GameBoard.CompletedHandler(OnPageRefreshed));
                    GameBoardCompleteAdder.Invoke(FooterPanel2, new GameBoard.CompletedHandler(OnPageRefreshed));
                    // In Loading, contentReady is set here at once. In Ready it is left to
                    // OnPageLoaded.
                    contentReady = true;
                }
                else
                {
                    // The short path sets the mode before LoadBoard, then makes the board
                    // unclickable and hides every tile. No name, image, time or handler is set.
                    GameBoardSetModeSetter.Invoke(FooterPanel2, SetModeReader.Call(this));
                    FooterPanel2.LoadBoard();
                    GameBoardCanClickSetter.Invoke(FooterPanel2, false);
                    FooterPanel2.HideAllTiles();
                }
            }
            // Same steps as Loading, run against ErrorPanel. The start button is set before the
            // start time, pageIndex goes to a start-times setter, and contentReady waits for
            // OnPageLoaded.
            if (currentState == MainWindow2.ViewState.Ready)
            {
                VisibilitySetter.Invoke(ErrorPanel, System.Windows.Visibility.Visible);
                if (!SetModeReader.Call(this))
                {
                    PictureGridCanClickSetter.Invoke(ErrorPanel, true);
                    PictureGridWinjxNameSetter.Invoke(ErrorPanel, ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7432))));
                    if (StringEquality.Call(StringReplacer.Invoke(StringReplacer.Invoke(ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384))), ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                    {
                        WinJpPicSetter.Invoke(ErrorPanel, placeholderImage);
                    }
                    else
                    {
                        WinJpPicSetter.Invoke(ErrorPanel, errorLogger.LoadImageFromPathOrDefault(ThreeStringConcatenator.Call(AppConfig.DataFolder, ResourceStrings2.GetResourceString(1906), ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384)))), placeholderImage));
                    }
                    PictureGridStartButtonSetter.Invoke(ErrorPanel, activeCursorName);
                    PictureGridStartTimeSetter.Invoke(ErrorPanel, CurrentTimeReader.Call());
                    PictureGridStartTimesSetter.Invoke(ErrorPanel, pageIndex);
                    ErrorPanel.LoadData();
                    // A false result from TryRevealItem ends ApplyState2 with false before
                    // OnPageLoaded is attached, so contentReady stays unchanged.
                    if (!ErrorPanel.TryRevealItem(PictureGridWinjxNameReader.Invoke(ErrorPanel)))
                    {
                        return false;
                    }
                    PictureGridCompleteRemover.Invoke(ErrorPanel, new PictureGrid.CompleteHandler(OnPageLoaded));
                    PictureGridCompleteAdder.Invoke(ErrorPanel, new PictureGrid.CompleteHandler(OnPageLoaded));
                }
                else
                {
                    // The short path reloads the data first, then disables clicking and clears
                    // highlights.
                    ErrorPanel.LoadData();
                    PictureGridCanClickSetter.Invoke(ErrorPanel, false);
                    ErrorPanel.ClearHighlights();
                }
            }
            // Saving changes no visibility and does nothing outside set mode. In set mode the
            // wheel is set up first and then reset.
            if (currentState == MainWindow2.ViewState.Saving)
            {
                if (SetModeReader.Call(this))
                {
                    ResultPanel.SetUpWheel();
                    ResultPanel.ResetWheel();
                }
            }
            if (currentState == MainWindow2.ViewState.Failed)
            {
                VisibilitySetter.Invoke(SettingsPanel, System.Windows.Visibility.Visible);
                if (!SetModeReader.Call(this))
                {
                    // The three names start empty because ref arguments must be definitely
                    // assigned before GenerateRandomNames can receive them.
                    string firstName = "";
                    string secondName = "";
                    string thirdName = "";
                    string title = ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7432)));
                    // A null title becomes empty, and each single quote is doubled, the SQL escape
                    // for a quote inside a string literal. For example, O'Neil becomes O''Neil
                    // before being placed between the two resource pieces.
                    string query = ThreeStringConcatenator.Call(ResourceStrings2.GetResourceString(28101), (title ?? "").Replace("'", "''"), ResourceStrings2.GetResourceString(3454));
                    // Only the first table of the returned DataSet is read, and below only its
                    // first row.
                    System.Data.DataTable table = TableByIndexReader.Invoke(DataSetTablesReader.Invoke(dataLoader.QueryDataSet(query)), 0);
                    if (RowCountReader.Invoke(TableRowsReader.Invoke(table)) > 0)
                    {
                        System.Data.DataRow row = DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(table), 0);
                        firstName = ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(12002)));
                        secondName = ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28184)));
                        thirdName = ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28191)));
                        // When a flag column of that row equals a resource value, the three stored
                        // names are overwritten by generated ones.
                        if (StringEquality.Call(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28202))), ResourceStrings2.GetResourceString(3352)))
                        {
                            errorLogger.GenerateRandomNames(ref firstName, ref secondName, ref thirdName);
                        }
                    }
                    else
                    {
                        // With no matching row, all three names are generated.
                        errorLogger.GenerateRandomNames(ref firstName, ref secondName, ref thirdName);
                    }
                    if (StringEquality.Call(StringReplacer.Invoke(StringReplacer.Invoke(ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384))), ResourceStrings2.GetResourceString(28084), ""), ResourceStrings2.GetResourceString(1906), ""), ""))
                    {
                        RotatingGalleryWinJpPicSetter.Invoke(SettingsPanel, placeholderImage);
                    }
                    else
                    {
                        RotatingGalleryWinJpPicSetter.Invoke(SettingsPanel, errorLogger.LoadImageFromPathOrDefault(ThreeStringConcatenator.Call(AppConfig.DataFolder, ResourceStrings2.GetResourceString(1906), ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(7384)))), placeholderImage));
                    }
                    RotatingGalleryWinjpNameSetter.Invoke(SettingsPanel, ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(Records), 0), ResourceStrings2.GetResourceString(28221))));
                    RotatingGalleryOneSetter.Invoke(SettingsPanel, firstName);
                    RotatingGalleryTwoSetter.Invoke(SettingsPanel, secondName);
                    GalleryThreeSetter.Invoke(SettingsPanel, thirdName);
                    RotatingGalleryWinjxNameSetter.Invoke(SettingsPanel, title);
                    // The full setup calls StartSequence and then ResetAll. The set-mode path
                    // calls StartSequence alone.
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
        /// Completion handler attached to ErrorPanel in Ready. It calls CenterButtonMouseDownCaller
        /// with null sender and arguments, then shows LoadingPanel unless currentMode equals a
        /// resource value. Only after that does it mark contentReady.
        /// </summary>
        private void OnPageLoaded()
        {
            CenterButtonMouseDownCaller.Call(this, null, null);
            if (StringInequality.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                VisibilitySetter.Invoke(LoadingPanel, System.Windows.Visibility.Visible);
            }
            contentReady = true;
        }
        /// <summary>
        /// Completion handler attached to FooterPanel2 in Loading. It runs the same steps as
        /// OnPageLoaded but leaves contentReady alone, since Loading already set it.
        /// </summary>
        private void OnPageRefreshed()
        {
            CenterButtonMouseDownCaller.Call(this, null, null);
            if (StringInequality.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                VisibilitySetter.Invoke(LoadingPanel, System.Windows.Visibility.Visible);
            }
        }
        /// <summary>
        /// The center-button call runs only while WindowVisibleReader reports the window as
        /// visible. Otherwise the method does nothing.
        /// </summary>
        private void EnsureVisible()
        {
            if (!WindowVisibleReader.Call(this))
            {
                return;
            }
            CenterButtonMouseDownCaller.Call(this, null, null);
        }
        /// <summary>
        /// Performs the same steps as OnPageRefreshed.
        /// </summary>
        private void OnContentLoaded()
        {
            CenterButtonMouseDownCaller.Call(this, null, null);
            if (StringInequality.Call(currentMode, ResourceStrings2.GetResourceString(12335)))
            {
                VisibilitySetter.Invoke(LoadingPanel, System.Windows.Visibility.Visible);
            }
        }
        /// <summary>
        /// Undoes the per-state display: the default state resets ContentPanel, Loading hides tiles
        /// and Ready clears highlights. Saving and Failed have no branch, so their panels stay as
        /// they are.
        /// </summary>
        private void RestoreState()
        {
            if (currentState == default(MainWindow2.ViewState))
            {
                // HasPrimaryData goes back to the initialized flag, whereas ApplyState2 forced it
                // to true.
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
