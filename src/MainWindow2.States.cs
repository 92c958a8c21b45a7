/*
 * Sets up one of three panels from the current view state and handles the wheel's spin events.
 * ApplyState fills the content, result or settings panel depending on currentState and attaches
 * the window's handlers to the last two. When a spin starts, RefreshView2 reports a load error, or
 * calls the center-button handler and then either resets the spin or stores a first-row value and
 * prepares it. ConfigureOwner sends gallery presses to that same center-button handler.
 */
#pragma warning disable 1591

namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        private void ApplyState()
        {
            // The three state checks are independent, so a state matching none of them leaves
            // every panel unchanged.
            if ((currentState == 0))
            {
                this.ContentPanel.StoragePath = this.currentMode;
                this.ContentPanel.CaptionText = this.activeCursorName;
                this.ContentPanel.FooterText = this.displayName;
                this.ContentPanel.SetupView();
            }
            if ((currentState == MainWindow2.ViewState.Saving))
            {
                NoPicSourceSetter.Invoke(this.ResultPanel, this.placeholderImage);
                this.ResultPanel.StartBtn = this.activeCursorName;
                this.ResultPanel.SetUpWheel();
                if (!SetModeReader.Invoke(this))
                {
                    // Each handler is removed before it is added, so repeated ApplyState calls
                    // keep one subscription instead of stacking duplicates.
                    SpinStartedRemover.Invoke(this.ResultPanel, new SpinWheelPanel.SpinStartedHandler(this.RefreshView2));
                    SpinStartedAdder.Invoke(this.ResultPanel, new SpinWheelPanel.SpinStartedHandler(this.RefreshView2));
                    SpinCompletedRemover.Invoke(this.ResultPanel, new SpinWheelPanel.SpinCompletedHandler(this.EnsureVisible));
                    SpinCompletedAdder.Invoke(this.ResultPanel, new SpinWheelPanel.SpinCompletedHandler(this.EnsureVisible));
                }
            }
            if ((currentState == MainWindow2.ViewState.Failed))
            {
                this.SettingsPanel.StartSequence();
                RotatingGalleryCompletedRemover.Invoke(this.SettingsPanel, new RotatingGalleryView.CompletedHandler(this.OnContentLoaded));
                GunAllCompletedSubscriber.Invoke(this.SettingsPanel, new RotatingGalleryView.CompletedHandler(this.OnContentLoaded));
                RotatingGalleryPressedRemover.Invoke(this.SettingsPanel, new RotatingGalleryView.PressedHandler(this.ConfigureOwner));
                RotatingGalleryPressedAdder.Invoke(this.SettingsPanel, new RotatingGalleryView.PressedHandler(this.ConfigureOwner));
            }
        }

        private void ConfigureOwner()
        {
            CenterButtonMouseDownCaller.Invoke(this, null, null);
        }
        private void RefreshView2()
        {
            // A load failure shows the panel's message and returns early, skipping the
            // center-button call and the spin preparation.
            if (this.ResultPanel.loadFailed)
            {
                this.errorLogger.ShowMessageBox(this.ResultPanel.errorMessage);
                return;
            }
            CenterButtonMouseDownCaller.Invoke(this, null, null);
            // A detached window still runs the center-button handler but resets the spin rather
            // than preparing it.
            if (this.isDetached)
            {
                this.ResultPanel.ResetSpin();
                return;
            }
            // The column named by resource string 7432 is read from row 0 of Records, converted,
            // and stored on the result panel.
            SpinWheelWinJxNameSetter.Invoke(this.ResultPanel, ValueConverter.Invoke(RowValueReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(this.Records), 0), ResourceStrings2.GetResourceString(7432))));
            this.ResultPanel.PrepareSpin();
        }
    }
}
