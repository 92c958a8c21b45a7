/*
 * Reads two single-row query results into the window's flags, texts and paths, handles the click
 * that picks a user through a modal dialog, and reacts to mouse moves and clicks on the window.
 * LoadDataSets fills the fields that the handlers later test, such as isCommandBlocked,
 * windowTitle and isLoaded. The currentContext dialog is shared: the click handler creates it, and
 * the mouse handlers check whether it is visible. Query text and column names come from
 * ResourceStrings2 by number.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

namespace App
{
	public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Reads only the first row of each result. An empty table, a missing column or a failed
		/// conversion throws, and the outer catch logs it. Fields set before that point keep their
		/// new values, and later ones keep their old values.
		/// </summary>
		private void LoadDataSets()
		{
			try
			{
				string text = ResourceStrings2.GetResourceString(28669);
				DataSet ds = dataLoader.QueryDataSet(text);
				DataRow firstOrDefault = ds.Tables[0].Rows[0];
				string value = firstOrDefault[ResourceStrings2.GetResourceString(28712)].ToString();
				// These are four separate checks, not else-ifs. A value that matches none of them
				// leaves currentState unchanged.
				if (value == ResourceStrings2.GetResourceString(16679))
				{
					currentState = ViewState.Loading;
				}
				if (value == ResourceStrings2.GetResourceString(28723))
				{
					currentState = ViewState.Ready;
				}
				if (value == ResourceStrings2.GetResourceString(28728))
				{
					currentState = ViewState.Saving;
				}
				if (value == ResourceStrings2.GetResourceString(28739))
				{
					currentState = ViewState.Failed;
				}
				TitleText.Text = firstOrDefault[ResourceStrings2.GetResourceString(28750)].ToString();
				SubtitleText.Text = firstOrDefault[ResourceStrings2.GetResourceString(28761)].ToString();
				string text3 = firstOrDefault[ResourceStrings2.GetResourceString(28770)].ToString();
				string text4 = firstOrDefault[ResourceStrings2.GetResourceString(28785)].ToString();
				// An empty column turns saving off. Otherwise a path is built as BasePath, then a
				// separator from resources, then the value, and the media is opened. Any failure
				// while opening also turns saving off instead of ending the whole load.
				if (text3 == "")
				{
					shouldSaveData = false;
				}
				else
				{
					try
					{
						pendingSelection = string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(28802), text3);
						dataSource.Text = pendingSelection;
						dataSource.OpenMedia();
						shouldSaveData = true;
					}
					catch
					{
						shouldSaveData = false;
					}
				}
				// Unlike the save path, this path is only stored and never opened here.
				if (text4 == "")
				{
					shouldRestoreData = false;
				}
				else
				{
					try
					{
						savedSelection = string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(28819), text4);
						shouldRestoreData = true;
					}
					catch
					{
						shouldRestoreData = false;
					}
				}
				// Settings come from the second query, again taken from row 0 only.
				string q = ResourceStrings2.GetResourceString(3364);
				DataSet dataSet = dataLoader.QueryDataSet(q);
				DataRow firstOrDefault2 = dataSet.Tables[0].Rows[0];
				isDirty = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(28838)]);
				isBusy = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(28881)]);
				isExpanded = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(28906)]);
				AppConfig.NoIndex = Convert.ToInt32(firstOrDefault2[ResourceStrings2.GetResourceString(28931)]);
				isEnabled = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(28958)]);
				requiresConfirm = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(28973)]);
				isEditing = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(28996)]);
				hasFile = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(29005)]);
				windowTitle = firstOrDefault2[ResourceStrings2.GetResourceString(29032)].ToString();
				statusText = firstOrDefault2[ResourceStrings2.GetResourceString(29051)].ToString();
				availableText = firstOrDefault2[ResourceStrings2.GetResourceString(29064)].ToString();
				pageIndex = Convert.ToInt32(firstOrDefault2[ResourceStrings2.GetResourceString(29085)]);
				firstSessionLimit = Convert.ToInt32(firstOrDefault2[ResourceStrings2.GetResourceString(29118)]);
				showCaption = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(29151)]);
				// The shared AppConfig.KeepOpen is copied into keepOpen before it is reset to
				// false. Swapping these two steps would always store false.
				AppConfig.KeepOpen = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(29184)]);
				keepOpen = AppConfig.KeepOpen;
				AppConfig.KeepOpen = false;
				currentMode = firstOrDefault2[ResourceStrings2.GetResourceString(12316)].ToString();
				activeCursorName = firstOrDefault2[ResourceStrings2.GetResourceString(12348)].ToString();
				displayName = firstOrDefault2[ResourceStrings2.GetResourceString(12372)].ToString();
				canSend = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(29213)]);
				searchText2 = firstOrDefault2[ResourceStrings2.GetResourceString(29238)].ToString();
				// The window is made borderless, fixed-size and maximized at the origin, whatever
				// the row holds.
				ResizeMode = ResizeMode.NoResize;
				WindowStyle = WindowStyle.None;
				WindowState = WindowState.Maximized;
				Left = 0.0;
				Top = 0.0;
				// ChildHost gets its file and animation only when isExpanded was read as true.
				if (isExpanded)
				{
					ChildHost.FileName = string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(29265), firstOrDefault2[ResourceStrings2.GetResourceString(29284)].ToString());
					ChildHost.InitializeAnimation();
				}
				isLocked = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(29305)]);
				isCommandBlocked = Convert.ToBoolean(firstOrDefault2[ResourceStrings2.GetResourceString(29340)]);
				confirmKey = firstOrDefault2[ResourceStrings2.GetResourceString(29367)].ToString();
			}
			catch (Exception ex)
			{
				errorLogger.LogException(ex);
			}
		}

		/// <summary>
		/// Does nothing while isLoaded is set or while a previous dialog is still visible. Every
		/// return inside the try still runs the finally block, which clears IsShowed.
		/// </summary>
		private void selman_Click(object sender, RoutedEventArgs e)
		{
			if (isLoaded)
			{
				return;
			}
			if (currentContext != null && currentContext.IsVisible)
			{
				return;
			}
			try
			{
				DisplayGrid.PhotoHost.Stop();
				currentContext = new DrawWindow();
				currentContext.TitMsg = windowTitle;
				SplashWindow2 splashWindow = new SplashWindow2();
				splashWindow.ContentPanel = currentContext;
				splashWindow.Owner = this;
				currentContext.IsShowed = true;
				splashWindow.ShowDialog();
				if (!currentContext.IsDone)
				{
					return;
				}
				// Any single quote in the chosen name is doubled before the name goes into the
				// query text.
				string text = string.Concat(ResourceStrings2.GetResourceString(29388), (currentContext.SelectedMan ?? string.Empty).Replace("'", "''"), ResourceStrings2.GetResourceString(3454));
				DataSet ds = dataLoader.QueryDataSet(text);
				// A confirmation is asked for only when the result has at least NeedChouTimes
				// rows. If the user declines, the current selection stays unchanged.
				if (ds.Tables[0].Rows.Count >= currentContext.NeedChouTimes)
				{
					string selEqual = ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(7395)].ToString();
					if (ds.Tables[0].Rows.Count > 1)
					{
						// With several rows, the first row's value is replaced by the row count
						// plus a resource suffix. For example, 3 rows give "3" followed by that
						// text.
						selEqual = ds.Tables[0].Rows.Count + ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29463));
					}
					if (!errorLogger.PromptSave(currentContext.SelectedMan + string.Format(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29470)), ds.Tables[0].Rows[0][ResourceStrings2.GetResourceString(28602)].ToString(), selEqual)))
					{
						return;
					}
				}
				// Resets the counter and stores the new threshold and user only after the dialog
				// finished and any confirmation passed.
				refreshThreshold = currentContext.NeedChouTimes;
				refreshCount = 0;
				currentUser = currentContext.SelectedMan;
				DetailText.Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(29477)) + currentUser;
			}
			finally
			{
				currentContext.IsShowed = false;
			}
		}

		private void Chou2Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
		}

		/// <summary>
		/// Acts only when isCommandBlocked is true and the window is active. A visible dialog gets
		/// focus back instead.
		/// </summary>
		private void Chou2Window_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (!isCommandBlocked)
			{
				return;
			}
			if (!IsActive)
			{
				return;
			}
			if (currentContext != null && currentContext.IsVisible)
			{
				currentContext.Focus();
				return;
			}
			if (!inputHandlers.IsMouseOver && inputHandlers.IsLoaded)
			{
				CellIndex position;
				GetCursorPos(out position);
				// With the pointer off the panel, a cursor Column of 30 or less shows the panel
				// and anything larger hides it. For example, 12 shows it and 31 hides it.
				if (position.Column <= 30)
				{
					inputHandlers.Show();
					return;
				}
				inputHandlers.Hide();
			}
		}

		/// <summary>
		/// Acts only while isLoaded is set.
		/// </summary>
		private void Chou2Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (!isLoaded)
			{
				return;
			}
			FrameworkElement obj = e.OriginalSource as FrameworkElement;
			// Clicks on a direct child of the window's Content are ignored. Any other click clears
			// selectedElement and closes the entry.
			if (object.Equals(obj.Parent, Content))
			{
				return;
			}
			selectedElement = null;
			OnEntryClosed();
		}

		/// <summary>
		/// The handler is removed before it is added, so repeated calls leave it attached once.
		/// Removing a handler that is not attached does nothing.
		/// </summary>
		private void WireMouseHandlers()
		{
			LoadingPanel.MouseLeftButtonDown -= new System.Windows.Input.MouseButtonEventHandler(gcenterbtn_MouseLeftButtonDown);
			LoadingPanel.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(gcenterbtn_MouseLeftButtonDown);
		}
	}
}
