/*
 * Builds animated tiles on MainPanel from the rows of a database query, then refreshes each child
 * element from a per-element query keyed by its Name, and sets the window background from a
 * further query. scrollersInit must run before refreshMembers can update anything, because the
 * refresh walks MainPanel.Children and uses each element's Name.
 */
#pragma warning disable 1591

namespace App {
    using System;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;

    public partial class MainWindow2 : System.Windows.Window {
        
        /// <summary>
        /// Each result row becomes one tile, named from one column and loaded from a file path
        /// built from AppConfig.BasePath and another column; a repeated name makes RegisterName
        /// throw.
        /// </summary>
        private void scrollersInit() {
            string sql = ResourceStrings2.GetResourceString(26181);
            DataSet resultDataSet = dataLoader.QueryDataSet(sql);
            foreach (DataRow dr in resultDataSet.Tables[0].Rows) {
                AnimationCanvas mem = new AnimationCanvas();
                mem.Name = dr[ResourceStrings2.GetResourceString(14067)].ToString();
                mem.FileName = AppConfig.BasePath + ResourceStrings2.GetResourceString(23346) + Convert.ToString(dr[ResourceStrings2.GetResourceString(26226)]) + ResourceStrings2.GetResourceString(23357);
                mem.InitializeAnimation();
                mem.Restart();
                MainPanel.Children.Add(mem);
                // Every tile sits at the panel origin with the same 160 by 300 size, so tiles
                // overlap, and z-index 100 raises them above lower-indexed siblings.
                Panel.SetZIndex(mem, 100);
                this.RegisterName(mem.Name, mem);
                Canvas.SetLeft(mem, 0);
                Canvas.SetTop(mem, 0);
                mem.Width = 160;
                mem.Height = 300;
            }
        }
        
        /// <summary>
        /// Collapses every listed panel and sets isDisabled.
        /// </summary>
        private void ShowLoadError() {
            LoadingPanel.Visibility = Visibility.Collapsed;
            StatusText.Visibility = Visibility.Collapsed;
            ResultPanel.Visibility = Visibility.Collapsed;
            ErrorPanel.Visibility = Visibility.Collapsed;
            FooterPanel2.Visibility = Visibility.Collapsed;
            SettingsPanel.Visibility = Visibility.Collapsed;
            ContentPanel.Visibility = Visibility.Collapsed;
            isDisabled = true;
        }
        
        /// <summary>
        /// Any exception from the refresh is logged here instead of reaching the caller.
        /// </summary>
        private void refreshMembersOnNewer() {
            try {
                refreshMembers();
            }
            catch (Exception ex) {
                errorLogger.LogException(ex);
            }
        }
        
        private void refreshMembers() {
            foreach (FrameworkElement fe in MainPanel.Children) {
                string sql = ResourceStrings2.GetResourceString(24110) + fe.Name + ResourceStrings2.GetResourceString(24183);
                DataSet resultDataSet = dataLoader.QueryDataSet(sql);
                // Only the first matching row is applied; an element with no row keeps its current
                // state.
                if (resultDataSet.Tables[0].Rows.Count > 0) {
                    DataRow dr = resultDataSet.Tables[0].Rows[0];
                    ApplyRowToElement(dr, fe);
                }
            }
            // Failures in the background lookup are swallowed, and zero rows leave the existing
            // background unchanged.
            try {
                string sql = ResourceStrings2.GetResourceString(26237);
                DataSet resultDataSet = dataLoader.QueryDataSet(sql);
                if (resultDataSet.Tables[0].Rows.Count > 0) {
                    this.Background = errorLogger.CreateImageBrush(AppConfig.BasePath + ResourceStrings2.GetResourceString(18428) + resultDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
            catch {
            }
        }
    }
}
#pragma warning restore 1591
