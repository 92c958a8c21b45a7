using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App
{
    public partial class MainWindow2 : Window
    {
		/// <summary>
		/// Runs when an adorner captures the mouse: it picks an editor view state from the adorned
		/// element's exact type and name, shows the editor in that state, then stores the adorner
		/// and element and aligns to and flashes the element.
		/// </summary>
		private void my_GotMouseCapture(object sender, MouseEventArgs e)
        {
            ResizeAdorner lp = sender as ResizeAdorner;
            // The mouse is over the adorner's own handles, so the element it belongs to is taken
            // directly; every adorner is built on a FrameworkElement.
            FrameworkElement obj = lp.AdornedElement as FrameworkElement;
            // Starts from Hidden so an element matching no rule below leaves the editor in Hidden.
            currentItem.CurrentState = MainWindow4.ViewState.Hidden;
            // Each check may overwrite the state, so the last match wins; GetType equality means
            // subclasses of these controls match no rule.
            if (obj.GetType() == typeof(TextBlock) || obj.GetType() == typeof(FadeTextControl))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State4;
                // A name match refines the type-based State4; a name equal to DetailText's gives
                // State3 instead, because that check comes later.
                if (obj.Name == ResourceStrings2.GetResourceString(23445))
                {
                    currentItem.CurrentState = MainWindow4.ViewState.State0;
                }
                if (string.Equals(obj.Name, DetailText.Name))
                {
                    currentItem.CurrentState = MainWindow4.ViewState.State3;
                }
            }
            if (obj.GetType() == typeof(Image) || obj.GetType() == typeof(Canvas) || obj.GetType() == typeof(AnimationCanvas))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State5;
                // The resource name that gives State0 for text elements gives State1 for these
                // visual elements.
                if (obj.Name == ResourceStrings2.GetResourceString(23445))
                {
                    currentItem.CurrentState = MainWindow4.ViewState.State1;
                }
                if (obj.Name == ResourceStrings2.GetResourceString(23452))
                {
                    currentItem.CurrentState = MainWindow4.ViewState.State5;
                }
            }
            if (obj.GetType() == typeof(Button))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State3;
            }
            if (obj.GetType() == typeof(PulseTextControl))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State2;
            }
            if (obj.GetType() == typeof(SlideshowView) || obj.GetType() == typeof(GameBoard) || obj.GetType() == typeof(SpinWheelPanel))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State7;
            }
            if (obj.GetType() == typeof(PictureGrid) || obj.GetType() == typeof(RotatingGalleryView))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State8;
            }
            // Checked last, so an element whose name equals ChildHost's ends in State8 whatever
            // its type.
            if (string.Equals(obj.Name, ChildHost.Name))
            {
                currentItem.CurrentState = MainWindow4.ViewState.State8;
            }
            // CurrentState is final by this point, so ApplyViewState works from the chosen state.
            currentItem.Show();
            currentItem.ApplyViewState();
            activeThumb = lp;
            selectedElement = obj;
            AlignToTarget(obj);
            FlashBorder(obj);
        }
    }
}
